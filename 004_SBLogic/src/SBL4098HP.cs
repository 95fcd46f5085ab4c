/*
 * Handles logics 4098, 4720 and 18043 with one shared calculation for patients under an age limit,
 * and for patients at or above it hands the record to SBL_JYOUTAI_KETUSTEI with HO_MUKOU. Within
 * the limit, the master points pass through SBL_NYUIN_GENGAKU and the two gensan helpers before
 * SBL_SANTEI_CK books them. Add-on helpers then run, some only under a check that cm_Gaihaku
 * returns false and some only for particular logic numbers.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	// SBLogicHPÚ²½Ý¸ØÀ½2005ÀÞ°¼®Ý4·×¼Þİ¼¬½¡±-¡g¤ â°¼®Ý4·×¼Þİ¼¬½¡²-¡g¤
	[
		Guid("9bf2ad6d-e1b0-45a6-ac7c-76b7c7895a68"),
		ClassInterface(ClassInterfaceType.None),
		AutomationProxy(false)
	]

	public class SBL4098HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/* ÝÌ×½¼®Ý¶ÈÀ¸½ÍÞÝÃÞ²Èl*/
		private string[]	MyLogic		= new string[] {"0-4098", "0-4720", "0-18043"};
		private string[]	MyReadPast  = new string[] {};
		private short		MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4098HP() : base()
		{
		}

		public override uint[] GetLogicsHP() 
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast() 
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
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

		#region ÏħèÝÝöÚº±Ô,ÔÂÔÌßÝºÝÓÛ¼Þİ¼¬½¼®Ý
		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion

		protected override void CalcHP_Core()
		{
			int HosoekiResult = 0;
			int UseResult = 0;
			int l18043_NyuGaiDansou = 0; /**ÉÙÌ»ÜÔGÈ2018Y ¶Å×ÌÓÌÎô½æÝèÈ3ÌÌÌ¢ÌÌ¸½¬2018-09-01**/
			// The age limit compared with NENREI below; it stays 15 unless the date check and the
			// 19071 search after it raise it to 20.
			int MIN_NENREI = 15;

			// This is a real C# if: before H2804_START_DATE the 19071 search is not run at all.
			// With the limit at 20, a patient aged 17 is inside it; at 15, that patient goes to
			// the HO_MUKOU branch.
			if(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2804_START_DATE ,HokenDefined.KEISAN_END_DATE)) {
				l18043_NyuGaiDansou = SBL_SEARCH_1_BY_LC(rec, 19071, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

				HOKEN_IF(HOKEN_EXIST(l18043_NyuGaiDansou));
				SET_NUM(ref MIN_NENREI, 20);
				HOKEN_END_IF();
			}
			HOKEN_IF(hoken[rec].NENREI()<MIN_NENREI);
				HosoekiResult = hoken[rec].MASTER_TEN();
				UseResult = HosoekiResult;
				
				SBL_NYUIN_GENGAKU(rec, ref HosoekiResult, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);
				// UseResult follows the reduced total only when SBL_NYUIN_GAIHAKU is 1; otherwise
				// it keeps the master points, and that value is what cm_Gaihaku receives below.
				HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && UseResult != HosoekiResult); // ÞÈÀ°¼Þ®Ý²×ÞÓ¥312 ¥÷¶ÈÔÌ§ÑÍÞ÷×¶ÈÔÚº²ÔâÏÀÏÀÞ²Ì¥Þ²È±×ê³°æªÞÉл¼Þİ¼¬½¶È²«²½
					SET_NUM(ref UseResult, HosoekiResult);
				HOKEN_END_IF();

				cm_H14TokuteiNyuinGensan(rec, ref HosoekiResult);
				// Unlike SBL4066HP, the reference amount passed here is the master points
				// themselves, not a snapshot taken before the first gensan helper.
				cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref HosoekiResult, hoken[rec].MASTER_TEN());

				SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, HosoekiResult);
				
				int YokushitsuIdOya4 = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0,0, 0, 0, 0, 0);

				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
					HOKEN_IF(HOKEN_EXIST(YokushitsuIdOya4));
						SET_HOKEN_SEQ3(rec, 21);//³G×·¶ÆóßÀÜ21
					HOKEN_END_IF();
				HOKEN_END_IF();

				HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), UseResult));
					cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG());
					cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
					// cm_JidouShisyunkiSeisinka_Kasan is tied to 18043 from H2204_START_DATE on
					// and to 4098 before that date; neither branch names 4720.
					HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
						HOKEN_IF(logic == 18043);
							cm_JidouShisyunkiSeisinka_Kasan(rec, logic, HO_FLAG());
						HOKEN_END_IF();
					HOKEN_ELSE();
						HOKEN_IF(logic == 4098);
							cm_JidouShisyunkiSeisinka_Kasan(rec, logic, HO_FLAG());
						HOKEN_END_IF();
					HOKEN_END_IF();
				
					cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
					cm_Ritou_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();

				// These helpers sit outside the cm_Gaihaku check, so they are called whatever
				// cm_Gaihaku returned.
				cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
				cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
				cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
				cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
				cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
				cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());

				cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
				// The receiving add-on is tied to 4098 and 18043 only, and the next two helpers
				// are tied to 18043 alone.
				HOKEN_IF(logic == 4098 || logic == 18043);
					cm_KyukyuHansouUkeire_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();
				HOKEN_IF(logic == 18043);
					cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
					cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();
			HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
