/*
 * Prices a per-day stay charge when CHECK_LC finds 7110. Without it, the else branch at the end
 * marks the logic HO_MUKOU. From H1804, stays of 31 days or more without 5907 are lowered and the
 * SETDENCD_LOC variant is chosen. The general reductions follow, then SBL_SANTEI_CK posts my_ten.
 * Addition calls come after, several of them gated on the cm_Gaihaku result.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("fb5b4854-3616-42ce-b4ec-1e2c0b24a83e")]
	public class SBL4079HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]
{
"0-4079"
};

		/// <summary>
		/// The one past-record request returned by ReadPast.
		/// </summary>
		private string[] MyReadPast = new string[]
{
"4079,入,0,1,4079,0,0,0,1"
};


		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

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

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int nikkyuu = 0;
			int master_ten = 0;
			int my_ten = 0;
			int result = -1;
			int nyuu = 0;
			int tim_n = 0;

			// This block covers almost the whole method; its HOKEN_ELSE near the end marks the
			// logic HO_MUKOU.
			HOKEN_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1SHOHOU, 7110)));

			/// マスター点数
			my_ten = MASTER_TEN(rec);
			master_ten = my_ten;

			// 入院期間内日数の算定
			COUNT_NYUIN_KIKAN_NISUU(out nyuu, out tim_n, out nikkyuu);
			//入院日数計算 起算日の設定無し

			result = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 67, 67);

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));

			// Applies from day 31 onward, and only when 5907 is not found.
			HOKEN_IF((nikkyuu >= 31) && HOKEN_NOT_EXIST(result) );

			// SHOCHI_SEQ 0 or 2 lowers the points and selects variant 2; any other value selects
			// variant 1 and keeps the points.
			HOKEN_IF((hoken[rec].SHOCHI_SEQ() == 0 || hoken[rec].SHOCHI_SEQ() == 2) );

			// For example, with master 1000 points, before H2204 the result is 700. From H2204 it
			// is GETTEN_LOC item 2, with 680 as the default.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));

			//点数の決定
			SET_NUM(ref my_ten, GETTEN_LOC(rec, 2, my_ten - 320));

			HOKEN_ELSE();

			SUB(ref my_ten, 300);

			HOKEN_END_IF();

			//電算コードへ転記
			SETDENCD_LOC(rec, 2);

			HOKEN_ELSE();

			//電算コードへ転記
			SETDENCD_LOC(rec, 1);

			HOKEN_END_IF();

			HOKEN_END_IF();

			HOKEN_END_IF();

			SBL_NYUIN_GENGAKU(rec, ref my_ten, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);

			HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && !(master_ten == my_ten));
			SET_NUM(ref master_ten, my_ten);
			HOKEN_END_IF();


			cm_H14TokuteiNyuinGensan(rec, ref my_ten);

			// Unlike the other modules, this passes the already reduced my_ten as the reference
			// value rather than a fresh MASTER_TEN.
			cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref my_ten, my_ten);

			// Sets the insurance location before posting.
			SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec)); // 保険レコード

			SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, my_ten);

			result = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
			HOKEN_IF(HOKEN_EXIST(result));
			// Within H2404 to H2604, when 6327 is found, SEQ3 becomes 21 up to day 30 and 22 from
			// day 31.
			HOKEN_IF((nikkyuu <= 30));
			SET_HOKEN_SEQ3(rec, 21);
			HOKEN_ELSE();
			SET_HOKEN_SEQ3(rec, 22);
			HOKEN_END_IF();
			HOKEN_END_IF();

			HOKEN_END_IF();


//外泊時の入院料等の減額
			HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), my_ten));
			{
				// The braces form a plain C# block; rec is moved to the record found by
				// SRCH_HOKEN_LOC only when the insurance locations differ.
				if(HOKEN_LOC() != GET_HOKEN_REC(rec))
				{
					SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
					rec = REC();
				}

				// 精神科措置入院退院支援加算
				cm_SeiShinKaSoChi_Kasan(rec, logic, HO_FLAG());

				// The emergency-ward addition is called only from H14_START_DATE on.
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.KEISAN_END_DATE));
				// 精神科応急入院施設管理加算
				cm_SeiShinKaOukyu_Kasan(rec, logic, HO_FLAG());
				HOKEN_END_IF();

				cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

				cm_Ritou_Kasan(rec, logic, HO_FLAG());

				// 非定型抗精神病薬加算
				cm_HiTeikeiKouSeisinByouYaku_Kasan(rec, logic, HO_FLAG());

			}
			HOKEN_END_IF();

			cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());

			// 128 医療安全対策加算
			cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

			// 133 褥瘡対策加算
			cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());


			cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());

			cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());

			// 111 精神科身体合併症管理加算
			cm_SeishinkaShintaiGappeishouKanri_Kasan1(rec, logic, HO_FLAG());

			cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());

			HOKEN_ELSE();

			// Runs when 7110 is not found.
			JYOUTAI_KETUSTEI(logic, HokenDefined.HO_MUKOU);

			HOKEN_END_IF();


		}
	}
}
