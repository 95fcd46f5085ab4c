/*
 * Computes the KASAN amount the same way as SBL4270HP. It differs in its base class,
 * SBLBase.SBLBaseHP_JALTAZO201804, and in also subtracting the id_sum of records found for codes
 * 1046 and 1047. Date-keyed SET_NUM chains fix the rates and age limits, and four searches reduce
 * 点数. An IsSHINSEIJI/NENREI chain then picks the rate that scales 点数 before R4SHA5NYU and KASAN.
 * SET_PRITY_LC_INSHOHU with 4 ends the method.
 */
namespace SBLogic {
	/// <summary>
	/// SBL4270HP_JALTAZO201804 の概要の説明です。
	/// </summary>
	public class SBL4270HP_JALTAZO201804 : SBLBase.SBLBaseHP_JALTAZO201804, SBLBase.ISBLogicHP {
		private string[] MyLogic = {"0-4270"};
		private string[] MyReadPast = {};
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		public SBL4270HP_JALTAZO201804() {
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
				// The rates 0.8, 0.5 and 0.3 apply from H2804_START_DATE. Earlier dates set only
				// 窓率Ａ and 窓率Ｃ, so 窓率Ｂ stays 0.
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
			 
			// The age limits switch at H9_START_DATE, not H8_START_DATE. Before H2804_START_DATE,
			// 年齢Ｃ remains 0, so the NENREI() < 年齢Ｃ test holds only for a negative age.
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
				SUB(ref 点数, (int)hoken[レセプトのＩＤ].id_sum);
			HOKEN_END_IF();
			レセプトのＩＤ = SBL_SEARCH_1_BY_CODE( rec,97,1034, -1,6,0,0,0,0,0,0,0,0,0);
			HOKEN_IF(HOKEN_EXIST(レセプトのＩＤ));
				SUB(ref 点数, (int)hoken[レセプトのＩＤ].id_sum);
			HOKEN_END_IF();
			レセプトのＩＤ = SBL_SEARCH_1_BY_CODE( rec,97,1046, -1,6,0,0,0,0,0,0,0,0,0);
			HOKEN_IF(HOKEN_EXIST(レセプトのＩＤ));
				SUB(ref 点数, (int)hoken[レセプトのＩＤ].id_sum);
			HOKEN_END_IF();
			レセプトのＩＤ = SBL_SEARCH_1_BY_CODE( rec,97,1047, -1,6,0,0,0,0,0,0,0,0,0);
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
