/*
 * Records the current item at its master points first. Then, when item 14215 is present together
 * with 6233 or 6234, it adds a second entry whose code and points depend on which of the two was
 * found. The code and points pass from the search block to the entry block in b and saitenten, and
 * b left at -1 means there is nothing to add. As in the other checks here, the braces are plain
 * scopes and the HOKEN_IF calls carry the branching.
 */
namespace SBLogic
{
    using SBLBase;
    using SailBoatLib;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 詳細な研修・集中治療加算の排他チェックロジック
    /// </summary>
    [Guid("c95f10b9-15bb-4419-b7e1-4951a0bdcc12")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1224HP : SBLBaseHP, ISBLogicHP
    {
        #region インスタンス変数

        /// <summary>
        /// 自分自身が担当するロジック
        /// </summary>
        string[] MyLogic = { "0-1224" };

        /// <summary>
        /// ロジック0-1224が先読み必要とするデータ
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
        /// ロジック関数(SBL1224)のインスタンスで持っているロジック番号を取得
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic converts the single "0-1224" entry into the uint form returned.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 使用するデータを取得
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // The array is empty, so this check reads no earlier data.
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            // No setup of its own; Init comes entirely from SBLBaseHP.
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
            // Fixed at SBPHASE_DEFAULT.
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
        /// ロジック関数(SBL1224)の実処理関数
        /// </summary>
        protected override void CalcHP_Core()
        {
            //算定を可能にする。
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

            // -1 is the "nothing found" value tested at the end. It stays -1 when 14215 is
            // missing, or when neither 6233 nor 6234 is present.
            int b = -1;                                                 //背番号格納用
            int saitenten = 0;                                          //点数格納用

            // All three searches start from rec and pass the same argument 8, so 14215, 6233 and
            // 6234 are looked up the same way.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14215u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
            {
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6233u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                {
                    SET_NUM(ref b, 1018);
                    SET_NUM(ref saitenten, 200);
                }
                // 6233 is tested first, so when both are present the pair 1018 and 200 is used and
                // 6234 plays no part. Example: with only 6234 present, b becomes 1019 and
                // saitenten becomes 70.
                HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6234u, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                {
                    SET_NUM(ref b, 1019);
                    SET_NUM(ref saitenten, 70);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // The entry goes under R_CAL_1M with kind YUKETUMAX and code b, named through HC07.
            // Its point value comes from GETTEN_CODE, which receives saitenten as its last
            // argument, and the result is passed as a double.
            HOKEN_IF(!(b == -1));
            {
                //点数をつける
                QUERYMAKE2(HokenDefined.R_CAL_1M, HokenDefined.YUKETUMAX, b, ((IMCINF07)HokenDefined.HC07).GetKUName((short)HokenDefined.YUKETUMAX, b), (double)(GETTEN_CODE(HokenDefined.YUKETUMAX, b, 0, saitenten)));
            }
            HOKEN_END_IF();
        }
        #endregion CalcHP()
        #endregion SBLogicIF関数


        #endregion ロジックで使用する関数
    }
}
