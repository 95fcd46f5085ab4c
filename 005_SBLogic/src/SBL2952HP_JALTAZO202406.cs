/*
 * Runs a check for logic codes 2952 and 2953 on outpatient receipts only, where id_hogai is 0. It
 * builds a range flag in idx, takes R_CAL_1M_A_R instead when cm_CheckManseiToutsuShokaiTuki
 * returns nonzero, and passes that flag with the outpatient bit to MUKOU_KO_LC. The other
 * overrides only forward to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
	//電子基準番号 : 2952
//レセプト共通ロジック名称 : 算定基準／ＪＭＥＡＬの算定ルール検査（入院外／ＨＰ）
//診療行為コード : 913019410, 913019510
	// MHPRECALCLOGICにはレコードが無く、119ロジックと紐付いていない。
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2952HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		/// <summary>
		/// MyReadPast asks for past data under 2953 against values 2952 and 5907.
		/// </summary>
		string[] MyLogic = new string[] { "0-2952", "0-2953" };
		//起動請求情報のストラクチャ（6カラム）
		//「起動請求情報No.」「起動請求情報名称」「取得起点」「取得値」「期間起点」「期間開始オフセット値」「期間終了オフセット値」「期間端数処理」「件数」
		//取得起点は[1]月  [2]4月起点  [3]7月起点、期間起点は[0]無  [1]月起点 [2]4月起点  [3]7月起点
		string[] MyReadPast = new string[] { "2953,月,0,1,2952,0,0,0,1",
											"2953,月,0,1,5907,0,0,0,1" };
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL2952HP_JALTAZO202406()
		{
		}

		// 必須メソッドの実装
		public override UInt32[] GetLogicsHP() {		// ロジックが使用する起動請求情報リストを返す
			return ParseMyLogic(MyLogic);				// リストを「コード-レコード」の形式で返す
		}
		public override String[] ReadPast() {			// ロジックが使用する起動請求情報リストを返す
			return MyReadPast;							// リストを「起動請求情報No.」「起動請求情報名称」「取得起点」「取得値」「期間起点」「期間開始オフセット値」「期間終了オフセット値」「期間端数処理」「件数」の形式で返す
		}
		public override void Init(Object[] oVT) {		// ロジック初期化処理（起動請求情報リストを引数に起動される）

			// SBLBaseHPクラスのInitメソッドを呼出
			base.Init (oVT);
		}

		public override Int64 ENDDATE() {		// 診療終了年月を取得する
			return base.ENDDATE();
		}

		public override Int16 SBPhase() {		// ロジック適用フェーズ早見のため追加。「&H43」は「43フェーズ＋電子基準フェーズビット」
			// 2025/10/08 【133828】 SBPhaseの判定を変更する START
			return MySBPhase;
			// 2025/10/08 【133828】 SBPhaseの判定を変更する END
		}

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf) {
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core() { 
			Int32 idx = 0;

			if (hoken[rec].id_hogai == 0) {	// 入外

				// SET_NUM writes idx by ref, first with R_CAL_1M and then, inside the HOKEN_IF
				// block, with R_CAL_1M_A_R.
				SET_NUM(ref idx, (Int32)HokenDefined.R_CAL_1M);
				HOKEN_IF(cm_CheckManseiToutsuShokaiTuki(rec) != 0);
				SET_NUM(ref idx, (Int32)HokenDefined.R_CAL_1M_A_R);
				HOKEN_END_IF();

				// The bitwise OR adds R_GAIRAI_REC to the range flag, and the call receives
				// oya_logic and oya_logic+1 as its two logic codes.
				MUKOU_KO_LC((Int32)(idx | HokenDefined.R_GAIRAI_REC), oya_logic , oya_logic+1);
			}
		}
	}
}
