/*
 * Posts a per-day charge starting from the record's master points. SBL_NYUIN_GENGAKU and two H14
 * reduction steps lower my_ten in turn, and master_ten is kept for the later cm_Gaihaku check.
 * After posting, a date-bounded SEQ3 marking applies, then the addition calls run, some of them
 * only when cm_Gaihaku returns false.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[Guid("6c6d47e8-11b6-4769-a5a1-0f1d435b07cf")]

	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1923HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		#region membsers...
				
		private string[] MyLogic = new string[] { "0-1923" };
		/// <summary>
		/// The one past-record request returned by ReadPast; its fields are passed through as they
		/// stand.
		/// </summary>
		private string[] MyReadPast = new string[] { "1923,日,0,1,1923,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion
		
		#region ISBLogicHPメンバの実装
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}			
		/// <summary>
		/// SBLが実行される最初に実行されます。
		/// </summary>
		public override void Init(object[] oVT )
		{
			base.Init (oVT);
		}
		public override long STARTDATE()
		{
			return base.STARTDATE ();
		}
		public override long ENDDATE()
		{
			return base.ENDDATE ();
		}
		public override short SBPhase()
		{
			return MySBPhase;
		}
		/// <summary>
		/// オブジェクトの初期化(前回レコードの読込み)
		/// </summary>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion
		#region メインロジック（新規算定のみ）
		protected override void CalcHP_Core()
		{
			int master_ten = 0, my_ten = 0, result = 0;

			my_ten = hoken[rec].MASTER_TEN();
			// master_ten keeps the unreduced value so the cm_Gaihaku test can compare against it.
			master_ten = my_ten;

			SBL_NYUIN_GENGAKU(rec, ref my_ten, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);

			// When the GS setting is 1 and the reduction changed my_ten, master_ten follows the
			// reduced value.
			HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && !(master_ten == my_ten));
			SET_NUM(ref master_ten, my_ten);
			HOKEN_END_IF();

			cm_H14TokuteiNyuinGensan(rec, ref my_ten);
			// Receives a fresh MASTER_TEN() as its reference value instead of the already reduced
			// my_ten.
			cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref my_ten, hoken[rec].MASTER_TEN());

			result = SBL_SEARCH_1_BY_LC(rec, 18033, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(result));
			// Posts code 18033 against the found record, using that record's own master points.
			SBL_SANTEI(result, rec, 18033, MASTER_TEN(result), 1);
			HOKEN_END_IF();

			// Posts my_ten after every reduction step above has been applied.
			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, my_ten);

			result = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// SEQ3 is set to 21 only within the H2404 to H2604 range, and only when 6327 is found.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
			HOKEN_IF(HOKEN_EXIST(result));
			SET_HOKEN_SEQ3(rec, 21);
			HOKEN_END_IF();
			HOKEN_END_IF();

			//外泊時の入院料等の減額
			HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), master_ten));

			// 精神科措置入院退院支援加算
			cm_SeiShinKaSoChi_Kasan(rec, logic, HO_FLAG());

			cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

			cm_Ritou_Kasan(rec, logic, HO_FLAG());

			cm_HiTeikeiKouSeisinByouYaku_Kasan(rec, logic, HO_FLAG());

			// Closes the block opened by the negated cm_Gaihaku check, so the four additions above
			// depend on that result.
			HOKEN_END_IF();

			// This call and the ones after it run outside the cm_Gaihaku block.
			cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

			// 128 医療安全対策加算
			cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

			// 133 褥瘡対策加算
			cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());

			//地域移行実施加算
			cm_SeishinkaChiikiIkouJisshi_Kasan(rec, logic, HO_FLAG());

		}
		#endregion
	}
}
