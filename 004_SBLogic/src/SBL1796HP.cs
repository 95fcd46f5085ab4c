/*
 * Logic class registered with COM whose CalcHP_Core makes one SBL_MUKOU_KO_LC_SHOHOU call for
 * record rec. The call receives the class's own code, the value 992, a three-element array of
 * further codes, and the argument 5. The class requests no past reads and uses the default phase.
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
    [Guid("d1607d66-9603-45ee-82ed-dd068a36ad1d")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1796HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //Required 必ず実装すること
        private String[] MyLogic = { "0-1796" };
        //Required 必ず実装すること。プロパティ化もできる。最大4要素。未実装では配列の要素ゼロを返すこと
        private String[] MyReadPast = {  };
        //Option OverRidable.
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;	// for Unit Test. SBPHASE_DEFAULT = 11

        //Optinal 
        public SBL1796HP()
        {
            
        }

        //Required
        public override uint[] GetLogicsHP()
        {
            // The base ParseMyLogic converts the single MyLogic string, giving one entry.
            return ParseMyLogic(MyLogic);
        }
        //Required 実装してない場合は配列の要素ゼロを返すこと
        public override string[] ReadPast()
        {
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
            return MySBPhase;
        }

        //Required
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // The arguments are forwarded unchanged, so CalcHP_Core is the only place that holds
            // the rule for this logic.
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf); //この中でHokenPatternSelectConfirmed～CalcHP_Core～ResultEvaluation を呼び出す
            
        }

        //Required
        protected override void CalcHP_Core()
        {
			//20160521【ロジック】科特公費／単独対応
			             int idx = rec;
              // This matches the number in the MyLogic string. The (uint) casts on the call
              // convert 1796 and 992 without change, because both are positive.
              int uid = 1796;
              int kubun = 992;
              // The array holds 1797, 5254 and a final 0, three elements in all, and is passed to
              // the call as is.
              uint[] curuid = { 1797, 5254, 0 };
              // idx is rec itself, so this call acts on the record being calculated.
              SBL_MUKOU_KO_LC_SHOHOU( idx  , (uint)uid  , (uint)kubun  , curuid  , 5, 0, 0, 0, 0, 0);

        }
    }
}
