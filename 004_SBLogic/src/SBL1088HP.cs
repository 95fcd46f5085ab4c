/*
 * Computes points for logic 0-1088 from the treatment time on rec. When TANI_HOUR() holds, a time
 * of 8 or more charges the GETTEN value whose last argument is 1500 and sets HOKEN_SEQ2 to 2. A
 * shorter time is charged KIRIAGE(time × 2) × 90, and the resulting ten is kept in id_14 when
 * HO_FLAG() is set. Otherwise the GETTEN value with last argument 0 is charged directly. The other
 * members register the logic string, return no past reads and the default phase, and forward to
 * the base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	[Guid("73afd5d7-e080-48d7-8e90-afb0a8040a99")]
	public class SBL1088HP : SBLBaseHP, ISBLogicHP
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

		public SBL1088HP()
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

			// These HOKEN_ calls are method calls, so both inner SBL_SANTEI calls execute in C#.
			// Which branch applies is tracked by the inherited helpers, and HO_FLAG() below reads
			// that state.
			HOKEN_IF(hoken[rec].TANI_HOUR());// 時間単位の場合
                HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 8);
				SET_NUM(ref ten , (int)GETTEN(rec, 1088, 73, 3400, 2, 1500));
				SBL_SANTEI(rec, rec, logic, ten, 1);
				SET_HOKEN_SEQ2(rec, 2);
                HOKEN_ELSE();
					// The float multiply happens before KIRIAGE and the 90 is applied after it.
					// For a time of 3.5, the product is 7.0 and ten is KIRIAGE(7.0) × 90.
					SET_NUM(ref ten , KIRIAGE(hoken[rec].SHOCHI_JIKAN() * 2f) * 90);
					SBL_SANTEI(rec, rec, logic, ten, 1);
                HOKEN_END_IF();

			// This is a real C# if, so id_14 is written only when HO_FLAG() is true at this point,
			// after the inner branch has set ten.
			if(HO_FLAG()){hoken[rec].id_14=ten;}//コメント記録のため取っておく
			HOKEN_ELSE();
				// Outside hourly units, the GETTEN result with last argument 0 is charged
				// directly, and no id_14 write follows.
				SBL_SANTEI(rec, rec, logic, (int)GETTEN(rec, 1088, 73, 3400, 2, 0), 1);
			HOKEN_END_IF();
		}
	}
}
