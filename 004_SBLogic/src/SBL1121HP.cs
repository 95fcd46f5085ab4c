/*
 * Searches from the current record with SBL_SEARCH_1_BY_LC. When HOKEN_EXIST confirms a hit, it
 * counts with SBL_COUNT_SUM_LC and records SBL_SANTEI against the found record, using that
 * record's MASTER_TEN scaled by the count, capped at 3. The final SET_PRITY_LC_INSHOHU for this
 * logic comes after the outer HOKEN_END_IF, so it is reached whatever the search returned. The
 * other members pass their calls to SBLBase.SBLBaseHP or return fields.
 */
namespace SBLogic {
	[
	//ClassInterface属性でCOM公開をしたいクラスにつける。ClassInterfaceType.Noneは、C++リファレンスにあるIDispatchを持たない純粋なインターフェイスのみを提供
	System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),
	//COM上でクラスを一意するためのＩＤ、Guid属性で
	System.Runtime.InteropServices.Guid("ed3c6dd9-ba1c-4846-92e3-383a06301d2d"),
	//マネージオブジェクトからCOMクライアントからのアクセスを可にするc++のDispatchIDMapの非公開の設定	
	System.Runtime.InteropServices.AutomationProxy(false)
	]
	/// <summary>
	/// SBL1121HP の概要の説明です。
	/// </summary>
	public class SBL1121HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
		private string[] MyLogic = {"0-1121"};
		private string[] MyReadPast = {};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL1121HP() {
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
			float 回数Ｔ = 0;
			int 診療識別 = 0;

			//　　非課税公費対象チェック　　　　　　　　　初診料(外来)
			保険ＩＤ = SBL_SEARCH_1_BY_LC(rec, 5206, 6, 0, 0, 0, 0, 0, 0,0,0,0);
			HOKEN_IF(HOKEN_EXIST(保険ＩＤ));

				//点数でチェック
				SBL_COUNT_SUM_LC(rec, new uint[]{5206, 0} , (int)1, 6, 0,0,0,0,0 , out 診療識別, out 回数Ｔ);

				// Together the two branches multiply MASTER_TEN by the smaller of 診療識別 and 3. With
				// MASTER_TEN 10, a 診療識別 of 5 gives 30, a 診療識別 of 2 gives 20, and a count of 0
				// gives 0.
				HOKEN_IF(診療識別 > 3);
					//算定     レセＩＤ 区分項目ＩＤ 回数       負担区分
					SBL_SANTEI(保険ＩＤ, rec,      5206,  hoken[保険ＩＤ].MASTER_TEN() * 3,1);
				HOKEN_ELSE();
					//算定     レセＩＤ 区分項目ＩＤ 回数       負担区分
					SBL_SANTEI(保険ＩＤ, rec, 5206,     hoken[保険ＩＤ].MASTER_TEN() * 診療識別,1);
				HOKEN_END_IF();

			HOKEN_END_IF();

			//負担金          法別番号
			SET_PRITY_LC_INSHOHU((new uint[]{ logic, 0 }), 1);

		}//public override void CalcHP()
	}
}
