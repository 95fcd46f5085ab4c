/*
 * Adds a KASAN amount for the current record, starting from 点数. 点数 is the SUM_SHOTEI_TEN(1) total
 * less the id_sum of any records found for codes 1033 and 1034. It is multiplied by a rate chosen
 * by calculation date and by the record's IsSHINSEIJI flag or NENREI age. First, date-keyed
 * HOKEN_IF chains set the rates and age limits through SET_NUM, then the subtraction runs.
 * Finally, one chain's first passing test selects CM_SATUEI_SINSEI, CM_SATUEI_NYUYOU or
 * CM_SATUEI_YOUJI. After a KASAN, rec may be reloaded from REC(), and SET_PRITY_LC_INSHOHU with 4
 * closes the method.
 */
namespace SBLogic
{
	/// <summary>
	/// SBL4270HP の概要の説明です。
	/// </summary>
	[
	//COM上でクラスを一意するためのＩＤ、Guid属性で
	System.Runtime.InteropServices.Guid("a2d4d418-8ec4-4fb5-83f4-d756b47499aa"),
	//制御の所在を表す。
	System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None),
	//マネージオブジェクトからCOMクライアントからのアクセスを可にするc++のDispatchIDMapの非公開の設定	
	System.Runtime.InteropServices.AutomationProxy(false)
	]
	public class SBL4270HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP {
		private string[] MyLogic = {"0-4270"};
		private string[] MyReadPast = {};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4270HP() {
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

		/// <summary>
		/// Computes the same newborn/infant/young-child addition as the JALTAZO201804 variant, but
		/// subtracts only the records for codes 1033 and 1034.
		/// </summary>
		protected override void CalcHP_Core() {

			int 年齢Ｂ = 0;
			int 年齢Ｃ = 0;
			int 点数 = 0;
			int レセプトのＩＤ = 0;

			// 窓口負担増減率表Ａ
			double 窓率Ａ = 0;
			// 窓口負担増減率表Ｃ
			double 窓率Ｃ = 0;
			// 窓口負担増減率表Ｂ
			double 窓率Ｂ = 0;

			/////////////////////////////////////////////////
			//
			//使用レコード : 1件
			//
			/////////////////////////////////////////////////
			//保険者情報を取得
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
				// From H2804_START_DATE the rates are 0.8, 0.5 and 0.3. The earlier ranges set
				// only 窓率Ａ and 窓率Ｃ, leaving 窓率Ｂ at 0.
				SET_NUM(ref 窓率Ａ , 0.8);
				SET_NUM(ref 窓率Ｃ , 0.5);
				SET_NUM(ref 窓率Ｂ , 0.3);
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H8_START_DATE, SBLBase.HokenDefined.H2804_START_DATE));
				SET_NUM(ref 窓率Ａ , 0.3);
				SET_NUM(ref 窓率Ｃ , 0.15);
			HOKEN_ELSE();
				SET_NUM(ref 窓率Ａ , 0.1);
				SET_NUM(ref 窓率Ｃ , 0.05);
			HOKEN_END_IF();
			 
			// The age limits switch at H9_START_DATE, whereas the rates switch at H8_START_DATE.
			// Before H2804_START_DATE, 年齢Ｃ stays 0, so the third test NENREI() < 0 holds only for
			// a negative age.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H2804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
				SET_NUM(ref 年齢Ｂ , 3);
				SET_NUM(ref 年齢Ｃ , 6);
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H9_START_DATE, SBLBase.HokenDefined.H2804_START_DATE));
				SET_NUM(ref 年齢Ｂ , 3);
			HOKEN_ELSE();
				SET_NUM(ref 年齢Ｂ , 2);
			HOKEN_END_IF();

			点数 = SUM_SHOTEI_TEN(1);

			//０公２０老１２８ヒ２６血２７母２８子
			レセプトのＩＤ = SBL_SEARCH_1_BY_CODE( rec,97,1033, -1,6,0,0,0,0,0,0,0,0,0);
			HOKEN_IF(HOKEN_EXIST(レセプトのＩＤ));
				// id_sum is cast to int before it is subtracted. For example, a total of 1500 less
				// 200 for 1033 and 100 for 1034 leaves 1200.
				SUB(ref 点数, (int)hoken[レセプトのＩＤ].id_sum);
			HOKEN_END_IF();
			レセプトのＩＤ = SBL_SEARCH_1_BY_CODE( rec,97,1034, -1,6,0,0,0,0,0,0,0,0,0);
			HOKEN_IF(HOKEN_EXIST(レセプトのＩＤ));
				SUB(ref 点数, (int)hoken[レセプトのＩＤ].id_sum);
			HOKEN_END_IF();

			HOKEN_IF(hoken[rec].IsSHINSEIJI());
				//     加算                   窓率Ａ
				KASAN(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_SATUEI_SINSEI, R4SHA5NYU(
					点数 * 窓率Ａ
				));
				//判定レコードを元のレコードに復帰させる
				if (HO_FLAG()) { rec = REC(); }

			HOKEN_ELSE_IF(hoken[rec].NENREI() < 年齢Ｂ);
				//加算                   窓率Ｃ
				KASAN(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_SATUEI_NYUYOU, R4SHA5NYU(
					点数 * 窓率Ｃ
				));
				//判定レコードを元のレコードに復帰させる
				if (HO_FLAG()) { rec = REC(); }

			// Example from H2804_START_DATE: with 点数 1200 and a record that is not IsSHINSEIJI,
			// age 4 fails 4 < 3 and passes 4 < 6. R4SHA5NYU then receives 1200 × 0.3 = 360.
			HOKEN_ELSE_IF(hoken[rec].NENREI() < 年齢Ｃ);
				//加算                   窓率Ｂ
				KASAN(SBLBase.HokenDefined.CM_KASAN, SBLBase.HokenDefined.CM_SATUEI_YOUJI, R4SHA5NYU(
					点数 * 窓率Ｂ
				));
				//判定レコードを元のレコードに復帰させる
				if (HO_FLAG()) { rec = REC(); }

			HOKEN_END_IF();

			//負担金          法別番号
			SET_PRITY_LC_INSHOHU((new uint[]{ logic, 0 }), 4);

			}

	}
}
