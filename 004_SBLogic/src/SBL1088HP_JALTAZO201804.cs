/*
 * Computes points for logic 0-1088 on top of SBLBaseHP_JALTAZO201804, from rec's treatment time.
 * In hourly units, a time of 8 or more charges the GETTEN value for code 3401 with last argument
 * 1750 and sets HOKEN_SEQ2 to 2. A shorter time is charged KIRIAGE(time × 2) times a rate that
 * also comes from GETTEN. The ten from the hourly path is kept in id_14 when HO_FLAG() is set.
 * Otherwise the GETTEN value for code 3400 with last argument 0 is charged.
 */
using System;

using SBLBase;

namespace SBLogic
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL1088HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
	{
		private string[] MyLogic = new string[]
		{
			"0-1088",
		};

		private string[] MyReadPast = new string[]
		{
		};

		//施設基準Type のデフォルト
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1088HP_JALTAZO201804()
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
        /// 算定ロジック呼出し口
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
			int ten = 0;

			HOKEN_IF(hoken[rec].TANI_HOUR());// 時間単位の場合
            HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 8);
            // This branch reads code 3401 with selector 2 and last argument 1750, then sets
            // HOKEN_SEQ2 to 2 after charging.
            SET_NUM(ref ten, (int)GETTEN(rec, 1088, 73, 3401, 2, 1750));
            SBL_SANTEI(rec, rec, logic, ten, 1);
            SET_HOKEN_SEQ2(rec, 2);
			HOKEN_ELSE();
				// The per-unit rate is read from GETTEN for code 3401 with selector 1 and last
				// argument 90. If it returns 90 and the time is 3.5, ten is KIRIAGE(7.0) × 90.
				SET_NUM(ref ten , KIRIAGE(hoken[rec].SHOCHI_JIKAN() * 2f) * (int)GETTEN(rec, 1088, 73, 3401, 1, 90));
                SBL_SANTEI(rec, rec, logic, ten, 1);
            HOKEN_END_IF();

			if(HO_FLAG()){hoken[rec].id_14=ten;}//コメント記録のため取っておく
            HOKEN_ELSE();
                // The non-hourly charge reads code 3400, not 3401, with last argument 0.
                SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1088, 73, 3400, 2, 0), 1);
            HOKEN_END_IF();
		}
	}
}
