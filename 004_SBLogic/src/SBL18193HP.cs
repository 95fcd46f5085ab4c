using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// HP 外来精神療養病棟入院料
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18193HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-18193" };			// 自論理式名
        string[] MyReadPast = new string[] { };			// TRC API CALL PATH 設定
        short MySBPhase = SBPHASE_DEFAULT;			// SB FSPhase 番号

        public SBL18193HP()
        {
        }

        ///<summary>基本論理番号配列取得処理</summary>
        /// <returns>基本論理番号配列</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        ///<summary>ReadPast計算処理</summary>
        /// <returns>ReadPastコードの配列（件数　＝　行数）</returns>
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        ///<summary>計算共通引数の初期化</summary>
        /// <param name="oVT">各論理初期化型</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        ///<summary>計算の対象とする保険組合せの適用開始日取得関数</summary>
        /// <returns>適用開始日(YYYYMMDD)</returns>
        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }

        ///<summary>計算の対象とする保険組合せの適用終了日取得関数</summary>
        /// <returns>適用終了日(YYYYMMDD)</returns>
        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }

        ///<summary>SBL内部フェーズ番号取得処理</summary>
        /// <returns>SBL内部フェーズ番号</returns>
        public override short SBPhase()
        {
            return (MySBPhase);
        }

        /// <summary>計算処理</summary>
        /// <param name="AlgoHandle">計算データ全体のハンドル</param>
        /// <param name="AlgoRec">対象レセプトのハンドル</param>
        /// <param name="Algologic">自論理式のハンドル</param>
        /// <param name="Algo_Hoken_if_buf">算定ループ構文のスタック高(-1:非対象,0:if外を示す)</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            /**
             * HP_CalcHP前の入力項目
             *  変数名                  型                  説明
             *  -------------------        ---------           ------------------
             *  AlgoHandle              int                 計算データ全体のハンドル
             *  AlgoRec                 int                 対象レセプトのハンドル
             *  Algologic               int                 自論理式のハンドル
             *  Algo_Hoken_if_buf       int                 算定ループ構文のスタック高(-1:非対象,0:if外を示す)
             * 
             *  dummy                   VARIANT             引数のダミー引数
             *
             *  HP_CalcHP_Core関数内の入力項目
             *  変数名                  型                  説明
             *  -------------------        ---------           ------------------
             *  rec                     int                 対象レセプトのハンドル
             *  logic                   UInt32              自論理式
             *  master                  CSdbOocBar          マスター情報
             *  entry                   CSdbHoken           処理リスト情報
             */
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int kazan_fg = -1;
            int bi_rec;                    //病院コメント

            /* 外来精神療養病棟入院料算定時は、精神病床数に加算すること */
			bi_rec = rec;//add by 20180907
			// The search starts from a copy of rec, so the search itself cannot move rec.
			kazan_fg = SBL_SEARCH_1_BY_LC_ARRAY(bi_rec, new uint[2] { 1923, 0 }, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // Requires logic 1923 and a discharge day. Otherwise the item is marked not billable.
            HOKEN_IF(HOKEN_EXIST(kazan_fg) && hoken[rec].IS_TAIIN_DAY());

            // The same-day billing check is run with mode 4, using the master points.
            SBL_SANTEI_CK(rec, 4,0, 0, 0, 0, 1, logic, MASTER_TEN(rec));

            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
