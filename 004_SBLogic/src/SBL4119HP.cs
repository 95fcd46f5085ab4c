/*
 * Checks billing logic 4119 for the current record. The fields hold the logic number, one
 * past-record read entry with a monthly (月) period, and the default SB phase, which GetLogicsHP,
 * ReadPast and SBPhase return. CalcHP hands its four handle values to the base class. CalcHP_Core
 * picks a calculation class and point value from the calculation date. From 2002-10-01 on, it
 * marks the record invalid; before that, it runs the count check only when item 6086 is found and
 * the patient is not inpatient.
 */
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBLogic インターフェイスのサンプルクラスです
	/// </summary>
	/// <remarks>
	/// 新規にロジックプロジェクトを作成する場合は、メニュー「プロジェクト」「新しい項目の追加」に
	/// 「インストールクラス（SBLogic）」ウィザードが追加されていますので、ご利用ください。
	/// 別のロジックファイルを参考にしたい場合も、同様にして見てください。
	/// </remarks>
	[System.Runtime.InteropServices.GuidAttribute("2b30b80b-ef15-40f1-9885-e81408cca6f7")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]

	public class SBL4119HP : SBLBaseHP, ISBLogicHP
	{
		//ロジック番号
		//１請求のロジック番号
		private string[] MyLogic = new string[] {"0-4119"};
		//読込だけ必要な過去のレプロ情報を記入
		private	string[] MyReadPast = new string[]{"4119,月,0,1,4119,0,0,0,1"};
		//保険者単位の判断をするか？保険者単位の判断するときはDEFAULTを返す
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SBL4119HP()
		{
		}

		/// <summary>
		/// ロジック番号の配列を返します
		/// </summary>
		/// <returns>ロジック番号の配列</returns>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 読込だけ必要な過去のレプロ情報の配列を返します
		/// </summary>
		/// <returns>過去のレプロ情報の配列</returns>
		public override string[] ReadPast()
		{
			return MyReadPast;	
		}

		/// <summary>
		/// SBLogic側が持つ変数を初期化します
		/// </summary>
		/// <param name="oVT">呼び出し元が持つ変数の配列</param>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// 仮に入院日を受取インターフェイスをおきます。
		/// </summary>
		/// <returns>入院日</returns>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// 仮に退院日を受取インターフェイスをおきます。
		/// </summary>
		/// <returns>退院日</returns>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// ロジックを記述するメソッドをよび出します
		/// </summary>
		/// <param name="AlgoHandle">LogicAlgoObjLoaderからのハンドル</param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// ここに、ロジックを記述します
		/// </summary>
		protected override void CalcHP_Core()
		{
			int nSanteiKubun = 0;	//算定条件
			int nTen = 0;			//点数

			//ここから書いてください

			//計算日が平成８年改定から平成９年改定までの期間内の場合
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H8_START_DATE, H9_START_DATE));
			// HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF are plain method calls, so C# runs every
			// statement between them; each HOKEN_IF must be closed by its own HOKEN_END_IF, in
			// nested order.
			SET_NUM(ref nSanteiKubun , 1);
			SET_NUM(ref nTen , hoken[rec].MASTER_TEN());
			//それ以外の場合
			HOKEN_ELSE();
			SET_NUM(ref nSanteiKubun , 2);
			SET_NUM(ref nTen , 0);
			HOKEN_END_IF();

			//計算日が2002年10月1日以降の場合は無効
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20021001, (long)KEISAN_END_DATE));
			SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
			HOKEN_ELSE();

			//関連項目が算定されていて、入院でない場合
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6086, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) == true &&
				hoken[rec].IS_NYUIN() == false);
			// Receives the class and points chosen by the first date check, for example class 1
			// with the master points inside the H8–H9 window, otherwise class 2 with zero points.
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, nSanteiKubun, logic, nTen);
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
			HOKEN_END_IF();
			// Closes the outer 2002-10-01 check; the inner 6086 check is closed just before it.
			HOKEN_END_IF();
		}
	}
}
