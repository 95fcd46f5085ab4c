/*
 * Computes logic 4066 by choosing a base amount from the stay data, adjusting it, booking it with
 * SBL_SANTEI, and then running add-on helpers under a check that cm_Gaihaku returns false. The
 * base is the 113-1125 variant-1 points when a located R_NYUINBI record leads to a matching
 * earlier record, the 113-1126 points when the count from MI_SBL_GET_NYUIN_PERIOD exceeds 14, and
 * the master points otherwise. SET_HOKEN_SEQ2 and SETDENCD_LOC are set alongside each choice, and
 * the 981 step may overwrite them later.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBLogicHPÂ™æ¸³«á¸îëÀîò²¸îë-»¼ÔÊ×É»Þİ²¤É»ÞÝ¥«Ö¸îë-²Ã¯ÄÝ¸îë¶Å×»²¾÷ªÈë
	/// </summary>
	[
		Guid("e7ef5f2e-e043-4028-bf9f-8d07d5afa09a"),
		ClassInterface(ClassInterfaceType.None),
		AutomationProxy(false)
	]
	public class SBL4066HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic	 = new string[] {"0-4066"};
		private string[] MyReadPast  = new string[] {"4066,月,1,0,4066,0,0,0,1"};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4066HP() : base()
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
			int HosoekiResult	= 0;
			int UseResult		= 0;
			int tmpNyuuinn		= 0;
			int nyuinMonths			= 0;
			int nyuinDays		= 0;
			int KaisouSeq		= 0;

			// This is a real C# if: without HO_FLAG the period is not read and tmpNyuuinn stays 0,
			// which sends the later check to the master-points branch.
			if(HO_FLAG())
			{
				// ÞÙÌ³«×ÚÉÜÏ®Ý²ÊÞÝÊØ²ï²¸îë²¨îë-ÏġñÆë¦¾şÉÎ«²čËÞ³ÛŰéÑ-Ï½²Ë-³Ç(0)
				((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out tmpNyuuinn);
			}

			// ±ÆÝÀ¼ÞİŸ²Ô°É«¼Óİ¾¯¶È²¸îë-ÅËÇ«¶×ÐÅ©öÆë¦¾İÜ®Ýå°¼Þİ¼Øß¾½ÂÚ½øµÒ
			KaisouSeq = this.LOCATE_LC(HokenDefined.R_NYUINBI, logic);
			HOKEN_IF(HOKEN_EXIST(KaisouSeq));
				// ¾½à°«î¥æªÞÉ»¼ÔÊ×²×ÞÓºÞ²±ÆÙÔŰéÑ
				SET_NUM(ref KaisouSeq, this.SBL_SEARCH_1_BY_LC(KaisouSeq, logic, 2, -1, 144, 0, 144, 0, 0, 0, 0, 0));
			HOKEN_END_IF();
			
			
			// ·ĵÒÊÞÝ¾½Â½®İÔÂ×¿Þ²¸îë¶Å×-ÅËÇ«¶×ÐÅ©öÆë¦¾İÜ®Ý²¸îë²¨îë»¼ÔÊ×-ÛÝ²¤ÏÍ¼ÌÏ½²Ë
			// ·ĵÒÊÞÝ¾½Â½®İƦɴƦɦÆä-ÏħèÛÝºÞÀ½¼Þİç×Ç©½
			HOKEN_IF( HOKEN_EXIST(KaisouSeq) );
				SET_NUM(ref HosoekiResult, (double)GETTEN(rec, 4066, 113, 1125, 1, HokenDefined.TEN_SINRYO_ROU_IRYO2()));
				SET_HOKEN_SEQ2(rec, 1);		// 1-²¸îë²¨îë
				SETDENCD_LOC(rec, 1);		
			// Éȶ×¿Þ²¸îë¶Å×-ÅËÇ«¶×ÐÅ©öÆë¦¾İÜ®Ý²¸îë²¨îë»¼ÔÊ×-ÛÝ²¤ÏÍ¼ÌÂËÌÞļĿ
			HOKEN_ELSE();
				// The comparison is strictly greater than: a count of 15 selects the 1126 points,
				// while 14 falls to the master points.
				HOKEN_IF(tmpNyuuinn>14);
					SET_NUM(ref HosoekiResult,(double)GETTEN(rec, 4066, 113, 1126, 0, HokenDefined.TEN_SINRYO_ROU_IRYO3()));//113-1126-4066-0-240

					// When the record still carries 113-1125, its NCODE is rewritten to 1126 so
					// that it matches the points just chosen, and the sequence and code are reset
					// to 0.
					HOKEN_IF( ( SHOCHI_ID3(rec) == 113 ) && ( SHOCHI_NCODE(rec) == 1125 ) );
						SET_NUM_HOKEN(rec, hokenLab.RECEPT_SHOCHI_NCODE, 1126);//113-1126
						SET_HOKEN_SEQ2(rec, 0);
						SETDENCD_LOC(rec, 0);
					HOKEN_END_IF();
				HOKEN_ELSE();
					SET_NUM(ref HosoekiResult, (int)hoken[rec].MASTER_TEN());
				HOKEN_END_IF();
			HOKEN_END_IF();

			// Ï½-066 ²Ã¯ÄÝ¸ÏÄÝÎä¶Ê»¼ÔÊ×ç×ººÊÞÝ¶Å¶¨¶È²̲îë-²Ã¯ÄÝ¸ÏÄݶȲΦÉÁê-ÃÞÛ½
			tmpNyuuinn = SBL_SEARCH_1_BY_LC(rec, 981, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// tmpNyuuinn has been reused for the 981 search. From H1810_START_DATE on, a found
			// record subtracts 14 (300 becomes 286) and sets the sequence and code to 2, replacing
			// the values set above.
			HOKEN_IF( CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1810_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(tmpNyuuinn));
				SUB(ref HosoekiResult, 14);		// ÊÝ«»³Ç¶È²Ê¥¯ö°

				SET_HOKEN_SEQ2(rec, 2);
				SETDENCD_LOC(rec, 2);
			HOKEN_END_IF();

			// ÄÞÈÞİÔËʼ½ï¦Äİµ¸¼îë¶Å×ÔËʼ½·ÔÊݏӰďխׯĶÀÜ6
			UseResult = HosoekiResult;
			// ÄÞÈÞİÔËʼ½«ï¦ÄÝµ¸¼îë¶Å×
			cm_H14TokuteiNyuinGensan(rec, ref HosoekiResult);
			// ÄÞÈÞİÔËʼ½Ă©ŠÔËʼ½Â¦ÉѰď
			cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref HosoekiResult, UseResult);

			// UseResult holds the total from before the two gensan helpers and goes to the second
			// helper as a separate argument, while HosoekiResult is passed by reference and may
			// change. What is booked here, and what cm_Gaihaku receives, is the adjusted total.
			SBL_SANTEI(rec, rec, logic, HosoekiResult, 1);

			#region ©½Ì »²¾÷ªÈë<Aef>Ë³¼YÓÛ
			HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), HosoekiResult));
				cm_Ritou_Kasan(rec, logic, HO_FLAG());
				cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
				cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
				cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());
			HOKEN_END_IF();
			#endregion

		} // End of CalcHP
	}
}
