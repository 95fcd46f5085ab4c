/*
 * Implements receipt logic 18531. CalcHP_Core counts the inpatient period through the base class,
 * then either charges the record at its master points or marks it HO_MUKOU. The other members hand
 * the logic code, an empty past-data request and the default phase to the base class.
 */
using System;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// 算定
	/// </summary>
	public class SBL18531HP_JALTAZO202404 : SBLBaseHP_JALTAZO202404, ISBLogicHP
	{
		//レセ電共通規則：[XXXXXX-X] 部分はレセプト電算処理開始時に置換されます//
		private string[] MyLogic = new string[]{"0-18531"};
		//過去レセ取得情報//
		private string[] MyReadPast = new string[]{""};
		//処理段階//
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		//[ FUNCTION] ロジック識別//
		public SBL18531HP_JALTAZO202404()
		{
		}
		public override UInt32[] GetLogicsHP()
		{
			return base.ParseMyLogic(MyLogic);
		}
		//[ FUNCTION] 過去何日分の送信データを参照するか//
		public override string[] ReadPast()
		{
			return(MyReadPast);
		}
		//[ FUNCTION] 初期化//
		public override void Init(object[] oVT)
		{
			//void型の配列を与位置引数に変換//
			base.Init(oVT);
		}
		//[ FUNCTION] 処理終了日を設定する//
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
		//
		// ロジックの適用段階を取得する
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}
		//
		// 規則の個別実行
		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			//外部参照用変数操作系//
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		protected override void CalcHP_Core()
		{
			Int32 nyuin_kikan_nissu;
			Int32 nyuin_kaisu;
			Int32 count_nyuin_kaisu;
			//
			//（１４日まで）
			//
			//　入院日数・入院回数カウント
			base.COUNT_NYUIN_KIKAN_NISUU(out nyuin_kikan_nissu, out nyuin_kaisu, out count_nyuin_kaisu);

			// The third output of the count decides. A value of 14 or less charges one unit at
			// MASTER_TEN, so 14 is charged while 15 falls to the HO_MUKOU branch.
			if (count_nyuin_kaisu <= 14)
			{
				//算定
				base.SBL_SANTEI(rec, rec, logic, base.MASTER_TEN(rec), 1);
			}
			else
			{
				//14日越えは算定不可
				base.SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			}
		}
	}
}
