/*
 * Computes logic 1984 as a running total: the points GETTEN returns for 1984, plus the 5014 points
 * and up to four regional add-on results when those records exist, less a deduction handed to
 * MINUS_ALGO, and then passes the total to SBL_SANTEI. The whole calculation sits inside one
 * HOKEN_IF on a 6062 search, and HokenDefined.R_MUKOU_MUSHI_REC is passed both to that search and
 * to the regional ones. MyReadPast is empty, so ReadPast hands back a zero-length array.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[
		Guid("4a52d49e-7ba2-4a1e-9297-99550c295aa6"),
		ClassInterface(ClassInterfaceType.None),
		AutomationProxy(false)
	]
	/// <summary>
	/// SBLogicHPÂ™æ¸³«á¸îë²Ã¯ÄÝ¸ÏÄÝÎä¶Ê»¼ÔÊ×¼æ´Ä»ÆÛìÍß»­-1jwF4icOg
	/// </summary>
	public class SBL1984HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/* ÝÌ×½¼®Ý¶ÈÀ¸½ÍÞÝÃÞ²Èl*/
		private string[]	MyLogic		= new string[] {"0-1984"};
		private string[]	MyReadPast  = new string[] {};
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1984HP() : base()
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
			int UseResult = 0;

			// ÏħèÖÞ¯ÄÏ¸÷[6062]ÊÞİÓ¶È²¸îë
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6062, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) );
				SET_NUM(ref HosoekiResult, (int)GETTEN(rec, 1984, 108, 0, 0, HokenDefined.TEN_NYU_SITURYO()));
				// 113-1008-Ù»ÜÔÛÔËʼ½-±ÆÝÀ¼Þİ
				HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5014, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
					// The 5014 points are read through rec.
					ADD(ref HosoekiResult, (int)GETTEN(rec, 5014, 113, 1008, 0, HokenDefined.TEN_SITURYO_BYOIKASAN()) );
				HOKEN_END_IF();

				// ²Ã¯ÄÝ¸îë²Ï½¼ÞÝþ¶È²(ÏħèÊÞܽâøÏħèÔ§Ñ··ÔÊÖÔÊÐç×Ç©½
				UseResult = SBL_SEARCH_1_BY_CODE(rec,
							HokenDefined.CM_KASAN, HokenDefined.CM_CHIIKI1, -1,
							6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0 );
				// UseResult is overwritten by each of the four regional searches (CM_CHIIKI1 to
				// CM_CHIIKI4), so each HOKEN_EXIST check tests only the search just before it, and
				// each record found adds its own HOKEN_KEISAN_KEKKA to the total.
				HOKEN_IF(HOKEN_EXIST(UseResult));
					ADD(ref HosoekiResult, (int)hoken[UseResult].HOKEN_KEISAN_KEKKA());
				HOKEN_END_IF();

				UseResult = SBL_SEARCH_1_BY_CODE(rec,
							HokenDefined.CM_KASAN, HokenDefined.CM_CHIIKI2, -1,
							6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0 );
				HOKEN_IF(HOKEN_EXIST(UseResult));
					ADD(ref HosoekiResult, (int)hoken[UseResult].HOKEN_KEISAN_KEKKA());
				HOKEN_END_IF();

				UseResult = SBL_SEARCH_1_BY_CODE(rec,
							HokenDefined.CM_KASAN, HokenDefined.CM_CHIIKI3, -1,
							6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0 );
				HOKEN_IF(HOKEN_EXIST(UseResult));
					ADD(ref HosoekiResult, (int)hoken[UseResult].HOKEN_KEISAN_KEKKA());
				HOKEN_END_IF();

				UseResult = SBL_SEARCH_1_BY_CODE(rec,
							HokenDefined.CM_KASAN, HokenDefined.CM_CHIIKI4, -1,
							6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0 );
				HOKEN_IF(HOKEN_EXIST(UseResult));
					ADD(ref HosoekiResult, (int)hoken[UseResult].HOKEN_KEISAN_KEKKA());
				HOKEN_END_IF();

				// ²Ã¯ÄÝÎä-·ĵ¶ʮݲÍÞ²®Ä-±¹À®İ
				MINUS_ALGO(ref HosoekiResult, (int)hoken[rec].HOKEN_KEISAN_KEKKA(), R4SHA5NYU(HosoekiResult*0.1));

				// MINUS_ALGO just above gets a third argument computed from the total after every
				// addition, so moving it earlier would shrink that argument: a total of 1234
				// passes R4SHA5NYU(123.4), alongside this record's own HOKEN_KEISAN_KEKKA.
				SBL_SANTEI(rec, rec, logic, HosoekiResult, 1);
				// A two-element array holding the current logic followed by 0, the same
				// trailing-zero shape as the uint lists in SBL4087HP and SBL2838HP_JALTAZO202204.
				uint[] koureiFlag2 = new uint[] { logic, 0 };
				SET_PRITY_LC_INSHOHU(koureiFlag2, 3); // ­¸ÏÌ¾¼ø°Ä½ÅŞ²  0-89 1-90-99 2-100-109 3-110-119 4-120-
			HOKEN_END_IF();

		} // End of CalcHP
	}
}
