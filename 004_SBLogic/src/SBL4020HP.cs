/*
 * Chooses 最終負担割: 1 by default, or 2 when a record found by SBL_SEARCH_1_BY_LC has MASTER_TEN()
 * equal to 2. It then passes that value as the last argument of SBL_YUKOU_HI_TEN_LC for the
 * current record and logic. The other members pass their calls to SBLBase.SBLBaseHP or return
 * fields.
 */
namespace SBLogic {
	[
	//ClassInterface属性でCOM公開をしたいクラスにつける。ClassInterfaceType.Noneは、C++リファレンスにあるIDispatchを持たない純粋なインターフェイスのみを提供
	System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),
	//COM上でクラスを一意するためのＩＤ、Guid属性で
	System.Runtime.InteropServices.Guid("0f8f556e-d2fd-46cb-bce9-09899964d38d"),
	//マネージオブジェクトからCOMクライアントからのアクセスを可にするc++のDispatchIDMapの非公開の設定	
	System.Runtime.InteropServices.AutomationProxy(false)
	]
	/// <summary>
	/// SBL4020HP の概要の説明です。
	/// </summary>
	public class SBL4020HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
		private string[] MyLogic = {"0-4020"};
		private string[] MyReadPast = {};

		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4020HP() {
		}

		public override uint[] GetLogicsHP() {
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast() {
			return MyReadPast;
		}

		public override void Init(object[] oVT) {
			base.Init(oVT);
		}


		public override long STARTDATE() {
			return base.STARTDATE();
		}

		public override long ENDDATE() {
			return base.ENDDATE();
		}

		public override short SBPhase() {
			return MySBPhase;
		}



		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
			// 引数の設定
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core() {
			int 保険ＩＤ = 0;
			int 最終負担割 = 0;

			/////////////////////////////////////////////////
			//
			//使用レコード : 1件
			//
			/////////////////////////////////////////////////
			//年齢により保険の負担割合が違う場合の省略時の負担割合編集
			//初期値設定 省略時の負担割合                             2割
			SET_NUM(ref 最終負担割 , 1);
			
			//公２０年齢起算 生後年月日       最大年齢単位 年齢加算単位
			保険ＩＤ = SBL_SEARCH_1_BY_LC( rec, 5907,            2,0,80,0,    96,0,0,0,2,2);
			// The && operator short-circuits, so hoken[保険ＩＤ] is indexed only when
			// HOKEN_EXIST(保険ＩＤ) is true. When no record is found, 最終負担割 stays at 1.
			HOKEN_IF(HOKEN_EXIST(保険ＩＤ) && hoken[保険ＩＤ].MASTER_TEN() == 2);
				SET_NUM(ref 最終負担割 , 2);
			HOKEN_END_IF();

			//窓口負担有効期限・点数テーブルの検索
			//                        負担金種別用 負担割合          負担金種別用 負担割合 負担区分 法別番号 負担割合の優先順位 本人除く負担割合
			//外来
			SBL_YUKOU_HI_TEN_LC( rec, 5,         0,            0,             0,0,            0,              logic,          最終負担割);
		}//public override void CalcHP()

	}
}
