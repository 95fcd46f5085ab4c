using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SBLogic
{
	using SBLBase;
	using SailBoatLib;

    //---------- ロジック本体 ------------------------------//
    // L4122 【医学管理等】（点数表）精神病棟入院基本料等が算定されている場合は算定不可
	[Guid("422e4913-d418-453c-ba87-c37ce1d69a7e")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
    public class SBL4122HP : SBLBaseHP, ISBLogicHP
    {
        // ロジック保持領域 ///////
        private string[] MyLogic = { "0-4122" };
        // 過去レセプト要求 //////
        private string[] MyReadPast = {
            "4122,月,1,1,2201,0,0,0,1", //精神病棟入院基本料
            "4122,月,1,1,4592,0,0,0,1" //認知症治療病棟入院基本料
        };
        // SB処理パターン////////
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        ///<summary>
        /// コンストラクタ
        /// </summary>
        public SBL4122HP() : base()
        {
        }

        ///<summary>
        /// このレセプト電算処理システムの全てのロジック名を配列で返す
        /// Rece_cd==="0101"のロジック一覧
        ///</summary>
        public override UInt32[] GetLogicsHP()
        {
            // Returns the single logic number parsed from MyLogic.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去レセプト要求
        /// </summary>
        public override string[] ReadPast()
        {
            // Requests monthly past-claim reads for items 2201 and 4592, so CK_INAI can see these
            // basic fees when they were billed on other claims.
            return MyReadPast;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="pVTgID">システムへ返すスレッドID</param>
        /// <param name="smpDB_HANDLE">使用するデータベースハンドル</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// ロジック発効年月日。西暦年月日とする
        /// sDateは変換後の日付
        /// </summary>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// ロジック廃止年月日。西暦年月日とする
        /// </summary>
        /// <returns></returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// SB作動モード。初期値は1(=SBPHASE_MASTER)
        /// SB作動モードを変更する場合は、
        /// 必ず返却値を設定すること（AbstractSBLogicからのオーバーライド）
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// レセプト電算処理システムから保険判定処理を呼ばれた際に
        /// 実行するロジック
        /// CalcHP_Core()を独自ロジックに書き換え可能
        /// </summary>
        ///<param name="AlgoHandle">[IN]ホスト点数計算アルゴリズムハンド</param>
		///<param name="AlgoRec">[IN]ホスト点数計算レコード番号</param>
		///<param name="Algologic">[IN]ロジックパターン</param>
		///<param name="Algo_Hoken_if_buf">[IN]保険IF格納用バッファ番号</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec,
            int Algologic, int Algo_Hoken_if_buf)
        {
            // CalcHP_Core()を独自ロジックに書き換える
            base.CalcHP(
                AlgoHandle,
                AlgoRec,
                Algologic,
                Algo_Hoken_if_buf);
        }

        /// <summary>
        /// コアロジック
        /// </summary>
        protected override void CalcHP_Core()
        {
//更新情報
//H30.6.1　新規作成
            HOKEN_IF(CK_INAI(HokenDefined.R_1MONTH_CAL, HokenDefined.TAIIN_RAIIN_NO)); // 精神病棟入院基本料等が算定されている場合は算定不可
                // Any hit within the calendar month makes this fee invalid; there is no partial
                // allowance.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU); // 対象外
            HOKEN_END_IF();
        }
    }

}
