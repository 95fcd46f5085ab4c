/*
 * Handles two logics, 0-4330 and 0-4331, with the same code, and each has its own read-ahead
 * entry. CalcHP_Core passes the current logic to the base SANTEI_CK_REIGAI, along with the
 * R_CAL_1W range, a count of 3 and a second list naming 5870. The remaining members return fixed
 * settings or defer to SBLBaseHP.
 */
namespace SBLogic
{
    using SBLBase;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ロジック関数(SBL4330)
    /// </summary>
    /// <remarks>
    /// *VERSION = 201211220900
    /// ロジック関数(SBL4330)
    /// ロジック0-4330 精神科デイ・ケアの排他処理
    /// </remarks>
    [Guid("3ceaf363-58fc-494a-a2eb-b9d6938b9954")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4330HP : SBLBaseHP, ISBLogicHP
    {
        #region インスタンス変数

        /// <summary>
        /// 自分自身が担当するロジック
        /// </summary>
        string[] MyLogic = { "0-4330", "0-4331", };

        /// <summary>
        /// ロジック0-4330が先読み必要とするデータ
        /// </summary>
        string[] MyReadPast = { "4330,週,0,1,4330,0,0,0,1", "4331,週,0,1,4331,0,0,0,1",
                                };

        /// <summary>
        /// 自分自身が知っているSBPhase
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #endregion インスタンス変数

        #region コンストラクタ

        #endregion コンストラクタ

        #region ロジックで使用する関数

        #region SBLogicIF関数

        /// <summary>
        /// ロジック関数(SBL4330)のインスタンスで持っているロジック番号を取得
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // Both strings are parsed, so a single instance is registered for two logic numbers.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 使用するデータを取得
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // One entry per logic, in the same order as MyLogic, and both share the same layout
            // with 週 in the second field.
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            // No setup of its own; Init is left to SBLBaseHP.
            base.Init(oVT);
        }

        /// <summary>
        /// この関数のロジックがサポートしている開始日を取得
        /// 通常はコンストラクタかInitで設定しておきます
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
            // This class sets no dates, so the range comes from SBLBaseHP.
            return base.STARTDATE();
        }

        /// <summary>
        /// この関数のロジックがサポートしている終了日を取得
        /// 通常はコンストラクタかInitで設定しておきます
        /// </summary>
        /// <returns>終了日</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// この関数のロジックがサポートしているSBPhasesを返します
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            // Fixed at SBPHASE_DEFAULT for both logic numbers.
            return MySBPhase;
        }

        #region CalcHP()

        /// <summary>
        /// 計算依頼の関数呼び出しをサポート
        /// この関数がCOMからよび出されたらCalcHP_Core()を呼ぶ
        /// </summary>
        /// <param name="AlgoHandle">計算処理のコンテキスト</param>
        /// <param name="AlgoRec">計算ロジックの記録番号</param>
        /// <param name="Algologic">計算ロジックロジック番号</param>
        /// <param name="Algo_Hoken_if_buf">外部システム参照バッファ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // The shared check in CalcHP_Core passes logic rather than a fixed number, so one body
            // serves both 4330 and 4331. The 5870 list and the count of 3 are the same for each.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// ロジック関数(SBL4330)の実処理関数
        /// </summary>
        protected override void CalcHP_Core()
        {
            // 精神科デイ・ケアの排他処理 0-4330

            SANTEI_CK_REIGAI(HokenDefined.R_CAL_1W, 3, new uint[] { logic, 0 }, new uint[] { 5870u, 0 }, 0);
        }
        #endregion CalcHP()
        #endregion SBLogicIF関数


        #endregion ロジックで使用する関数
    }
}
