/*
 * Logic class registered with COM whose CalcHP_Core settles record rec in two stages. First, a hit
 * on entry 14358 applies SBL_SANTEI only when the hit is rec itself. Without a hit, a count search
 * with argument 208 decides between SBL_SANTEI and state HO_MUKOU. Second, only when the
 * calculation date falls in the range H2804_START_DATE to KEISAN_END_DATE, the record's NENREI
 * picks both the sequence value and the DENCD value.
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
    [Guid("54d3be01-9e23-4587-a285-3ec68f1c711b")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1441HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        //Required 必ず実装すること
        private String[] MyLogic = { "0-1441" };
        //Required 必ず実装すること。プロパティ化もできる。最大4要素。未実装では配列の要素ゼロを返すこと
        private String[] MyReadPast = { };
        //Option OverRidable.
        private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;	// for Unit Test. SBPHASE_DEFAULT = 11

        //Optinal 
        public SBL1441HP()
        {
            
        }

        //Required
        public override uint[] GetLogicsHP()
        {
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
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf); //この中でHokenPatternSelectConfirmed～CalcHP_Core～ResultEvaluation を呼び出す
            
        }

        //Required
        protected override void CalcHP_Core()
        {
					//20171220介護料・訪問看護療養費請求ができない事例が発生_S2　緩和ケア対応対応
			int retidx = 0;
			// The array has five slots and is passed by ref, which lets SBL_SEARCH_BY_LC write
			// into it. A ref argument must match the parameter type exactly, which is why it is
			// declared as Array.
			Array ktaiidx = new int[5];
			// The index found here is checked twice below: once for existence and once for whether
			// it equals rec.
			retidx = SBL_SEARCH_1_BY_LC(rec, 14358, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			
			//緩和ケア
			HOKEN_IF(HOKEN_EXIST(retidx) ); {
				// The braces after HOKEN_IF and HOKEN_ELSE are ordinary C# blocks, so C# executes
				// every statement in both of them. Keep each HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF
				// call paired and nested in this order.
				HOKEN_IF(retidx == rec ); {
				SBL_SANTEI(rec, rec,logic,hoken[rec].MASTER_TEN(), 1);
				}HOKEN_END_IF();
			}HOKEN_ELSE(); {

				//介護施設に入所して１月以上経過してるかをチェック
				//減算項目３番：223830
			int count = SBL_SEARCH_BY_LC(rec, logic, 5, 0, 0, 0, 208, 0, 0, 0, 0, 0, ref ktaiidx);
	
				// Example: a count of 0 or 1 takes the SBL_SANTEI side, and a count of 2 or more
				// takes HO_MUKOU.
				HOKEN_IF( count <= 1); {
					SBL_SANTEI(rec, rec,logic,hoken[rec].MASTER_TEN(), 1);
				
				}HOKEN_ELSE(); {
				
					SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
				
				}HOKEN_END_IF();

			}HOKEN_END_IF();
			
			// This is a real C# if, unlike the HOKEN_IF calls. Outside the date range, no sequence
			// or DENCD value is set here at all.
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE)){
				// Example: NENREI 5 sets 1 and 1, while NENREI 6 or more sets 2 and 2.
				HOKEN_IF(hoken[rec].NENREI() < 6); {
					SET_HOKEN_SEQ2(rec, 1);
					SETDENCD_LOC(rec, 1);	//訪問看護療養費
				}HOKEN_ELSE(); {
					SET_HOKEN_SEQ2(rec, 2);
					SETDENCD_LOC(rec, 2);	//在宅患者訪問看護療養費
				}HOKEN_END_IF();
			}
			
			
			
        }
    }
}
