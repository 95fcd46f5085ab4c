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
	[System.Runtime.InteropServices.GuidAttribute("3AACD59B-F94B-43c5-9C71-37C808379C2C")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]

	public class SBL5592HP : SBLBaseHP, ISBLogicHP
	{
		//ロジック番号
		//１請求のロジック番号
		private string[] MyLogic = new string[] {"0-5592"};
		//読込だけ必要な過去のレプロ情報を記入
		//形式：「中項目コード,項目印字しない=日,読込のみ=1,印字項目コード,印字しないとき：0-通常印字，1-全て値を詰める2-最初だけ値を詰める,先頭レコードの印字様式，－印刷履歴文字間（入院、入院外区別），ー何使うか分からない」
		private	string[] MyReadPast = new string[]{"5592,月,0,1,5592,0,0,0,1"};
		//保険者単位の判断をするか？保険者単位の判断するときはDEFAULTを返す
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SBL5592HP()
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
 			int		koukikobetsu_rec = 0;	//高齢者個別指導診療の算定レコード
			int		kihon_rec = 0;			//基本料の算定レコード
			//ここから書いてください

			//基本料（包括を含む）の算定レコードを検索
			kihon_rec = SBL_SEARCH_1_BY_LC(rec, 4139, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			//同一患者の数値集　週１～５回で算定レコードを検索
			koukikobetsu_rec = SBL_SEARCH_1_BY_CODE(rec, ID_SUUJI_SHUSHOKU,  -1, -1, 6     , 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0 );

			
			//基本料が算定され、患者年齢が２０歳以上で、
			//高齢者個別指導診療が算定されていないか、実施月の周月で算定しているとき
			HOKEN_IF( HOKEN_EXIST(kihon_rec) == true &&
				hoken[rec].NENREI() >= 20 &&
				(HOKEN_EXIST(koukikobetsu_rec) == false ||
				CHECK_KIKANNAI( R_CAL_6M, koukikobetsu_rec) != 0) );

				//高齢者月１回個別指導ロジックの状態は有効となる
				SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1 , logic,
					hoken[rec].MASTER_TEN() );

			//それ以外
			HOKEN_ELSE();

				//高齢者月１回個別指導ロジックの状態は無効となる
				SBL_JYOUTAI_KETUSTEI(rec , logic , HO_MUKOU );

			//上の条件分岐終わり
			HOKEN_END_IF();
		}
	}
}
