/*
 * Handles logic 0-16758 for children under 6. When a logic-6238 record exists, it may ask the user
 * which of two comments (logics 16759 and 16760) applies and insert that comment. It then adds
 * add-on code 369 at 60 points or, failing that, a CM_SHOCHI_SHOU add-on at 55 points when a
 * logic-16761 record exists. Without 6238, only the 16761 path applies. It ends by setting this
 * logic's priority.
 */
using System;
using SBLBase;
using System.Windows.Forms;

namespace SBLogic
{
	//小児かかりつけ診療料・耳鼻咽喉科診療　組み合わせコメント
	public class SBL16758HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
		string[] MyLogic = new string[] { "0-16758" };
		string[] MyReadPast = new string[] { "16758,日,0,1,16758,0,0,0,1" };
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL16758HP_JALTAZO202204() {}

		//--------------------------------------------------------------------
		//初期段階処理、各種テーブル用意 
		//コンポによって継承して追記して良い
		// 継承したクラスで、下記メソッドを宣言する
		//--------------------------------------------------------------------
		public override Int16 SBPhase() 
		{
			return MySBPhase;
		}

		public override uint[] GetLogicsHP()
		{
			//Main様のインタフェースにロジック番号を渡す配列作成
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;

		}

		/// <summary>
		/// 算定処理を行う－用途により継承して使用する
		/// </summary>

		protected override void CalcHP_Core()
		{
            // The local rec and logic hide the inherited fields. rec is refreshed from REC() below
            // after steps that take it by ref or may change it.
            int rec = REC();
			uint logic = GetChildLogic();

			int K_7 = 0;
			K_7 = SBL_SEARCH_1_BY_LC(rec, 6238, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
		
			// 6歳未満の小児なら
			if (hoken[rec].NENREI() < 6)
			{
				if (HOKEN_EXIST(K_7))
				{
					int K_10 = 0;
					int K_11 = 0;
					int kasanCode = 369;
					int loc = -1;
					int ret = -1;
					int dens = -1;
				
					K_10 = SBL_SEARCH_1_BY_LC(rec, 16759, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0); // 耳鼻コメント１
					K_11 = SBL_SEARCH_1_BY_LC(rec, 16760, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0); // 耳鼻コメント２
					// ret and dens search add-on code 369 with modes 4 and 6. The addition below
					// runs if they match or if ret finds nothing.
					ret = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.CM_KASAN, kasanCode, -1, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
					dens = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.CM_KASAN, kasanCode, -1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
					// The question is asked only in Hoken7Mode, and only when neither comment nor
					// add-on 369 is already present.
					if (HOKEN_NOT_EXIST(K_10) && HOKEN_NOT_EXIST(K_11) && HOKEN_NOT_EXIST(ret) && HokenDefined.Hoken7Mode)
					{
                        // 耳鼻コメントを選択してもらう
						int comKbn = 54;
						int comCode = 0;
						string sMsg = "耳鼻咽喉科乳幼児加算を算定できます。耳鼻咽喉科医師による処置ですか？";

						// A reply of 1 inserts comment code 2168 and marks K_10 with rec + 1. Any
						// other reply inserts 2169 and marks K_11, which then blocks add-on 369
						// below.
						if (CHECK_USER2(sMsg) == 1)
						{
							comCode = 2168;
							K_10 = rec + 1;
							SailBoatLib.IMCINF07 infK = (SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07;
							infK.InsertKo2(PHALGO_STRUCT(), ref rec, ref K_10, logic, comKbn, comCode, 0);
							if (HO_FLAG())
							{
								rec = REC();
							}
						}
						else
						{
							comCode = 2169;
							K_11 = rec + 1;
							SailBoatLib.IMCINF07 infk = (SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07;
							infk.InsertKo2(PHALGO_STRUCT(), ref rec, ref K_11, logic, comKbn, comCode, 0);
							if (HO_FLAG())
							{
								rec = REC();
							}
						}
					}

					// Example: with K_11 absent and ret not found, code 369 is added at 60 points.
					// If ret and dens differ, the else path runs instead.
					HOKEN_IF(HOKEN_NOT_EXIST(K_11) && (dens == ret || HOKEN_NOT_EXIST(ret)));
					KASAN_AND_SETLOC(HokenDefined.CM_KASAN, kasanCode, GETTEN_CODE(HokenDefined.CM_KASAN, kasanCode, 0, 60), ref loc);
					if (HO_FLAG())
					{
						rec = REC();
					}
					HOKEN_ELSE();
					int K_21 = SBL_SEARCH_1_BY_LC(rec, 16761, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
					HOKEN_IF(HOKEN_NOT_EXIST(ret) && HOKEN_EXIST(K_21));
					KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, 
							GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, 5, 55), ref K_7);
					if (HO_FLAG())
					{
						rec = REC();
					}

					// Here K_7 holds the location filled in by the add-on step, not the earlier
					// 6238 hit.
					SETDENCD_LOC(K_7, 5);
					HOKEN_END_IF();
					HOKEN_END_IF();
				}
                else
                {
					int K_28 = SBL_SEARCH_1_BY_LC(rec, 16761, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
					HOKEN_IF(HOKEN_EXIST(K_28));
					KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, 
							GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, 5, 55), ref K_7);
					if (HO_FLAG())
					{
						rec = REC();
					}

					SETDENCD_LOC(K_7, 5);
					HOKEN_END_IF();
                }

				// Only slot 0 is set; slot 1 stays 0. The array is handed to SET_PRITY_LC_INSHOHU
				// with 3.
				uint[] hitlogics = new uint[2];
				hitlogics[0] = logic;
				SET_PRITY_LC_INSHOHU(hitlogics, 3);//優先

			}
			
		}

	}
}
