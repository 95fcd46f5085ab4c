/*
 * Charges 0-1740 in blocks of the cc total that SUM_YUKETU_CC_IN_1SHOHOU(139) returns, with the
 * block size held in Buim. From H10_START_DATE the block is 200; below NENREI 6, a 5368 line
 * replaces it with four times that line's volume. The rate comes from GETTEN_CODE(70, 1005, ...),
 * with 0 as the third argument from H1804_START_DATE and 1 otherwise. Before H10 the divisor is
 * fixed at 200. The volume is then stored on rec, and a 139 line, if found, is passed to
 * SBL_SANTEI with 0.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	//算定回数評価(SBD2 #3182を参照)2016年2月
	[Guid("ff0ccd69-bfbf-4b63-b99f-66596d159599")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1740HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = new String[1] { "0-1740" };
		private String[] MyReadPast = new String[0] { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1740HP() {}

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
			int		judge = 0;
			int		derate = 0;
			double	Buim = 0.00;
			
			// judge takes MI_SBL_GET_RONRI_KEKKA for rec and logic only when HO_FLAG() is true,
			// otherwise 0; with 0, the HO_HYOUKA bit test below always passes.
			SET_NUM(ref judge,
					(HO_FLAG() == true ?
					 ((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(
						 PHALGO_STRUCT(), rec, logic) :
						 0));


			HOKEN_IF(CHECK_KEISAN_HANNI(
						GET_KEISAN_DATE(),
						HokenDefined.H10_START_DATE,
						HokenDefined.KEISAN_END_DATE));
			{
				// This is a plain assignment, so Buim is 200 whenever this block runs; only the
				// SET_NUM below changes it.
				Buim = 200.00;
				HOKEN_IF(hoken[rec].NENREI() < 6);
				{
					derate = SBL_SEARCH_1_BY_LC(
							rec,		//１回目の検索開始行
							5368,		//コード
							6,			//検索対象工程
							0, 0, 0, 0,	//適応開始日、適応終了日、検索開始位置、検索終了位置
							0,			//入外（０：両方、１：外来、２：入院）
							0, 0, 0, 0);//年齢（下限：西暦維持、単位、上限：西暦維持、単位）

					HOKEN_IF(HOKEN_EXIST(derate));
					{
						// Buim becomes four times R4SHA5NYUshosuu of the 5368 line's volume, and
						// that line is passed to SBL_SANTEI with rec and 0.
						SET_NUM(ref Buim, 4 * R4SHA5NYUshosuu(hoken[derate].VOLUME(), 1));
						SBL_SANTEI(derate, rec, 5368, 0, 1);
					}
					// Without a 5368 line, the warning is raised only while judge's HO_HYOUKA bit
					// is clear.
					HOKEN_ELSE_IF((judge & HokenDefined.HO_HYOUKA) == 0);
						OUT_WARNINGMSG(
							HokenDefined.halgo12_tmpstr3);
					HOKEN_END_IF();
					// SETDENCD_LOC follows the inner HOKEN_END_IF, so it does not depend on
					// whether the 5368 line was found.
					SETDENCD_LOC(rec, 1);
				}
				HOKEN_END_IF();

				HOKEN_IF(CHECK_KEISAN_HANNI(
							GET_KEISAN_DATE(),
							HokenDefined.H1804_START_DATE,
							HokenDefined.KEISAN_END_DATE));
				{
					// The amount is the rate times KIRIAGE(total / Buim); a 450 cc total over a
					// Buim of 200 passes 2.25.
					SBL_SANTEI(rec, rec, logic,
							(int)(GETTEN_CODE(70, 1005, 0,
									HokenDefined.TEN_JIKOKETSU_YUKETSU_TOU()) *
								KIRIAGE(
									SUM_YUKETU_CC_IN_1SHOHOU(
										139) /
									Buim)),1);
				}
				HOKEN_ELSE();
				{
					SBL_SANTEI(rec, rec, logic,
							(int)(GETTEN_CODE(70, 1005, 1,
									HokenDefined.TEN_JIKOKETSU_YUKETSU_TOU()) *
								KIRIAGE(
									SUM_YUKETU_CC_IN_1SHOHOU(
										139) /
									Buim)),1);
				}
				HOKEN_END_IF();
			}
			HOKEN_ELSE();
			{
				// Before H10 the literal 200.00 is the divisor and Buim plays no part.
				SBL_SANTEI(rec, rec, logic,
						(int)(GETTEN_CODE(70, 1005, 1,
								HokenDefined.TEN_JIKOKETSU_YUKETSU_TOU()) *
							KIRIAGE(
								SUM_YUKETU_CC_IN_1SHOHOU(
									139) /
								200.00)),
					1);
			}
			HOKEN_END_IF();
			
			// The volume is read again with a fresh call and stored after the charge, in every
			// date range.
			SET_VOLUME(rec, SUM_YUKETU_CC_IN_1SHOHOU(139));
			
			// derate is reused for the 139 line, replacing any 5368 row found above.
			derate = SBL_SEARCH_1_BY_LC(
						rec,	//１回目の検索開始行
						139,	//コード
						6,		//検索対象工程
						0, 0, 0, 0,	//適応開始日、適応終了日、検索開始位置、検索終了位置
						0,			//入外（０：両方、１：外来、２：入院）
						0, 0, 0, 0);//年齢（下限：西暦維持、単位、上限：西暦維持、単位）

			HOKEN_IF(HOKEN_EXIST(derate));
			{
				SBL_SANTEI(derate, rec, 139, 0,  1);
			}
			HOKEN_END_IF();
		}
	}
}
