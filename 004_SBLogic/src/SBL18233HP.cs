/*
 * Logic class registered with COM that requests one past-data read, given as a comma-separated
 * string. CalcHP_Core makes a single SBL_SANTEI_CK_DENCD call for record rec. That call receives
 * the current logic, the record's MASTER_TEN value, and its HOKEN_KU_DENCD value cast to int,
 * along with fixed arguments that include 11 and 96.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;
//------------------------------------------------------------ 



namespace SBLogic
{
    /// <summary>
    /// Add REF of SBLBase
    /// COM visible class
    /// </summary>
    [Guid("19326CB7-7653-4778-AFAC-3B965AF6308A")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18233HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //Required 必ず実装すること
        private String[] MyLogic = { "0-18233" };
        //Required 必ず実装すること。プロパティ化もできる。最大4要素。未実装では配列の要素ゼロを返すこと
        private String[] MyReadPast = { "18233,月,12,1,18233,0,0,0,1" };
        //Option OverRidable.
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;	// for Unit Test. SBPHASE_DEFAULT = 11

        //Optinal 
        public SBL18233HP()
        {
            
        }

        //Required
        public override uint[] GetLogicsHP()
        {
            // The single MyLogic string goes to the base ParseMyLogic, which gives the one entry
            // reported.
            return ParseMyLogic(MyLogic);
        }
        //Required 実装してない場合は配列の要素ゼロを返すこと
        public override string[] ReadPast()
        {
            // The one-string array is returned by reference, so any caller edit is seen by later
            // calls.
            return MyReadPast;
        }
        //Option
        public override void Init(Object[] oVT)
        {
            // Only forwards oVT to the base Init.
            base.Init(oVT);
            
        }

        //Option Property Over-Load
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        //Option Property Over-Load
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        //Option
        public override Int16 SBPhase()
        {
            // Returns the phase fixed at initialisation; nothing in this class changes it.
            return MySBPhase;
        }

        //Required
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // All four arguments pass through unchanged, so the per-record check is confined to
            // CalcHP_Core.
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf); //この中でHokenPatternSelectConfirmed～CalcHP_Core～ResultEvaluation を呼び出す
            
        }

        //Required
        protected override void CalcHP_Core()
        {
        //20160324【画面】国保月途中資格チェック対応
            //20160428【画面】国保月途中資格チェック対応_STEP1　資格喪失日月判定でチェック
            //20160428【画面】国保月途中資格チェック対応_STEP2　資格取得日月判定でチェック
            SBL_SANTEI_CK_DENCD(rec, 2, 0, 0, 11, 96, 1, logic, hoken[rec].MASTER_TEN(), (int)hoken[rec].HOKEN_KU_DENCD());
        }
    }
}
