/*
 * Builds the points for logic 4055 starting from the record's master points. Some add-ons are
 * folded into the total through ADD_LOGIC and SET_NUM_LOGIC, while others are booked separately
 * with SBL_SANTEI on the record where they were found. The order of steps matters: the
 * date-limited 6062 step scales whatever total exists at that point, SBL_SANTEI for the current
 * record then books the total, and the 6094 step runs only after that. tmpNyuuinn is reused for
 * the 5363, 5327, 5330 and 5329 searches, so each HOKEN_EXIST on it checks only the latest search.
 * HOKEN_IF and HOKEN_END_IF are method calls, so C# still runs every line between them.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[
		Guid("0636D76E-DE16-4545-B367-95DDEA86339C"),
		ClassInterface(ClassInterfaceType.None),
		AutomationProxy(false)
	]
	/// <summary>
	/// SBLogicHPÂ™æ¸³«á¸îëÍ¼Þ»®Ý´-»¼ÔÊ×Ï¼°­¸ÏÌ¾¼ø°Ä×ÌßÑÌ§Ã°ÄÝµ¸¼îë¶Å×
	/// </summary>
	public class SBL4055HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/* ÝÌ×½¼®Ý¶ÈÀ¸½ÍÞÝÃÞ²Èl*/
		private string[]	MyLogic		= new string[] {"0-4055"};
		private string[]	MyReadPast  = new string[] {};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4055HP() : base()
		{
		}

		/// <summary>
		/// ¶Å×ºÞ²±ÆÙ½ÝÃÞØ²Ô°ziO®Ýß·¾İÜ½/
		/// </summary>
		public override uint[] GetLogicsHP() 
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// ÚÜ½Ý«î¯Ä×ÌÞÝÆÙ¶È¸¼Ê×½
		/// </summary>
		public override string[] ReadPast() 
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// ÏĶÝÈÞ°³Ó±½³ß¶È²¸2018Yhê´°½Ş÷ÊÞİ¥4ÿhdßçÊª°=HP4.0
		/// </summary>
		/// <returns></returns>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// ÏĶÝÈÞ°³Ó±½³¿Þ³¶È²¸2018Yhê´°½Ş÷ÊÞİ¥4ÿhdßçÊª°=HP4.0
		/// </summary>
		/// <returns></returns>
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

			SET_NUM(ref HosoekiResult, (int)hoken[rec].MASTER_TEN());

			// 113-1040 Ù̻Ͻܶ²¸îë¶Å×-ÅËÇ«¶×ÐÅ-Ë³¼YÓÛ
			int MukouKoureiFlag2 = SBL_SEARCH_1_BY_LC(rec, 5214, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// The 5214 result is booked on the record the search found, not added to
			// HosoekiResult, and only under a HOKEN_HOUBETSU_isRousai check on the current record.
			HOKEN_IF(HOKEN_EXIST(MukouKoureiFlag2));
				HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
					SBL_SANTEI(MukouKoureiFlag2, rec, 5214,
					(int)GETTEN(MukouKoureiFlag2, 5214, 113, 1040, 0, HokenDefined.TEN_ROUSAI_BYOIKASAN()),
					1);
				HOKEN_END_IF();
			HOKEN_END_IF();
			#region __ÞÙÌ³«-Ù̻Ͻܶ²¹-Ï½²Ë
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6068, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
				//­ÈØ¦¯Ä±Æİµ²ÞÝ̵¹ÀÌ­×ÞÝÓ°­¸ÏÌ¾Ô³ØÉ»Þİ²îëÛ¨¼Þİ°ÊÞİµÊÞÝµ·ºñľĿõ¶È²
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H10_START_DATE)); //HPH27.12
					ADD_LOGIC(ref HosoekiResult,
						(int)GETTEN(rec, 4055, 113, 1114, 1, HokenDefined.TEN_SITURYO_BYOIKASAN()),
						6068);

				HOKEN_END_IF();
			HOKEN_END_IF();
			#endregion

			// ÄÞÈÞİÔËʼ½ï¦Äİµ¸¼îë¶Å×-ÅËÇ«¶×ÐÅ-Ë³¼YÓÛ
			int tmpNyuuinn = 0;
			tmpNyuuinn = SBL_SEARCH_1_BY_LC(rec, 5363, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(tmpNyuuinn));
				#region ÐÏ»¼Ôʬº»Ì¼Þİ§ÁºÌÆÈ¶È²
				// ÐÏ»¼ÔÊ»¶È²¸îë-±ÆÝÀ¼Þİ70Ôº»¡²¼²ÆçÆ»¶È²
				HOKEN_IF((((ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4)) || (SEIHO_AGE70OVER(rec))
					);
					// This chooses between two tables. With hoken type 4 or SEIHO_AGE70OVER, a
					// 6069 record gives variant 2 of 113-1051 and a 6065 record gives variant 1.
					// In the HOKEN_ELSE branch only 6069 is checked, again for variant 2.
					HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6069, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
						//Éø±»Ü»¶ÎÊÞİÓ¶È²­¸ÏÌ¾¼ø°Ä²¸îë¶Å×-ÅËÇ«¶×ÐÅ-Ë³¼YÓÛ
						SBL_SANTEI(tmpNyuuinn, rec, 5363, (int)GETTEN(tmpNyuuinn, 5363, 113, 1051, 2, HokenDefined.TEN_RYOUYOU_KANKYO()), 1);
					HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6065, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
						//Éø©Þ±»Ü»¶ÎÊÞİÓ¶È²­¸ÏÌ¾¼ø°Ä²¸îë¶Å×-ÅËÇ«¶×ÐÅ-Ë³¼YÓÛ
						SBL_SANTEI(tmpNyuuinn, rec, 5363, (int)GETTEN(tmpNyuuinn, 5363, 113, 1051, 1, HokenDefined.TEN_ROU_RYOUYOU_KANKYO()), 1);
					HOKEN_END_IF();
				HOKEN_ELSE();
					// ÌÆÈÓ³«×ÚÉÎÔÂûÚæØºÞ»¶È²¸îë-±ÆÝÀ¼Þİ70ÔºÞ»³¶ÌÆÈÓ¶ÎÊÞݶƹÞ№¼ºÌÆȳ«×ÚÉÔºÞ»¶È²¸îë
					 // ´°ÊÝ4051×Þ³¶Íò»¶ÎÊÞݶÚ¼
					HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6069, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
						//ÊÞݶƹÞ№¼ºÌƶ»¶ÎÊÞݶ¯¸ÏÌ¾¼ø°Ä²¸îë¶Å×-ÅËÇ«¶×ÐÅ-Ë³¼YÓÛ
						SBL_SANTEI(tmpNyuuinn, rec, 5363, (int)GETTEN(tmpNyuuinn, 5363, 113, 1051, 2, HokenDefined.TEN_RYOUYOU_KANKYO()), 1);
					HOKEN_END_IF();
				HOKEN_END_IF();
				#endregion
			HOKEN_END_IF();

			#region ¿Þ¼Ï¼Þ°½Þ¼Þİçªº¸îëÏħèÊÞܽÜÔÀåÊØæžÝèÓ¸ÏÌ¾¶È²
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE,
				HokenDefined.KEISAN_END_DATE));
				// ÐÏ»¼ÔÊ»°Ä°ÊÞݽ©½Ì  ÷ÏÌ¼ø°ÄçªÈëß¥«»³¶²¼®ÝØæžÝè¸ÏÌ¾Ý·Þİ-¶È²
				tmpNyuuinn = SBL_SEARCH_1_BY_LC(rec, 5327, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				HOKEN_IF(   (HOKEN_EXIST(tmpNyuuinn))
					&& (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6077, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))) );
					// A fixed 5 points is booked on the 5327 record, rather than a value from
					// GETTEN or MASTER_TEN.
					SBL_SANTEI(tmpNyuuinn, rec, 5327, 5, 1);
				HOKEN_END_IF();
			HOKEN_END_IF();
			#endregion

			cm_Chiiki_Kasan(rec, logic, HO_FLAG()); // ÏħèÖÞ¯ÄÏ¸÷Ý·Þİ

			#region çÒÞ²²û¸ï¯Ä
			// ¤ÙÀ°ÎÞÙİµ¹ÂÞıÔ§Ñ·ÃÞİ¸ïἨÚ²½
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7103, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
				// ¤ÙÀ°ÎÞÙ¶È²¸îë-±ÆÝÀ¼Þİ
				tmpNyuuinn = SBL_SEARCH_1_BY_LC(rec, 5330, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				// The 7103 check above takes precedence over 7104 through the else-if. The chosen
				// 5330 or 5329 record is booked at its own master points, and ADD_LOGIC with 0
				// only tags the logic without changing the total.
				HOKEN_IF(HOKEN_EXIST(tmpNyuuinn));
					SBL_SANTEI(tmpNyuuinn, rec, 5330, hoken[tmpNyuuinn].MASTER_TEN(), 1);
					ADD_LOGIC(ref HosoekiResult, 0, 7103);
				HOKEN_END_IF();
			// ÔÙÔÞÉȰ̼¯Ä¤ÙÀ°ÎÞÙ¶È²¸îë-±ÆÝÀ¼Þİ
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7104, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
				tmpNyuuinn = SBL_SEARCH_1_BY_LC(rec, 5329, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
				HOKEN_IF(HOKEN_EXIST(tmpNyuuinn));
					SBL_SANTEI(tmpNyuuinn, rec, 5329, hoken[tmpNyuuinn].MASTER_TEN(), 1);
					ADD_LOGIC(ref HosoekiResult, 0, 7104);
				HOKEN_END_IF();
			HOKEN_END_IF();
			#endregion

			#region ŞÀÎÞİÛ½Û­-ÕŸäÆёζÍò»¶ÎÊÞݶÆÙ¼ËİÔÀ½àÝºÏÌ߶Å×#9#24´°ÊÝ©ÏÀ·¹¼¥-¼¥¼Þİ¶È²
			// ÐÏ»¼Ô°¼Þİ ŞÀÀîÞÝÌáÍò»¶ÎÊÞݶ¿ÞİÊÞíôÙÌïÔÀåÀîÞİÌ¼°¤ÝÊÞݶÆÙ¼ËİÔÀ½àÝºÏÌ᮳¶ÚÆÙ¼ÊÞÁİ øò»¶ÎÊÞݶŞÀÌÞÝ·ÉÆçÆ»¶È²
			// ÐÏ»¼ÔÊ»°Ä¶È²¸îë-ÏĶÖ¯ÄÏ¸÷019´°ÊÝÔåÊØ¿ÞİÓ¶È²­¸ÏÌ¾¼ø°Ä²¸îë¶Å×-ÅËÇ«¶×ÐÅ-Ë³¼YÓÛ
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE,
				HokenDefined.H9_START_DATE));
				// ÐÏ»¼ÔÊ»°ÄÏħèÖÞ¯ÄÏ¸÷019´µ¹ÂÞı»·¼-¶È²
				HOKEN_IF(   (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6062, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))) );
					// ÏħèÖÞ¯ÄÏ¸÷019#9á29ÏħèÖÞ¯ÄÏ¸÷º063ÊÞݶÆÙ¼#24á29ÏħèÖÞ¯ÄÏ¸÷º062ÊÞݶÆÙ¼#29á29
					SET_NUM_LOGIC(ref HosoekiResult, R4SHA5NYU(HosoekiResult * 0.9), 6062);	// ÆïÚ×ÊÖ´´Ú¼
				HOKEN_END_IF();
			HOKEN_END_IF();
			#endregion

			// By this point the 6062 step may have replaced the total with ninety percent of
			// itself: a total of 1000 becomes R4SHA5NYU(900.0). That scaling includes the earlier
			// ADD_LOGIC amounts.
			SBL_SANTEI(rec, rec, logic, HosoekiResult, 1);

			#region »¼ÔÊ»²|é¯Äá¸ÙÂݼ
			// This runs after the total has been booked, so its ADD_LOGIC with 0 tags 6094 without
			// changing the amount already passed; GENNGAKU then receives 0.8 and 1.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6094, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
				// Ø«ÓÛ¸½Ê×³G<6094>«é¹¶È²¸îëÏħèÊÞܽÜÔÀå´Ê×¸½²Ûâ°Û
				ADD_LOGIC(ref HosoekiResult, 0, 6094);
				GENNGAKU(0.8, 1);
			HOKEN_END_IF();
			#endregion

		} // End of CalcHP
	}
}
