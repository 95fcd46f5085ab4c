/*
 * Variant of fee logic 18025 with a day limit of 14, raised to 21 when logic 1660 or 1661 paired
 * with 18243 exists. The fee is charged when the admission period fits the limit or
 * IsTentouIn21Days finds a qualifying visit; otherwise the logic is marked invalid. Unlike
 * SBL18025HP there is no start-date check and no ward search, so point position 0 is always used.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL18025HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
		#region 諸定義
		string[] MyLogic = { "0-18025" };
		/// <summary>
		/// The 21 here matches the longest lookback that IsTentouIn21Days can use.
		/// </summary>
		string[] MyReadPast = { "18025,日,21,1,18025,0,0,0,1", "18025,日,21,1,4592,0,0,0,1" };
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL18025HP_JALTAZO202204()
			: base()
		{
		}

		/// <summary>
		/// 自分が担当するロジックのロジックコードを返します
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去のデータを読み込む条件式をStringの配列にして返します
		/// </summary>
		/// <returns></returns>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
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
		#endregion

		/// <summary>
		/// 算定ロジック処理記述位置
		///</summary>
		protected override void CalcHP_Core()
		{
			// buni is never changed in this class, so GETTEN_LOC below reads position 0.
			int buni = 0;
			int nyuinMonths;
			int nyuinDays;
			int nyuinNissuu;
			int nissuu = 0;
			// Default limit. For example, an admission period of 18 days passes only when the
			// 21-day case applies or a qualifying visit is found.
			int baseDate = 14;

			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC_4B(rec, new LogicPair(1660, 18243), 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
			         HOKEN_EXIST(SBL_SEARCH_1_BY_LC_4B(rec, new LogicPair(1661, 18243), 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			SET_NUM(ref baseDate, 21);
			HOKEN_END_IF();
			
			((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
			HOKEN_IF((nyuinNissuu <= baseDate) || IsTentouIn21Days(rec));

			SET_NUM(ref nissuu, GETTEN_LOC(rec, buni, MASTER_TEN(rec)));
			SBL_SANTEI(rec, rec, logic, nissuu, 1);
			SETDENCD_LOC(rec, buni);

			HOKEN_ELSE();

			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

			HOKEN_END_IF();
		}

		private bool IsTentouIn21Days(int rec)
		{
			int byouin_no = (int)hoken[rec].byouin_no;

			if (HOKEN_NOT_EXIST(
				  SBL_SEARCH_1_BY_LC(
				  rec, 7011, 8,
				  0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)
				  )
				)
			{
				return false;
			}

			// The lookback is 21 days, or 14 when the pair (1405, 17002) exists on this record.
			int dayCount = 21;
			if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_4B(rec, new LogicPair(1405, 17002), 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
			{
				dayCount = 14;
			}

			Array retreckeen = new int[30];
			int retreckeennum;

			// Searches back dayCount days for records with the current logic or 4592. The returned
			// count bounds the loop, and each record found is then checked for logic 7010.
			retreckeennum = SBL_SEARCH_BY_LC_ARRAY(
				rec, new uint[] { logic, 4592, 0 }, 4, -dayCount, 0, 0, 144, 0, 0, 0, 0, 0, ref retreckeen);

			for (int j = 0; j < retreckeennum; j++)
			{
				int tenini = (int)(retreckeen.GetValue(j));
				if (HOKEN_EXIST(
					  SBL_SEARCH_1_BY_LC(
					  tenini, 7010, 8,
					  0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)
					  )
					)
				{
					return true;
				}
			}
			return false;
		}

	}
}
