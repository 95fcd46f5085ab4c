namespace SBLogic
{
    using SBLBase;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ロジック関数(SBL4965)
    /// </summary>
    /// <remarks>
    /// *VERSION = 201404110921
    /// ロジック関数(SBL4965)
    /// ロジック0-4965 栄養治療実施料の排他処理
    /// </remarks>
    [Guid("ac62d7e4-de3b-44a5-9017-22d83f06bb4b")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4965HP : SBLBaseHP, ISBLogicHP
    {
        #region インスタンス変数

        /// <summary>
        /// 自分自身が担当するロジック
        /// </summary>
        string[] MyLogic = { "0-4965" };

        /// <summary>
        /// ロジック0-4965が先読み必要とするデータ
        /// </summary>
        string[] MyReadPast = {"4965,入,0,1,4965,0,0,0,1",};
                               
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
        /// ロジック関数(SBL4965)のインスタンスで持っているロジック番号を取得
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // Single logic number "0-4965", with its own history pre-read per hospital day ("入")
            // for the daily check.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 使用するデータを取得
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // The trailing comma leaves the array with exactly one entry.
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// この関数のロジックがサポートしている開始日を取得
        /// 通常はコンストラクタかInitで設定しておきます
        /// </summary>
        /// <returns></returns>
        public override long STARTDATE()
        {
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
            // Base CalcHP stores the handle, record and logic, then calls CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// ロジック関数(SBL4965)の実処理関数
        /// </summary>
        protected override void CalcHP_Core()
        {
            // 栄養治療実施料の排他処理 0-4965

            SANTEI_CK(HokenDefined.R_NYUINBI, 1, new uint [] { logic, 0 }, hoken[rec].MASTER_TEN());
        }
        #endregion CalcHP()
        #endregion SBLogicIF関数


        #endregion ロジックで使用する関数
    }
}
