/*
 * Runs a receipt check that first looks for last month's record 1000. When the receipt is not
 * inpatient and that record is missing, it marks matching outpatient receipts and their add-on
 * entries as invalid. GetLogicsHP and ReadPast report the logic code and the past-data requests,
 * and Init and CalcHP only forward to the base class. CalcHP_Core holds the check itself and works
 * on the inherited rec, logic and hoken state.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
	//ロジックフェイズ：請求基準ビフォア・サンプリングビフォア_ファンクションコード101・リトライコード001
	//重複チェック単位：レセプト
	//使用しているマスタ：重複テーブル／算定ロジック・起動ロジック対象テーブル
	//レセプト共通ロジック名称 : 算定基準／ＪＭＥＡＬの算定ルール検査（保歯(21)／ＨＰ）
	//診療行為コード : 855001910, 900000002
	// MHPRECALCLOGICにはレコードがあり、164・123・139ロジックと紐付いている。

	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14887HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		/// <summary>
		/// Uses the code-record form noted at GetLogicsHP; 14887 is the only logic listed here.
		/// </summary>
		string[] MyLogic = new string[] { "0-14887" };
		//起動請求情報のストラクチャ（6カラム）
		//「起動請求情報No.」「起動請求情報名称」「取得起点」「取得値」「期間起点」「期間開始オフセット値」「期間終了オフセット値」「期間端数処理」「件数」
		//取得起点は[1]月  [2]4月起点  [3]7月起点、期間起点は[0]無  [1]月起点 [2]4月起点  [3]7月起点
		string[] MyReadPast = new string[] { "4709,月,0,1,1000,0,0,0,1",			//保険者番号の種別先月
											"14887,月,0,1,5895,0,0,0,1",			//無効・削除前検索用
											"14887,月,3,1,18549,0,0,0,1"			//オプションチェック資格情報
											};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL14887HP_JALTAZO202406()
		{
		}

		// 必須メソッドの実装
		public override UInt32[] GetLogicsHP() {		// ロジックが使用する起動請求情報リストを返す
			return ParseMyLogic(MyLogic);				// リストを「コード-レコード」の形式で返す
		}
		public override String[] ReadPast() {			// ロジックが使用する起動請求情報リストを返す
			return MyReadPast;							// リストを「起動請求情報No.」「起動請求情報名称」「取得起点」「取得値」「期間起点」「期間開始オフセット値」「期間終了オフセット値」「期間端数処理」「件数」の形式で返す
		}
		/// <summary>
		/// Only forwards oVT to the base Init; this class sets up no state of its own.
		/// </summary>
		public override void Init(Object[] oVT) {		// ロジック初期化処理（起動請求情報リストを引数に起動される）

			// SBLBaseHPクラスのInitメソッドを呼出
			base.Init (oVT);

		}

		public override Int64 ENDDATE() {		// 診療終了年月を取得する
			return base.ENDDATE();
		}

		public override Int16 SBPhase() {		// ロジック適用フェーズ早見のため追加。「&H43」は「43フェーズ＋電子基準フェーズビット」
			return MySBPhase;
		}

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf) {
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core() { 
			Int32 orgRet = -1;
			Int32 wkIdx;
			Int32 wkId;

			// HOKEN_EXIST on orgRet later decides whether last month's record 1000 was found; the
			// initial -1 is always overwritten here.
			orgRet  = SBL_SEARCH_1_BY_LC(rec, 1000, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);		//保険者番号の種別先月

			// The condition goes to HOKEN_IF rather than a C# if, so the two branches are set
			// apart by the HOKEN_ELSE and HOKEN_END_IF calls, not by braces.
			HOKEN_IF(IS_NYUIN(rec) || HOKEN_EXIST(orgRet));	// 入院か先月分がある場合整理不要なのでワーニングを取り消す。
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);					// 該当レコードの状態を確定します（MUSHIステータスの場合はMUKOUに変更）
			HOKEN_ELSE();

				// 整理済み該当レコード以外のレセより、ws_IKOU_HOKEN_TYPE、ws_IRYOU_KOUI_KBNチのェック有り・一致するレセプトを探す
				SBL_MUKOU_KO_LC_ID1_REI_REIS( rec, logic, 992, new UInt32[] {logic,981,997,4731,4873,1942,14928,4709,1841,14087,16753,16387,16388,0 }, new UInt32[]{4731,5895,1000,1001,1058,1510, logic ,0}, null, 2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC | HokenDefined.R_SAME_HOKEN3);
				Array wkids;
				// Buffer of ten ints that SBL_SEARCH_BY_LC fills by ref with candidate record ids;
				// the count the search returns bounds the loop below.
				wkids = new int[10];
	
				Int32 count;
				count = SBL_SEARCH_BY_LC(rec, 1058, 2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC, 0, 0, 0, 0 ,ref wkids);
				for ( Int32 i=0 ; i< count ; i++ ){

					wkId = (Int32)wkids.GetValue(i);
					// In mode 1 a candidate is kept only if its id_ko matches rec, and in mode 2
					// only if its main handle matches; any other value keeps every candidate.
					if(CheckHokenChigai(rec)==1){
						if(hoken[rec].id_ko != hoken[wkId].id_ko){
							continue;
						}
					}else if(CheckHokenChigai(rec)==2){
						if(GetMainHohandle(rec)!= GetMainHohandle(wkId)){
							continue;
						}
					}

					// 整理削除が設定されて無い検査対象より
					if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(wkId, 5895, 6, 0, 0, 0, 0 , HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))){

						// 先進医療の使用済用レセ情報の算定ロジック状態を無効／対象外に設定
						wkIdx = wkId;
						// Looks up either general-name add-on code in the candidate. A hit is set
						// invalid under its own logic_code2, and the candidate's 992 result is
						// then set invalid as well.
						wkIdx = SBL_SEARCH_1_BY_CODE_ARRAY(
							wkIdx,
							new Int32[]{HokenDefined.CM_KASAN, HokenDefined.CM_KASAN, 0},
							new Int32[]{HokenDefined.CM_IPPANMEI_KASAN1,HokenDefined.CM_IPPANMEI_KASAN2, 0},
							new Int32[]{-1,-1,0},
							6, 0 ,0 ,0 ,0 ,0 ,0 ,0 ,0 ,0);

						if (HOKEN_EXIST(wkIdx)){
							((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), wkIdx, (Int32)hoken[wkIdx].logic_code2, HokenDefined.HO_MUKOU);
						}
						
						// 整理削除が設定されて無い検査対象の算定ロジック状態を無効／対象外に設定
						((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), wkId,      992, HokenDefined.HO_MUKOU);
					}
				}

				// 図１２－２ 申請期間処理			// 図１．レセチェック診療行為項目は無いので、申請期間処理に内容を変更
				wkIdx = rec;
				// The same lookup on the receipt itself, but with code 355; a hit is set invalid
				// under its logic_code2.
				wkIdx = SBL_SEARCH_1_BY_CODE_ARRAY(
					wkIdx,
					new Int32[]{HokenDefined.CM_KASAN, HokenDefined.CM_KASAN, 0},
					new Int32[]{355,0},
					new Int32[]{-1,-1,0},
					5, 0 ,0 ,0 ,0 ,0 ,0 ,0 ,0 ,0);
				if (HOKEN_EXIST(wkIdx)){
					((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), wkIdx, (Int32)hoken[wkIdx].logic_code2, HokenDefined.HO_MUKOU);
				}
			HOKEN_END_IF();
		}
	}
}
