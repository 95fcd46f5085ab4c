/*
 * Logic class registered with COM for the SBLBaseHP framework. It lists two logic entries instead
 * of one. CalcHP_Core makes one SBL_MUKOU_KO_LC call for record rec, giving it oya_logic,
 * oya_logic + 1 and the fixed argument 5. The phase comes from the framework default and no past
 * reads are requested.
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
    [Guid("23280CF3-5206-44eb-B56A-10B3DEC8122A")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14336HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //Required 必ず実装すること
        private String[] MyLogic = { "0-14336", "0-14337" };
        //Required 必ず実装すること。プロパティ化もできる。最大4要素。未実装では配列の要素ゼロを返すこと
        private String[] MyReadPast = { };
        //Option OverRidable.
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;	// for Unit Test. SBPHASE_DEFAULT = 11

        //Optinal 
        public SBL14336HP()
        {
            
        }

        //Required
        public override uint[] GetLogicsHP()
        {
            // Both MyLogic strings go to the base ParseMyLogic in a single call, so removing one
            // of them drops that entry from what this class reports.
            return ParseMyLogic(MyLogic);
        }
        //Required 実装してない場合は配列の要素ゼロを返すこと
        public override string[] ReadPast()
        {
            // The field is returned by reference, so any edit a caller makes is seen by later
            // calls.
            return MyReadPast;
        }
        //Option
        public override void Init(Object[] oVT)
        {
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
            // Reports the value set when the field was initialised. Nothing changes it afterwards.
            return MySBPhase;
        }

        //Required
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Arguments pass through unchanged and no work is added here, so per-record rules go
            // in CalcHP_Core.
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf); //この中でHokenPatternSelectConfirmed～CalcHP_Core～ResultEvaluation を呼び出す
            
        }

        //Required
        protected override void CalcHP_Core()
        {
				//20180723【ロジック】高医療兵隊シベ対応 part1
			SBL_MUKOU_KO_LC(rec,oya_logic,oya_logic+1,5,0,0,0,0,0);

        }
    }
}
