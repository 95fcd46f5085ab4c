/*
 * Records SBL_SANTEI for the current record using its MASTER_TEN. That value is doubled when
 * SBL_SEARCH_1_BY_LC finds a matching record, and the found record itself gets an SBL_SANTEI entry
 * of 0. The other members pass their calls to SBLBase.SBLBaseHP or return fields.
 */
namespace SBLogic {
	[
	//ClassInterface属性でCOM公開をしたいクラスにつける。ClassInterfaceType.Noneは、C++リファレンスにあるIDispatchを持たない純粋なインターフェイスのみを提供
	System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),
	//COM上でクラスを一意するためのＩＤ、Guid属性で
	System.Runtime.InteropServices.Guid("ed1de0bd-9960-4405-83cd-0bf003ca6b12"),
	//マネージオブジェクトからCOMクライアントからのアクセスを可にするc++のDispatchIDMapの非公開の設定	
	System.Runtime.InteropServices.AutomationProxy(false)
	]
	/// <summary>
	/// SBL4010HP の概要の説明です。
	/// </summary>
	public class SBL4010HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
		private string[] MyLogic = {"0-4010"};
		private string[] MyReadPast = {};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4010HP() {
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
			int 増減点 = 0;

			// This is read from the current record before the search, so the value doubled below
			// is rec's MASTER_TEN, not the found record's.
			増減点 = hoken[rec].MASTER_TEN();

			保険ＩＤ = SBL_SEARCH_1_BY_LC(rec, 5371,6, 0,0,0,0,0,0,0,0,0);
			HOKEN_IF(HOKEN_EXIST(保険ＩＤ));
				//子ども医療費１０公平増表        000 0000000
				SBL_SANTEI(保険ＩＤ,             rec, 5371,0,1);
				// This must stay before the final SBL_SANTEI, which takes 増減点 by value. For
				// example, a MASTER_TEN of 15 becomes 30 when the record exists and stays 15
				// otherwise.
				SET_NUM(ref 増減点 , 増減点*2);
			HOKEN_END_IF();
			//医薬品医療材料加算算定処理
			SBL_SANTEI(rec,rec,logic,
				増減点,
				1
			);

		}//public override void CalcHP()
	}
}
