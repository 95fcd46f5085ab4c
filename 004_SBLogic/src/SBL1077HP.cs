/*
 * Builds a rounded test total for logic 0-1077 from a count and sum of tests, and writes it
 * through MAKE_TOTAL_MARUME. The class registers only that logic string, asks for no past reads
 * and keeps the default facility phase. CalcHP hands its four handles to the base class, and
 * CalcHP_Core works on the inherited rec, logic and hoken state. In CalcHP_Core a DPC
 * deferred-call guard can end the work first. Otherwise SBL_COUNT_SUM_LC_MARUME fills cnt and
 * fSum, and either the cnt >= 8 branch or the other branch builds the total and attaches its
 * item-count comment.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// 一般検査丸め総計による１処方当たりの月の合計金額による１処方の標準点数
	/// </summary>
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	[Guid("fe22110d-7fd9-4eec-bb8b-5cad425f1646")]
    public class SBL1077HP : SBLBaseHP, ISBLogicHP
    {
   		/// <summary>
   		/// GetLogicsHP runs this single entry through ParseMyLogic, so this class answers for one
   		/// logic only.
   		/// </summary>
   		private string[] MyLogic = new string[]
		{
			"0-1077",
		};

		/// <summary>
		/// Left empty, so ReadPast returns an empty array and no past records are requested.
		/// </summary>
		private string[] MyReadPast = new string[]
		{
		};

		//施設基準Type のデフォルト
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1077HP()
		{
			//何もしない
		}

		public override uint[] GetLogicsHP()
		{
			return base.ParseMyLogic(this.MyLogic);
		}

		public override string[] ReadPast()
		{
			return this.MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

        /// <summary>
        /// 算定ロジック呼出し
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

		/// <summary>
		/// 本体
		/// </summary>
		protected override void CalcHP_Core()
		{
			// ＤＰＣの場合は、背反チェック処理を行わない
			if (((SailBoatLib.IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2 &&
				((SailBoatLib.IMCINF07)HokenDefined.HC07).CurrentPhaseInDeferCall == 1)
			{
				// This result is read only when the DPC data mode is 2 and the deferred-call phase
				// is 1. If its HO_MUKOU bit is set, the method returns before any counting or
				// totals are made.
				int rokujoKekka = GETRONRIKEKKA(rec, 992);

				if ((rokujoKekka & HokenDefined.HO_MUKOU) != 0)
				{
					return;
				}
			}

			float fSum = 0;
			int cnt = 0;

			//被保険者単位内における、当該月に実施する、検査回数を算定
			SBL_COUNT_SUM_LC_MARUME(rec, new uint[] { logic, 0 }, 2, KENSA_MARUME2(rec) ? (int)HokenDefined.E_GP.KENSA3 : (int)HokenDefined.E_GP.KENSA2, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN,
				out cnt, out fSum);

			// HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are plain method calls, so both
			// MAKE_TOTAL_MARUME calls below execute in C#. The choice between the branches is made
			// inside the inherited helpers, not by C# flow.
			HOKEN_IF(cnt >= 8);	//8種類以上

				// With 8 or more items, the amount passed is id_14 times 8 rather than fSum; for
				// id_14 = 12 that is 96. The scope is R_1SHOHOU when KENSA_MARUME2(rec) holds and
				// R_1RAIIN otherwise, always combined with R_SAME_HOKEN.
				int code = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenDefined.R_SAME_HOKEN,
												new uint[] { logic, 0 },
												HokenDefined.CM_KASAN,
												HokenDefined.TOTAL_KENSA1_BASE, cnt, hoken[rec].id_14 * 8f); 				KENSAKOUMOKUNUMSTR_IJYOU(code, 8);//コメント

			HOKEN_ELSE();	//7種類以内
				// With 7 or fewer items, the counted sum fSum is passed unchanged.
				// KENSAKOUMOKUNUMSTR_HANI then gets -1, -1 instead of the fixed 8 used in the
				// other branch.
				int code2 = MAKE_TOTAL_MARUME((KENSA_MARUME2(rec) ? HokenDefined.R_1SHOHOU : HokenDefined.R_1RAIIN) | HokenDefined.R_SAME_HOKEN,
												new uint[] { logic, 0 },
												HokenDefined.CM_KASAN,
												HokenDefined.TOTAL_KENSA1_BASE, cnt,
												fSum);
				KENSAKOUMOKUNUMSTR_HANI(code2, -1, -1);//コメント
			HOKEN_END_IF();
		}
	}

}
