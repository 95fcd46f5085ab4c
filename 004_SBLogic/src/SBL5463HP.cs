/*
 * Computes fee logic 5463 only when logic 18082 is found and the date is not before
 * H2404_START_DATE. The fee uses point position 1 when logic 6306 is found and position 0 when it
 * is not. When NENREI is below 15, the add-on CM_KASAN 266 is also inserted with its own points.
 */
using System.Runtime.InteropServices;
using SBLBase;
using System;

namespace SBLogic
{
	[Guid("E9D772E2-C6B7-4e85-8231-1E0D8FC35141")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL5463HP : SBLBaseHP, ISBLogicHP
	{
		#region 諸定義

		private string[] MyLogic = {"0-5463"};

		private string[] MyReadPast = {
		};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL5463HP() : base()
		{
		}

		/// <summary>
		///     自分が担当するロジックのロジックコードを返します
		/// </summary>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		///     過去のデータを読み込む条件式をStringの配列にして返します
		/// </summary>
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

		public override void CalcHP(
			int AlgoHandle,
			int AlgoRec,
			int Algologic,
			int Algo_Hoken_if_buf
		)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		#endregion

		/// <summary>
		///     算定ロジック処理記述位置
		/// </summary>
		protected override void CalcHP_Core()
		{
			// Starts at -1 and is passed by reference to the insert call, which may change it; rec
			// is passed by reference too.
			int lctarget = -1;

			// 【施設基準チェック】
			if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 18082, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
				return;

			// 施行前は何もしない
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE))
				return;

			/* 精神科疾患患者加算 */
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6306, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			// Point position 1 is used when logic 6306 is present and position 0 otherwise; the
			// priority is 1.
			SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 1, (float)0.0), 1);
			HOKEN_ELSE();
			SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 0, (float)0.0), 1);
			HOKEN_END_IF();
			/* 算定区分を変更します */
			HOKEN_IF(NENREI(rec) < 15);
			// The add-on's points come from GETTEN_CODE for CM_KASAN 266. A NENREI value of 14
			// inserts the add-on, and 15 does not.
			SBL_KASAN_AND_SETLOC_DYNINSERT(
				HokenDefined.CM_KASAN,
				266,
				(int)GETTEN_CODE(HokenDefined.CM_KASAN, 266, 0, 0),
				ref lctarget,
				ref rec
			);
			HOKEN_END_IF();
		}
	}
}
