/*
 * Logic class registered with COM that only settles the state of record rec. CalcHP_Core searches
 * for six entries, 7001, 7002, 7003, 7007, 7008 and 7012, each with argument 6 and the
 * R_MUKOU_MUSHI_REC option. If any one of them exists, the record becomes HO_YUKOU; if none does,
 * it becomes HO_MUKOU. No points are applied and no past reads are requested.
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
    [Guid("aa0c1d4e-3317-4a8d-be71-599eaf967397")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1785HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //Required 必ず実装すること
        private String[] MyLogic = { "0-1785" };
        //Required 必ず実装すること。プロパティ化もできる。最大4要素。未実装では配列の要素ゼロを返すこと
        private String[] MyReadPast = { };
        //Option OverRidable.
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;	// for Unit Test. SBPHASE_DEFAULT = 11

        //Optinal 
        public SBL1785HP()
        {
            
        }

        //Required
        public override uint[] GetLogicsHP()
        {
            // The single MyLogic string passes through the base ParseMyLogic, giving the one entry
            // this class reports.
            return ParseMyLogic(MyLogic);
        }
        //Required 実装してない場合は配列の要素ゼロを返すこと
        public override string[] ReadPast()
        {
            // The field is returned directly, not copied.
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
				//20181112【請求Ｍ】【高医療】入院外併用区分対応_S2
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7001, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||	//所得額区分
				HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7002, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||	//低所得者
				HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||	//一般
				HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7007, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||	//現役並み所得者２
				HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7008, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||	//現役並み所得者３
				HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7012, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ); {	//現役並み所得者１
				// The || chain stops at the first HOKEN_EXIST that returns true, so the later
				// searches are not run in that case. To add a code, add another term with the same
				// arguments.
				SBL_JYOUTAI_KETUSTEI(rec, logic, HO_YUKOU);
		
			}HOKEN_ELSE(); {
				// Both braced blocks are plain C# blocks that always execute. Keep the HOKEN_IF,
				// HOKEN_ELSE and HOKEN_END_IF calls paired and in this order.
				SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
				
			}HOKEN_END_IF();

        }
    }
}
