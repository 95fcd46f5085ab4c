using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 初回算定日可能薬剤物判定_2
    /// </summary>
    [Guid("a36c7a28-6077-448d-860d-da783f5bc444")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1031HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
        private string[] MyLogic = { "0-1031" };
        /// <summary>
        /// A single past-month read spec; unlike 1042 and 1052 its third and fourth fields are 0
        /// and 1, and its fifth field repeats the logic number 1031.
        /// </summary>
        private string[] MyReadPast = { "1031,月,0,1,1031,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// コンストラクタ
		/// 何も書かないでください
		/// </summary>
		public SBL1031HP()
		{
        }
		#region		初期化処理
		/// <summary>
		/// 使用ロジック取得用
		/// [フローワーカー初期化用 : 当プロシージャは フローワーカー組み込み時の初期化用途です。
		/// 　　　　　　　　　　　　　ロジック仕様書は変更しないでください。]
		/// </summary>
		/// <returns>
		/// 使用ロジック番号の配列
		/// </returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去データ読込用
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
		/// <summary>
		/// 初期化処理
		/// [フローワーカー初期化用 : 当プロシージャは フローワーカー組み込み時の初期化用途です。
		/// 　　　　　　　　　　　　　ロジック仕様書は変更しないでください。]
		/// </summary>
		public override void Init(object[] oVT)
		{
            base.Init(oVT);
            return;
        }
		/// <summary>
		/// 開始診療年月取得用
		/// [フローワーカー初期化用 : 当プロシージャは フローワーカー組み込み時の初期化用途です。
		/// 　　　　　　　　　　　　　ロジック仕様書は変更しないでください。]
		/// </summary>
		/// <returns>
		/// 開始診療年月(形式：YYYYMMDD)
		/// </returns>
		public override long STARTDATE()
		{
            return base.STARTDATE();
        }
		/// <summary>
		/// 終了診療年月取得用
		/// [フローワーカー初期化用 : 当プロシージャは フローワーカー組み込み時の初期化用途です。
		/// 　　　　　　　　　　　　　ロジック仕様書は変更しないでください。]
		/// </summary>
		/// <returns></returns>
		public override long ENDDATE()
		{
            return base.ENDDATE();
        }
		/// <summary>
		/// ロジック仕様書を見て、キャンペーン作成画面用の
		/// SB-Phase値を返却する必要がある場合は、ここに記述します。
		/// 
		/// 【フローワーカー割り当て用途】
		/// SBフェイズの割り当て
		/// 
		/// 【フローワーカー初期化用】
		/// キャンペーン作成画面のロジックレスポンスの
		/// SBフェイズを取得する為にコールされます。
		/// </summary>
		/// <returns>SBフェイズ(キャンペーン作成画面表示用)</returns>
		public override short SBPhase()
		{
			return MySBPhase;
		}
		#endregion
		#region		計算処理
		/// <summary>
		/// 計算処理用
		/// [フローワーカー計算用 : 当プロシージャは フローワーカー計算時の計算処理です]
		/// </summary>
		/// <param name="AlgoHandle">ハンドル</param>
		/// <param name="AlgoRec">レコード数</param>
		/// <param name="Algologic">ロジック番号</param>
        /// <param name="Algo_Hoken_if_buf">保険条件テーブル</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // The base class stores the handle, record count, logic and condition buffer before it
            // calls CalcHP_Core, so that setup must happen first.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
            return;
        }
		/// <summary>
		/// 計算処理本体
		/// </summary>
		protected override void CalcHP_Core()
		{
            // Checks this record's billing code with fixed arguments 2, 0, 80, 0, 96, 1. It also
            // passes the record's SHOCHI_ID3, SHOCHI_NCODE and MASTER_TEN values. Unlike 1042 and
            // 1052, it has no date-range or outpatient check around it, so every record gets this
            // check.
            SBL_SANTEI_CODE_CK(
                rec,
                /**/ 2           /**/ ,
                /**/ 0           /**/ ,
                /**/ 80          /**/ ,
                /**/ 0           /**/ ,
                /**/ 96          /**/ ,
                /**/ 1           /**/ ,
                /**/ logic       /**/ ,//ロジック
                /**/ hoken[rec].SHOCHI_ID3()         /**/ ,
                /**/ hoken[rec].SHOCHI_NCODE()       /**/ ,
                /**/ hoken[rec].MASTER_TEN()                /**/ );
            return;
		}
		#endregion
	}
}
