/*
 * Adds a consumption tax line for logics 997, 984 and 989, and runs in the SBPHASE_SHOUHIZEI phase
 * rather than the default one. CalcHP_Core first decides through ken_flag whether this record
 * produces the tax. If GS.SHOUHIZEI_KEISAN is set, it sums amounts over R_1RAIIN, applies the rate
 * and one of six rounding codes, and writes a CM_KOWAKE_SHOUHIZEI line through
 * KASAN_CK_AND_SETLOC. The line found in `hit` then gets display flags, a priority and the saved
 * SUM.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

//**********************************
//	消費税算定
//**********************************
namespace SBLogic
{
	//********************
	//	997 消費税算定HPSB
	//********************
	[Guid("88E6EB34-55C7-4b39-B044-190BD030DD2B")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL997ShouhizeiHP : SBLBase.SBLBaseHP, ISBLogicHP
	{
        //	提供ロジック定義
        private string[] MyLogic = { "0-997", "0-984", "0-989"};

        public override UInt32[] GetLogicsHP() {return  ParseMyLogic(MyLogic);}

		//	過去の算定状況読み込みを要求するロジック定義
		private string[] MyReadPast = {};
		public override string[] ReadPast() { return MyReadPast; }

		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}
		public override long STARTDATE(){ return base.STARTDATE();}
		public override long ENDDATE(){ return base.ENDDATE();}

		// フェーズ定義
		private Int16 MySBPhase = (Int16)HokenDefined.SBPHASE_SHOUHIZEI;
		public override Int16 SBPhase(){  return  MySBPhase; }

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		//****************************
		//	HP1用算定ロジック
		//****************************
		protected override void CalcHP_Core(){
			Int32	cnt_buf;
			Int32	hit;
			Int32	hasuu;
			Int32	nisugata;
			Single  SUM;
			Boolean ken_flag = false;
			Decimal bunsi = new Decimal(0);
			Decimal bunnbo = new Decimal(0);
			Int32	ritu = 0;

			// If a 6142 record is found, ken_flag depends on the checks below. When none is found,
			// or when GroupLC is 1, ken_flag is simply true.
			hit = CHECK_LC(HokenDefined.R_1REC, 6142);			//レセプトに標記付けさせる消費税かどうか
			HOKEN_IF(pair.GroupLC == 1);
				SET_NUM(ref hit,HokenDefined.NOT_EXIST);
			HOKEN_END_IF( );
			HOKEN_IF(HOKEN_EXIST(hit));
				HOKEN_IF(CHECK_LAST_SHOHOU(rec, HokenDefined.R_1RAIIN));	//最終の処方お点と判定
					SET_NUM(ref ken_flag,true);
				HOKEN_END_IF();
				// For 997 only, ken_flag is also set when no later 997 record is located, or when
				// that record's HOK_COMEH_NO differs from this one's.
				HOKEN_IF(logic == 997);
					cnt_buf = LOCATE_LC(HokenDefined.R_AFTER | HokenDefined.R_ORG_SHOHOU ,997);	//修正２	
                // 2013.03.18 HPSB 20130501セット対応 STR
                    HOKEN_IF(HOKEN_NOT_EXIST(cnt_buf));
                        SET_NUM(ref ken_flag, true);
                    HOKEN_ELSE_IF(HOK_COMEH_NO(rec) != HOK_COMEH_NO(cnt_buf));
                        SET_NUM(ref ken_flag, true);
                    HOKEN_END_IF();
                // 2013.03.18 HPSB 20130501セット対応 END
				HOKEN_END_IF();
			HOKEN_ELSE();
				SET_NUM(ref ken_flag,true);
			HOKEN_END_IF();
			HOKEN_IF(HokenDefined.GS.SHOUHIZEI_KEISAN);
			HOKEN_IF(ken_flag == true);
				COUNT_SUM_LC(HokenDefined.R_1RAIIN | HokenDefined.R_MUKOU_MUSHI_REC, new UInt32[]{HokenDefined.LC_ALL_CHECK, 0},15, out nisugata, out SUM);
				// The rate becomes a whole percent and then a Decimal again, so a rate of 0.1
				// gives ritu 10 and bunnbo 0.10.
				SET_NUM( ref ritu,(Int32)R4SHA5NYU(GET_SHOUHIZEI_RITU(rec) * 100));
				SET_NUM(ref bunnbo, (Decimal)ritu / 100);

				// A zero SUM skips the tax line and all the updates below.
				HOKEN_IF( (Double)SUM );					// それ以降に算定は有りましたか？
				hasuu = GET_SHOUHIZEI_HASUU(rec);
				SET_NUM(ref bunsi, (Decimal)(Single)SUM * bunnbo );
				// Codes 1 to 3 apply KIRISUTE, R4SHA5NYU or KIRIAGE to bunsi. Codes 4 to 6 apply
				// them to bunsi / 10 and then multiply by 10. SUM 1234 at 0.10 gives bunsi 123.4,
				// and code 4 passes 12.34 before scaling. Any other code adds no line and leaves
				// hit unchanged.
				HOKEN_IF(hasuu == 1);
					KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN,1,HokenDefined.CM_KASAN,HokenDefined.CM_KOWAKE_SHOUHIZEI,
						(Int64)( KIRISUTE(bunsi) ),ref hit);
				HOKEN_ELSE_IF(hasuu == 2);
					KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN,1,HokenDefined.CM_KASAN,HokenDefined.CM_KOWAKE_SHOUHIZEI,
						(Int64)( R4SHA5NYU(bunsi) ),ref hit);
				HOKEN_ELSE_IF(hasuu == 3);
					KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN,1,HokenDefined.CM_KASAN,HokenDefined.CM_KOWAKE_SHOUHIZEI,
						(Int64)( KIRIAGE(bunsi) ),ref hit);
				HOKEN_ELSE_IF(hasuu == 4);
					KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN,1,HokenDefined.CM_KASAN,HokenDefined.CM_KOWAKE_SHOUHIZEI,
						(Int64)( KIRISUTE(bunsi / 10) * 10  ),ref hit);
				HOKEN_ELSE_IF(hasuu == 5);
					KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN,1,HokenDefined.CM_KASAN,HokenDefined.CM_KOWAKE_SHOUHIZEI,
						(Int64)( R4SHA5NYU(bunsi / 10) * 10  ),ref hit);
				HOKEN_ELSE_IF(hasuu == 6);
					KASAN_CK_AND_SETLOC(HokenDefined.R_1RAIIN,1,HokenDefined.CM_KASAN,HokenDefined.CM_KOWAKE_SHOUHIZEI,
						(Int64)( KIRIAGE(bunsi / 10 ) * 10 ),ref hit);
				HOKEN_END_IF();

				// Inside this block, only the CHANGE_JIHI call runs without HO_FLAG().
				HOKEN_IF(HOKEN_EXIST(hit) && hit >= 0);
				  if (HO_FLAG())
				  {
					  hoken[hit].status.ten_ga_kingaku = 1;	// 点数の「＋」表示の属性を加算
                      // 2009.01.14 BugNo1001 紹介者が自費チェック 対応
                      // 検査（自費）の時は、自費点数を表示させる仕様
                      if (bunsi < 0)
                      {
                          // The negation runs before the 19064 override, so a value taken from
                          // id_14 is not negated.
                          hoken[hit].id_sum *= -1;
                      }
					  // 2004.11.11 印刷非印刷対応
					  cnt_buf = SBL_SEARCH_1_BY_LC(hit,19064,6,0,0,0,0,0,0,0,0,0);
					  if ( HOKEN_EXIST(cnt_buf) )
					  {
					   // 20021024 MSB MUSHI中はセットしない
					   hoken[hit].id_sum =(Int64)hoken[cnt_buf].id_14;
					  }
					  // The priority is set from the serving logic and the line's logic_code2, and
					  // id_12 then stores SUM.
					  SET_PRITY(new UInt32[]{ logic, hoken[hit].logic_code2, 0 }, 3, hit);
					  hoken[hit].id_12 = SUM;	  // 保存
				  }
					  // 2007.03.31 公費優先制御
				  if ( HOKEN_HOUBETSU_IsShuhoken(hit) != 0 ||  HOKEN_HOUBETSU_IsKouhi(hit) != 0 || HOKEN_HOUBETSU_IsKenKouhi(hit) != 0 )
				  {
					CHANGE_JIHI(hit);
				  }
				// A CM_KOWAKE_SHOUHIZEI line in R_1SHOHOU has its id_12 cleared when it is not
				// `hit`, has id_sum 0 and has no computed points.
				SET_NUM(ref cnt_buf,LOCATE_CODE(HokenDefined.R_1SHOHOU,HokenDefined.CM_KASAN,HokenDefined.CM_KOWAKE_SHOUHIZEI));
				HOKEN_IF(HOKEN_EXIST(cnt_buf) && hit != cnt_buf && hoken[cnt_buf].id_sum == 0 && hoken[cnt_buf].status.tensuu_ga_keisansareta == 0);
				 if (HO_FLAG())
				 {
				  hoken[cnt_buf].id_12 = 0;	  // 保存
				 }
				HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
