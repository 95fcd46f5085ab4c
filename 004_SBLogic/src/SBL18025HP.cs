/*
 * Computes fee logic 18025 only when the date is not before H2404_START_DATE. It picks a ward
 * point position from the first of logics 1400 to 1405 found paired with 17002. It charges the fee
 * when a ward was found and either the admission period is 14 days or fewer or IsTentouIn14Days
 * finds a qualifying visit. Otherwise it marks the logic invalid.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("AF5860F8-C5AF-47f9-9718-1EBDEDBDF43B")]
	public class SBL18025HP : SBLBaseHP, ISBLogicHP
	{
		#region 諸定義
		string[] MyLogic = { "0-18025" };
		/// <summary>
		/// The two past-data conditions differ only in the fifth field, 18025 or 4592, matching the
		/// current logic and 4592 that IsTentouIn14Days searches for.
		/// </summary>
		string[] MyReadPast = { "18025,日,14,1,18025,0,0,0,1", "18025,日,14,1,4592,0,0,0,1" };
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL18025HP()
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
		#endregion
				
		/// <summary>
		/// 算定ロジック処理記述位置
		///</summary>
		protected override void CalcHP_Core()
		{
			int buni = 0;
			int nyuinMonths;
			int nyuinDays;
			int nyuinNissuu;
			int nissuu = 0;
			// The range from 0 to H2404_START_DATE covers dates before the rule starts, so nothing
			// is computed for them.
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE))
				return;

			// The first hit wins: finding the pair (1402, 17002) gives buni 3. buni stays 0 when
			// none of the six pairs exists, and a buni of 0 fails the condition below.
			for (uint i = 1400; i <= 1405; i++)
			{
				if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_4B(rec, new LogicPair(i, 17002), 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
				{
					buni = (int)i - 1400 + 1;

					break;
				}
			}

			((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);
			// The fee applies with a ward found and either a stay of 14 days or fewer or
			// a qualifying visit in the last 14 days.
			HOKEN_IF((buni > 0) && ((nyuinNissuu <= 14) || IsTentouIn14Days(rec)));

				// buni selects the point position, so ward 1400 reads position 1 and ward 1405
				// reads position 6.
				SET_NUM(ref nissuu, GETTEN_LOC(rec, buni, MASTER_TEN(rec)));
				SBL_SANTEI(rec, rec, logic, nissuu, 1);
				SETDENCD_LOC(rec, buni);

			HOKEN_ELSE();

				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

			HOKEN_END_IF();
		}

		private bool IsTentouIn14Days(int rec)
		{
			int byouin_no = (int)hoken[rec].byouin_no;

			if (HOKEN_NOT_EXIST(
				  SBL_SEARCH_1_BY_LC(
				  rec, 7011, 8,
				  0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)
				  )
				)
			{
				// 「通院・在宅精神療法_対象病院で初月に算定無し」
				// がみつからない場合は無効
				return false;
			}

			// 「精神科外来_他医療機関で算定無し」
			// の同一病院内、過去14日最大3件の呼出し
			Array retreckeen = new int[30];
			int retreckeennum;

			// Looks back 14 days for records with the current logic or 4592 and fills the 30-slot
			// array; the returned count bounds the loop below.
			retreckeennum = SBL_SEARCH_BY_LC_ARRAY(
				rec, new uint[] { logic, 4592, 0 }, 4, -14, 0, 0, 144, 0, 0, 0, 0, 0, ref retreckeen);

			// Each record found is checked for logic 7010. The first hit returns true, and if
			// there is no hit the method returns false.
			for (int j = 0; j < retreckeennum; j++)
			{
				// 通院の呼出し
				int tenini = (int)(retreckeen.GetValue(j));
				if (HOKEN_EXIST(
					  SBL_SEARCH_1_BY_LC(
					  tenini, 7010, 8,
					  0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)
					  )
					)
				{
					// 「通院・在宅精神療法_個別療法算定あり」
					// がみつかれば処置終り
					return true;
				}
			}
			return false;
		}
	}
}
