/*
 * Claims the remote collaboration fee of logic 5509 when three conditions all hold. The
 * calculation date must lie from H2604_START_DATE onward. Logic 0x1822 must exist within the same
 * visit. Logic 1509 or 1510 must be found paired with 0x413e. The logic found decides the key
 * passed to SETDENCD_LOC. CalcHP hands its handles to the base class, and CalcHP_Core holds the
 * rule.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// HP 遠隔連携診療料
    /// </summary>
    [Guid("AF73971C-FAD2-4000-A73F-1BDCD03FCF0F")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL5509HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP returns ParseMyLogic's reading of this name.
        /// </summary>
        string[] MyLogic = new string[] { "0-5509" };			// 自論理式名
        /// <summary>
        /// Empty, so ReadPast returns no rows.
        /// </summary>
        string[] MyReadPast = new string[] { };			// TRC API CALL PATH 設定
        short MySBPhase = SBPHASE_DEFAULT;			// SB FSPhase 番号

        public SBL5509HP()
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
            // A keyValue of 0 means neither 1509 nor 1510 was found, and it blocks the claim.
            int keyValue = 0;
            int ret = 0;
            // 1509 is checked first, and the loop stops at the first hit. If both exist, the key
            // is 1.
            for (uint mLogic = 1509; mLogic <= 1510; mLogic++)
            {
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC_4B(rec, new LogicPair(mLogic, 0x413e), 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    // 1509 gives 1, and 1510 gives 2.
                    keyValue = (int)mLogic - 1508;
                    break;
                }
            }

            // This checks logic 0x1822 within the same visit (R_1RAIIN).
            ret = CHECK_LC(R_1RAIIN, 0x1822);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2604_START_DATE, KEISAN_END_DATE) && HOKEN_EXIST(ret) && keyValue > 0);
            // The claim uses the master points of rec with a count of 1.
            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
            // The key from the loop selects the code recorded on rec after the claim.
            SETDENCD_LOC(rec, keyValue);
            HOKEN_END_IF();

        }
    }
}
