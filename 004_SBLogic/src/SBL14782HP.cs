/*
 * Charges logic 14782 at its master points only while the third count from COUNT_NYUIN_KIKAN_NISUU
 * is 3 or less. A search by LC for this same logic must also find no record. Otherwise the record
 * is marked invalid. One past-receipt spec is returned through ReadPast, and Init, STARTDATE,
 * ENDDATE and CalcHP are forwarded to the base.
 */
using System;
using System.Windows.Forms;


using SBLBase;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("ECC5436A-D052-4a9e-9A84-FFBE84D49B5D")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL14782HP : SBLBaseHP, ISBLogicHP
	{
		#region ========================= HP ログックID、必須 ========================================
		string[] MyLogic = { "0-14782" };
		#endregion
		#region ========================= HP 戻り日指定のレセプトがあるログックIDを配列で指定、任意 ========================
		/// <summary>
		/// One past-receipt spec, returned by ReadPast exactly as written here.
		/// </summary>
		string[] MyReadPast = { "14782,日,3,1,14782,0,0,0,1", 
							};
		#endregion
		#region ========================= HP FORM表示タイプ、特定健診・後期高齢以外は、既定値 ====================
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion


        public SBL14782HP()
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
            int tmp_nyuyineki_nissu = 0;
            int tmp_nyuyineki_nissu2 = 0;
            int tmp_taiinbi_nissu = 0;
            COUNT_NYUIN_KIKAN_NISUU(out tmp_nyuyineki_nissu, out tmp_nyuyineki_nissu2, out tmp_taiinbi_nissu);

            // Searches for an LC record tied to the current logic, with the extra arguments given;
            // any hit rules out charging below.
            int wCyushutsu = SBL_SEARCH_1_BY_LC(rec, (uint)logic, 4, -2, 0, 0, 208);
        
            // Both tests must pass. A count of 2 with no hit charges, while a count of 4 or any
            // hit falls through to the invalidating call.
            if ((tmp_taiinbi_nissu <= 3) && HOKEN_NOT_EXIST(wCyushutsu))
            {
                // Returning here keeps a charged record from also reaching the invalidating call
                // below.
                SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                return;
            }
            //●退院日後3日までは算定可能、それ以降は算定しない
            SBL_JYOUTAI_KETUSTEI(rec, logic, (int)HokenDefined.HO_MUKOU);
        }
    }
}
