/*
 * Marks logic 18194 invalid when the patient is at or above an age limit. The limit is 15, or 20
 * when GET_HOBETU returns 52. Below the limit, the record is marked invalid only when the summed
 * days for this logic exceed the limit from GetShouniTokuteiShuchuDays. ReadPast hands over two
 * past-receipt specs, and the other members return fixed values or forward to the base.
 */
using System.Windows.Forms;


using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
    public class SBL18194HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
	{
		#region ========================= HP ログックID、必須 ========================================
		string[] MyLogic = { "0-18194" };
		#endregion
		#region ========================= HP 戻り日指定のレセプトがあるログックIDを配列で指定、任意 ========================
		/// <summary>
		/// Both specs are returned unchanged by ReadPast.
		/// </summary>
		string[] MyReadPast = { "18194,日,0,1,18194,0,0,0,1",
            "18194,入,0,1,18194,0,0,0,1"
                            };
		#endregion
		#region ========================= HP FORM表示タイプ、特定健診・後期高齢以外は、既定値 ====================
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion


        public SBL18194HP_JALTAZO201804()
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

            // For example, with GET_HOBETU returning 52 and the patient aged 18, the patient
            // counts as under the limit and the day test applies. With any other value, age 18 is
            // invalid straight away.
            int nyuugaku = 15;
            if (GET_HOBETU(rec) == 52)
                nyuugaku = 20;

            int shuchuDays = GetShouniTokuteiShuchuDays(rec);

            // Only slot 0 is set, to the current logic; slot 1 keeps 0.
            uint[] tmplogic = new uint[2];
            tmplogic[0] = logic;
            COUNT_SUM_LC(HokenDefined.R_NYUINBI, tmplogic, 1, out cmpDay, out fcmpDay);

            // The HOKEN_* calls are ordinary methods nested like if/else. Under the limit, 15
            // summed days against an allowed 14 marks the record invalid, and 14 days leaves it
            // unchanged. At or over the limit, the HOKEN_ELSE branch marks it invalid.
            HOKEN_IF(hoken[rec].NENREI() < nyuugaku);
            HOKEN_IF(cmpDay > shuchuDays);
            SBL_JYOUTAI_KETUSTEI(rec, logic, (int)HokenDefined.HO_MUKOU); //無効
            HOKEN_END_IF();
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, (int)HokenDefined.HO_MUKOU); //無効
            HOKEN_END_IF();
		}
    }
}
