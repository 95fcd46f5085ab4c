/*
 * Logic class registered with COM that only settles the state of record rec. CalcHP_Core looks up
 * entry 6031 with argument 6 and the R_MUKOU_MUSHI_REC option. It sets HO_MUKOU when HOKEN_EXIST
 * reports a hit and HO_YUKOU otherwise. No SBL_SANTEI call is made, and no past reads are
 * requested.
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
    [Guid("48ae6d6e-9c23-4295-9f56-2674e85ba734")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1764HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //Required 必ず実装すること
        private String[] MyLogic = { "0-1764" };
        //Required 必ず実装すること。プロパティ化もできる。最大4要素。未実装では配列の要素ゼロを返すこと
        private String[] MyReadPast = { };
        //Option OverRidable.
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;	// for Unit Test. SBPHASE_DEFAULT = 11

        //Optinal 
        public SBL1764HP()
        {
            
        }

        //Required
        public override uint[] GetLogicsHP()
        {
            // The single MyLogic string is converted by the base ParseMyLogic, so this class
            // reports exactly one entry.
            return ParseMyLogic(MyLogic);
        }
        //Required 実装してない場合は配列の要素ゼロを返すこと
        public override string[] ReadPast()
        {
            // Returned by reference rather than copied, so caller edits would persist.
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
				//20160512【請求M】【公散】医療公費二枚持ち対応
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6031, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))); {
				// A hit on 6031 makes the record HO_MUKOU; absence makes it HO_YUKOU. The braces
				// are plain C# blocks that both execute, so keep the HOKEN_IF, HOKEN_ELSE and
				// HOKEN_END_IF calls paired and in order.
				SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
			}HOKEN_ELSE(); {
				SBL_JYOUTAI_KETUSTEI(rec, logic, HO_YUKOU);
			}HOKEN_END_IF();

        }
    }
}
