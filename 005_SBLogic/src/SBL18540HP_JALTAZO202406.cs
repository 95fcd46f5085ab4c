/*
 * Marks logic 0-18540 as HO_YUKOU or HO_MUKOU from the current record's age alone; the other
 * members return their fields or pass to the base class.
 */
using System;
using SBLBase;

namespace SBLogic
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL18540HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		private String[] MyLogic = { "0-18540" };
		private String[] MyReadPast = { };
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// Ｌｏｇｉｃコードテーブル
		/// </summary>
		/// <returns>計算対象とするロジックのロジックコード</returns>
		public override UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去参照   3003経由で取得する
		/// </summary>
		/// <returns>sphaseが格納される変数の配列  空はのもあり</returns>
		public override String[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// 呼び出し時に一度だけ呼ばれます
		/// </summary>
		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// 計算処理の本体。corebonly()は未対応
		/// </summary>
		/// <param name="AlgoHandle">カレントのアルゴのハンドル</param>
		/// <param name="AlgoRec">カレントレコード</param>
		/// <param name="Algologic">何のロジック化</param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

        protected override void CalcHP_Core()
        {
            // Valid only when age_year is 0 and age_day is under 91. age_year 0 with age_day 90
            // gives HO_YUKOU, while age_day 91, or any age_year above 0, gives HO_MUKOU.
            HOKEN_IF(hoken[rec].age_year == 0 && hoken[rec].age_day < 91);
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
