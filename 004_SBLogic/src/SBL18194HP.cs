/*
 * Marks logic 18194 invalid for a record when the patient is 15 or older. Patients under 15 are
 * also marked invalid when the summed days for this logic exceed the limit from
 * GetShouniTokuteiShuchuDays. ReadPast supplies two past-receipt specs, and the other members
 * return fixed values or forward to the base.
 */
using System.Windows.Forms;


using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
    public class SBL18194HP : SBLBaseHP, ISBLogicHP
	{
		#region ========================= HP ログックID、必須 ========================================
		string[] MyLogic = { "0-18194" };
		#endregion
		#region ========================= HP 戻り日指定のレセプトがあるログックIDを配列で指定、任意 ========================
		/// <summary>
		/// Two specs, returned unchanged by ReadPast.
		/// </summary>
		string[] MyReadPast = { "18194,日,0,1,18194,0,0,0,1",
            "18194,入,0,1,18194,0,0,0,1"
                            };
		#endregion
		#region ========================= HP FORM表示タイプ、特定健診・後期高齢以外は、既定値 ====================
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion


        public SBL18194HP()
		{
		}
		override public uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        override public string[] ReadPast()
        {
            return MyReadPast;
        }
        override public void Init(object[] oVT)
        {
            base.Init(oVT);
        }
		override public long STARTDATE()
        {
            return base.STARTDATE();
		}
		override public long ENDDATE()
        {
            return base.ENDDATE();
		}
		override public short SBPhase()//FORM表示タイプを返す
    	{
			return MySBPhase;
		}
		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
			return;
		}
		protected override void CalcHP_Core()
		{
            int cmpDay = 0;
            float fcmpDay = 0;

            int shuchuDays = GetShouniTokuteiShuchuDays(rec);

            // Slot 0 holds the current logic and slot 1 stays 0; the value 1 is passed with the
            // array.
            uint[] tmplogic = new uint[2];
            tmplogic[0] = logic;
            COUNT_SUM_LC(HokenDefined.R_NYUINBI, tmplogic, 1, out cmpDay, out fcmpDay);

            // The HOKEN_* calls are plain methods nested like if/else. Under 15 with a limit of 14
            // days, 15 days marks the record invalid, while 14 leaves it untouched by this method.
            // At 15 or older, the HOKEN_ELSE branch marks the record invalid.
            HOKEN_IF(hoken[rec].NENREI() < 15);
            HOKEN_IF(cmpDay > shuchuDays);
            SBL_JYOUTAI_KETUSTEI(rec, logic, (int)HokenDefined.HO_MUKOU); //無効
            HOKEN_END_IF();
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, (int)HokenDefined.HO_MUKOU); //無効
            HOKEN_END_IF();
		}
    }
}
