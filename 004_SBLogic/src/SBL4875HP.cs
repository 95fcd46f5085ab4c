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
	/// <example>
	/// 	<code>
	/// 		//例として、過誤クラスを指定しています。
	/// 		CSBLBase SBLBaseobj = new CSBLogic_Kago_Local_Ika_Sonota();
	/// 	</code>
	/// </example>
	/// <seealso>
	/// </seealso>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("0d414087-8966-4a0f-83ed-6fb0c00d14b8")]
	[System.Runtime.InteropServices.AutomationProxy(false)]

	public class SBL4875HP : SBLBaseHP, ISBLogicHP
	{
		//ロジック番号
		//１請求のロジック番号
		private string[] MyLogic = new string[] {"0-4875"};
		//読込だけ必要な過去のレプロ情報を記入
		//形式：「中項目コード,項目印字しない=日,読込のみ=1,印字項目コード,印字しないとき：0-通常印字，1-全て値を詰める2-最初だけ値を詰める,先頭レコードの印字様式，－印刷履歴文字間（入院、入院外区別），ー何使うか分からない」
		private	string[] MyReadPast = new string[]{"4875,月,0,1,4875,0,0,0,1"};
		//保険者単位の判断をするか？保険者単位の判断するときはDEFAULTを返す
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SBL4875HP()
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
			//ここから書いてください
			SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic,hoken[rec].MASTER_TEN());
		}
	}
}
