/*
 * Logic class registered with COM that requests one past-data read, described by a single
 * comma-separated string. CalcHP_Core makes one SBL_YUKOU_HI_TEN_LC call for record rec with
 * argument 4, the current logic and a final 1. Entry and phase handling is the same as in the
 * framework default.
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
    [Guid("e745b162-ac76-4521-8e84-6376e45b4386")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1775HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //Required 必ず実装すること
        private String[] MyLogic = { "0-1775" };
        //Required 必ず実装すること。プロパティ化もできる。最大4要素。未実装では配列の要素ゼロを返すこと
        private String[] MyReadPast = { "1775,日,0,1,1775,0,0,0,1" };
        //Option OverRidable.
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;	// for Unit Test. SBPHASE_DEFAULT = 11

        //Optinal 
        public SBL1775HP()
        {
            
        }

        //Required
        public override uint[] GetLogicsHP()
        {
            // The single MyLogic string is handed to the base ParseMyLogic, and the result is
            // returned as is.
            return ParseMyLogic(MyLogic);
        }
        //Required 実装してない場合は配列の要素ゼロを返すこと
        public override string[] ReadPast()
        {
            // The one-string array is returned by reference, so a caller that changes it changes
            // what later calls see. Each string is one comma-separated past-read description.
            return MyReadPast;
        }
        //Option
        public override void Init(Object[] oVT)
        {
            // Forwards oVT to the base Init and does nothing else.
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
            return MySBPhase;
        }

        //Required
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Passes all four arguments through unchanged, so the check for this logic lives only
            // in CalcHP_Core.
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf); //この中でHokenPatternSelectConfirmed～CalcHP_Core～ResultEvaluation を呼び出す
            
        }

        //Required
        protected override void CalcHP_Core()
        {
			//20160308開始日出血熱UIDの判定期間を前２回から前１回に変更
            SBL_YUKOU_HI_TEN_LC(rec, 4, 0, 0, 0, 0, 0, logic, 1);

        }
    }
}
