/*
 * Decides whether a short treatment time makes the current item invalid. This applies only when
 * item 2648 is present, 5907 is absent, and either 5924 is absent near the 2648 item or both items
 * have the same shinryouka. The time limit changes at H2604_START_DATE: inside the range a time
 * under 0.5 fails, and outside it 0.5 or less fails. The only action taken is setting the HO_MUKOU
 * state.
 */
namespace SBLogic
{
    using SBLBase;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 診療情報提供料(Ⅱ)の排他チェック
    /// </summary>
    [Guid("9e7114e4-9280-4b31-b8cd-14988efd5235")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2649HP : SBLBaseHP, ISBLogicHP
    {
        #region インスタンス変数

        /// <summary>
        /// 自分自身が担当するロジック
        /// </summary>
        string[] MyLogic = { "0-2649" };

        /// <summary>
        /// ロジック0-2649が先読み必要とするデータ
        /// </summary>
        string[] MyReadPast = { };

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
        /// ロジック関数(SBL2649)のインスタンスで持っているロジック番号を取得
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 使用するデータを取得
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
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
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// ロジック関数(SBL2649)の実処理関数
        /// </summary>
        protected override void CalcHP_Core()
        {
            int nCal11 = 0;
            int nCal11_R = 0;
            int nCal30 = 0;


            // The 2648 search starts from rec and passes 5, unlike the 6 used by the other two
            // searches.
            nCal11 = SBL_SEARCH_1_BY_LC(rec, 2648u, 5, (int)0, (int)0, (int)0,
                              (int)0, (int)0, (int)0, (int)0, (int)0, (int)0);

            // This search starts from the 2648 result rather than from rec.
            nCal11_R = SBL_SEARCH_1_BY_LC(nCal11, 5924u, 6, 0, 0, 0,
                              0, 0, 0, 0, 0, 0);

            // Only this search passes 5 in its last two arguments.
            nCal30 = SBL_SEARCH_1_BY_LC(rec, 5907u, 6, (int)0, (int)0, (int)0,
                              (int)0, (int)0, (int)0, (int)0, (int)5, (int)5);

            // Computed once here and used in both halves of the time test below.
            bool BKeisanKanou = CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE);


            // C# evaluates these operands with short-circuiting before HOKEN_IF sees the result.
            // So hoken[nCal11].shinryouka is read only when both 2648 and 5924 were found.
            HOKEN_IF(HOKEN_EXIST(nCal11)
                       && (!HOKEN_EXIST(nCal11_R) || hoken[rec].shinryouka == hoken[nCal11].shinryouka)
                       && HOKEN_NOT_EXIST(nCal30));
            {
                // 処置時間が短い場合は算定できない
                HOKEN_IF((BKeisanKanou && hoken[rec].SHOCHI_JIKAN() < 0.5)
                          || (!BKeisanKanou && hoken[rec].SHOCHI_JIKAN() <= 0.5));
                {
                    // Example: a time of exactly 0.5 is invalid outside the H2604_START_DATE range
                    // but passes inside it, while 0.4 is invalid in both cases.
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
        }
        #endregion CalcHP()
        #endregion SBLogicIF関数


        #endregion ロジックで使用する関数
    }
}
