/*
 * Serves 0-4187, 0-4195, 0-4196 and 0-4197 with one CalcHP_Core that switches on logic. It always
 * looks up 6122 into Biyou6 and 5468 into Biyou7. From H1604_START_DATE it also looks up a
 * per-logic code into velocity, 6154 into Biyou8, and a second per-logic code into Biyou9_2. A
 * suppression test (Biyou7 found, or none of the other four found) marks the logic HO_MUKOU from
 * H1804_START_DATE; before that date the same test charges 70 % of the base, and otherwise a
 * Biyou8 or Biyou9_2 hit charges 105 %. The method ends with SET_PRITY_LC_INSHOHU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	//算定回数評価 2016年4月
	//4187 小児科特定疾患カウンセリング料（2月に1回）
	//4195 心身医療療養指導料（月１回・画像診断管理加算を除く）
	//4196 心身医療療養指導料（６月、１２月）
	//4197 心身医療療養指導料（初診月、終了月）
	[Guid("c58fde2a-c731-40d7-8882-1aff4f0a142b")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL4187HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// One instance serves all four codes, and CalcHP_Core tells them apart through logic.
		/// </summary>
		private String[] MyLogic = new String[4] { "0-4187", "0-4195", "0-4196", "0-4197" };
		private String[] MyReadPast = new String[0] { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4187HP() {}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}
		
		public override String[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}

		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(
			int AlgoHandle,
			int AlgoRec,
			int Algologic,
			int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		
		protected override void CalcHP_Core()
		{
			int			Biyou6 = 0, Biyou7 = 0, Biyou8 = 0, Biyou9_2 = -1;
			int			velocity = 0;
			int			shitei = 0;

			Biyou6 = SBL_SEARCH_1_BY_LC(
				rec,			//１回目の検索開始行
				6122,			//コード
				6,				//検索対象工程
				0, 0, 0, 0,		//適応開始日、適応終了日、検索開始位置、検索終了位置
				0,				//入外（０：両方、１：外来、２：入院）
				0, 0, 0, 0);	//年齢（下限：西暦維持、単位、上限：西暦維持、単位）

			Biyou7 = SBL_SEARCH_1_BY_LC(
				rec,			//１回目の検索開始行
				5468,			//コード
				6,				//検索対象工程
				0, 0, 0, 0,		//適応開始日、適応終了日、検索開始位置、検索終了位置
				0,				//入外（０：両方、１：外来、２：入院）
				0, 0, 0, 0);	//年齢（下限：西暦維持、単位、上限：西暦維持、単位）

			// velocity starts as NOT_EXIST, so it counts as absent unless a lookup below sets it.
			velocity = HokenDefined.NOT_EXIST;

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
									HokenDefined.H1604_START_DATE,
									HokenDefined.KEISAN_END_DATE));
			{
				//0-4195
				//0-4196
				//0-4197
				//0-4187
				HOKEN_IF(logic == 4195);
					//0-4195
					SET_NUM(ref velocity,
							SBL_SEARCH_1_BY_LC(
								rec,			//１回目の検索開始行
								6150,			//コード
								6,				//検索対象工程
								0, 0, 0, 0,		//適応開始日、適応終了日、検索開始位置、検索終了位置
								0,				//入外（０：両方、１：外来、２：入院）
								0, 0, 0, 0));	//年齢（下限：西暦維持、単位、上限：西暦維持、単位）
							
				HOKEN_ELSE_IF(logic == 4196);
					//0-4196
					SET_NUM(ref velocity,
							SBL_SEARCH_1_BY_LC(
								rec,			//１回目の検索開始行
								6151,			//コード
								6,				//検索対象工程
								0, 0, 0, 0,		//適応開始日、適応終了日、検索開始位置、検索終了位置
								0,				//入外（０：両方、１：外来、２：入院）
								0, 0, 0, 0));	//年齢（下限：西暦維持、単位、上限：西暦維持、単位）
							
				HOKEN_ELSE_IF(logic == 4187);
					SET_NUM(ref velocity,
							SBL_SEARCH_1_BY_LC(
								rec,			//１回目の検索開始行
								6152,			//コード
								6,				//検索対象工程
								0, 0, 0, 0,		//適応開始日、適応終了日、検索開始位置、検索終了位置
								0,				//入外（０：両方、１：外来、２：入院）
								0, 0, 0, 0));	//年齢（下限：西暦維持、単位、上限：西暦維持、単位）
							
				HOKEN_ELSE_IF(logic == 4197);
					SET_NUM(ref velocity,
							SBL_SEARCH_1_BY_LC(
								rec,		//１回目の検索開始行
								6153,		//コード
								6,			//検索対象工程
								0, 0, 0, 0,	//適応開始日、適応終了日、検索開始位置、検索終了位置
								0,			//入外（０：両方、１：外来、２：入院）
								0, 0, 0, 0));	//年齢（下限：西暦維持、単位、上限：西暦維持、単位）
				HOKEN_END_IF();
			}
			HOKEN_END_IF();
								
			// Both variables are reset to NOT_EXIST here, which replaces the -1 that Biyou9_2 was
			// declared with.
			Biyou8 = Biyou9_2 = HokenDefined.NOT_EXIST;
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
										HokenDefined.H1604_START_DATE,
										HokenDefined.KEISAN_END_DATE));
			{
				SET_NUM(ref Biyou8,
						SBL_SEARCH_1_BY_LC(
							rec,			//１回目の検索開始行
							6154,			//コード
							6,				//検索対象工程
							0, 0, 0, 0,		//適応開始日、適応終了日、検索開始位置、検索終了位置
							0,				//入外（０：両方、１：外来、２：入院）
							0, 0, 0, 0));	//年齢（下限：西暦維持、単位、上限：西暦維持、単位）

				// The second per-logic code is 6155 for 4195, 6156 for 4196, 6157 for 4187 and
				// 6158 for 4197.
				HOKEN_IF(logic == 4195);
					//0-4195
					SET_NUM(ref Biyou9_2,
							SBL_SEARCH_1_BY_LC(
								rec,		//１回目の検索開始行
								6155,		//コード
								6,			//検索対象工程
								0, 0, 0, 0,	//適応開始日、適応終了日、検索開始位置、検索終了位置
								0,			//入外（０：両方、１：外来、２：入院）
								0, 0, 0, 0));	//年齢（下限：西暦維持、単位、上限：西暦維持、単位）

				HOKEN_ELSE_IF(logic == 4196);
					//0-4196
					SET_NUM(ref Biyou9_2,
							SBL_SEARCH_1_BY_LC(
								rec,		//１回目の検索開始行
								6156,		//コード
								6,			//検索対象工程
								0, 0, 0, 0,	//適応開始日、適応終了日、検索開始位置、検索終了位置
								0,			//入外（０：両方、１：外来、２：入院）
								0, 0, 0, 0));	//年齢（下限：西暦維持、単位、上限：西暦維持、単位）

				HOKEN_ELSE_IF(logic == 4187);
					SET_NUM(ref Biyou9_2,
							SBL_SEARCH_1_BY_LC(
								rec,			//１回目の検索開始行
								6157,			//コード
								6,				//検索対象工程
								0, 0, 0, 0,		//適応開始日、適応終了日、検索開始位置、検索終了位置
								0,				//入外（０：両方、１：外来、２：入院）
								0, 0, 0, 0));	//年齢（下限：西暦維持、単位、上限：西暦維持、単位）

				HOKEN_ELSE_IF(logic == 4197);
					SET_NUM(ref Biyou9_2,
							SBL_SEARCH_1_BY_LC(
								rec,		//１回目の検索開始行
								6158,		//コード
								6,			//検索対象工程
								0, 0, 0, 0,	//適応開始日、適応終了日、検索開始位置、検索終了位置
								0,			//入外（０：両方、１：外来、２：入院）
								0, 0, 0, 0));	//年齢（下限：西暦維持、単位、上限：西暦維持、単位）
				HOKEN_END_IF();
			}
			HOKEN_END_IF();

			//抑制条件
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),
										HokenDefined.H1804_START_DATE,
										HokenDefined.KEISAN_END_DATE));
			{
				// The test is true when Biyou7 exists, or when Biyou6, velocity, Biyou8 and
				// Biyou9_2 are all absent. From H1804 it only marks the logic HO_MUKOU and charges
				// nothing here.
				HOKEN_IF((HOKEN_NOT_EXIST(Biyou6) &&
						  HOKEN_NOT_EXIST(velocity) &&
						  HOKEN_NOT_EXIST(Biyou8) &&
						  HOKEN_NOT_EXIST(Biyou9_2)) ||
						  HOKEN_EXIST(Biyou7));
				{
					SBL_JYOUTAI_KETUSTEI(rec, logic,
										 HokenDefined.HO_MUKOU);
				}
				HOKEN_END_IF();
			}
			HOKEN_ELSE();
			{
				// Before H1804 the same test leads to a 70 % charge instead of a state change.
				HOKEN_IF((HOKEN_NOT_EXIST(Biyou6) &&
						  HOKEN_NOT_EXIST(velocity) &&
						  HOKEN_NOT_EXIST(Biyou8) &&
						  HOKEN_NOT_EXIST(Biyou9_2)) ||
						  HOKEN_EXIST(Biyou7));
				{
					// The base is HOKEN_KEISAN_KEKKA when it passes the HOKEN_IF test, otherwise
					// MASTER_TEN.
					HOKEN_IF(hoken[rec].HOKEN_KEISAN_KEKKA());
						SET_NUM(ref shitei, hoken[rec].HOKEN_KEISAN_KEKKA());
					HOKEN_ELSE();
						SET_NUM(ref shitei, hoken[rec].MASTER_TEN());
					HOKEN_END_IF();
					
					// A base of 300 passes about 210 to R4SHA5NYU.
					SET_NUM(ref shitei,
							R4SHA5NYU(shitei * 0.7));
					SBL_SANTEI(rec, rec, logic, shitei , 1);
					
					// A Biyou7 line that was found is also passed to SBL_SANTEI with rec, code
					// 5468 and 0.
					HOKEN_IF(HOKEN_EXIST(Biyou7));
						SBL_SANTEI(Biyou7, rec, 5468, 0, 1);
					HOKEN_END_IF();

					// CM_OPE_FUTEKIGOU_70TEIGEN is added only when GETDENCD_CODE returns non-zero
					// for it.
					HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN,
										   HokenDefined.CM_OPE_FUTEKIGOU_70TEIGEN,
										   0) != 0);
					{
						KASAN(HokenDefined.CM_KASAN,
							  HokenDefined.CM_OPE_FUTEKIGOU_70TEIGEN,
							  0);	//70%適応限度特例
						
						// This is a plain if, apart from the HOKEN_IF state; rec moves to REC()
						// only when HO_FLAG() is true.
						if (HO_FLAG())
							rec = REC();
					}
					HOKEN_END_IF();
				}
				HOKEN_ELSE();
				{
					// This branch is reached when some lookup hit and Biyou7 is absent. The 105 %
					// charge applies only if Biyou8 or Biyou9_2 hit, so a hit on Biyou6 or
					// velocity alone charges nothing.
					HOKEN_IF((HOKEN_EXIST(Biyou8) ||
							  HOKEN_EXIST(Biyou9_2)));
					{
						HOKEN_IF(hoken[rec].HOKEN_KEISAN_KEKKA());
							SET_NUM(ref shitei, hoken[rec].HOKEN_KEISAN_KEKKA());
						HOKEN_ELSE();
							SET_NUM(ref shitei, hoken[rec].MASTER_TEN());
						HOKEN_END_IF();
						
						// A base of 200 passes about 210 to R4SHA5NYU.
						SET_NUM(ref shitei,
								R4SHA5NYU(shitei * 1.05));
						SBL_SANTEI(rec, rec, logic,  shitei, 1);
						
						// CM_OPE_TEKIGOU_5KASAN is added only when GETDENCD_CODE returns non-zero
						// for it, and rec is updated as in the 70 % branch.
						HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN,
											   HokenDefined.CM_OPE_TEKIGOU_5KASAN,
											   0) != 0);
						{
							KASAN(HokenDefined.CM_KASAN,
								  HokenDefined.CM_OPE_TEKIGOU_5KASAN,
								  0);	//適応条件5%加算
							
							if (HO_FLAG())
								rec = REC();
						}
						HOKEN_END_IF();
					}
					HOKEN_END_IF();
				}
				HOKEN_END_IF();
			}
			HOKEN_END_IF();
				
			// The array holds logic followed by 0, and its full length, 2, is passed as the count.
			uint[] a ={ logic, 0 };
			SET_PRITY_LC_INSHOHU(a, a.Length);
		}
	}
}
