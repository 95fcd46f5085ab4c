/*
 * Logic class registered with COM whose CalcHP_Core hinges on entry 1095. It searches for that
 * entry with argument 6. When HOKEN_EXIST confirms a hit, it applies SBL_SANTEI to record rec.
 * Without a hit, it sets the record's state to HO_MUKOU. The class requests no past reads and
 * reports the default phase.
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
    [Guid("6EFA683E-CA4A-493f-A8E9-427559AB7945")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14938HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //Required 必ず実装すること
        private String[] MyLogic = { "0-14938" };
        //Required 必ず実装すること。プロパティ化もできる。最大4要素。未実装では配列の要素ゼロを返すこと
        private String[] MyReadPast = { };
        //Option OverRidable.
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;	// for Unit Test. SBPHASE_DEFAULT = 11

        //Optinal 
        public SBL14938HP()
        {
            
        }

        //Required
        public override uint[] GetLogicsHP()
        {
            // The base ParseMyLogic converts the single MyLogic string, which is the only entry
            // this class reports.
            return ParseMyLogic(MyLogic);
        }
        //Required 実装してない場合は配列の要素ゼロを返すこと
        public override string[] ReadPast()
        {
            // The field is returned as is, not copied, so changes a caller makes persist on this
            // instance.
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
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf); //この中でHokenPatternSelectConfirmed～CalcHP_Core～ResultEvaluation を呼び出す
            
        }

        //Required
        protected override void CalcHP_Core()
        {
			//20180328【請求】公親24010414_歯科500点以上状態表示対応
		HOKEN_IF( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1095, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))); {
			
			// Both record arguments are rec. The points come from the base helper MASTER_TEN(rec),
			// not from hoken[rec].MASTER_TEN().
			SBL_SANTEI(rec, rec,logic,MASTER_TEN(rec), 1);
			
		}HOKEN_ELSE(); {
			// The two braced blocks are plain C# blocks, so both are executed. Keep the HOKEN_IF,
			// HOKEN_ELSE and HOKEN_END_IF calls paired and in this order.
			SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
		}HOKEN_END_IF();
        

        }
    }
}
