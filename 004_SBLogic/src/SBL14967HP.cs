/*
 * Compares the current record's body parts with every other record found for the same logic, and
 * marks the current one invalid when any of them shares a part. CalcHP_Core gets parts with
 * GetBui, gets candidate indices from SBL_SEARCH_BY_LC and compares pairs with SBL_IsSameBui. It
 * then either records the master points or sets the HO_MUKOU state. A record with no part keeps
 * its points whatever the comparison found. The eight read-ahead entries cover this logic and
 * seven related codes.
 */
namespace SBLogic
{
    using SBLBase;
    using SailBoatLib;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 同一部位の排他チェックロジック
    /// </summary>
    [Guid("47166901-8B8A-4924-B66D-AB25BD563FCC")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14967HP : SBLBaseHP, ISBLogicHP
    {
        #region インスタンス変数

        /// <summary>
        /// 自分自身が担当するロジック
        /// </summary>
        string[] MyLogic = { "0-14967" };

        /// <summary>
        /// ロジック0-14967が先読み必要とするデータ
        /// </summary>
        string[] MyReadPast = {
                                  "14967,生,0,1,14967,0,0,0,1",
                                  "14967,生,0,1,5992,0,0,0,1",
                                  "14967,生,0,1,5993,0,0,0,1",
                                  "14967,生,0,1,5994,0,0,0,1",
                                  "14967,生,0,1,5995,0,0,0,1",
                                  "14967,生,0,1,5996,0,0,0,1",
                                  "14967,生,0,1,5997,0,0,0,1",
                                  "14967,生,0,1,5781,0,0,0,1",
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
        /// ロジック関数(SBL14967)のインスタンスで持っているロジック番号を取得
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
            // Returned unchanged; the entries differ only in their fifth field, which holds 14967
            // or one of the related codes.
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
        /// ロジック関数(SBL14967)の実処理関数
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Receives the record indices found by the search below, and only the first kensu
            // slots are read.
            Array nextId = new int[5];
            int i;

            // The current record's parts are fetched once and compared against each candidate.
            Array bui1 = GetBui(rec);

            // Returns how many indices were placed into nextId. The loop skips rec in case it
            // appears among them.
            int kensu = SBL_SEARCH_BY_LC(rec, logic, 4, 0, 16, 0, 0, 0, 0, 0, 0, 0, ref nextId);

            // 排他チェック
            bool haitaflag = false;

            // The loop stops at the first record that shares a part, because further matches
            // cannot change the outcome. Example: with kensu 2 and nextId holding rec and 7, only
            // record 7 is compared.
            for (int K = 0; K < kensu; K++)
            {
                i = (int)nextId.GetValue(K);
                if (i != rec)
                {
                    // Each candidate's parts are fetched separately, so every record compared
                    // costs one GetBui call.
                    Array bui2 = GetBui(i);

                    if (SBL_IsSameBui(bui1, bui2))
                    {
                        haitaflag = true;
                        break;
                    }
                }
            }

            // 部位がない場合には点数をつける
            if ((int)bui1.GetValue(0) == 0)
            {
                // Slot 0 of bui1 being 0 is the no-part case. It is tested before haitaflag, so
                // such a record gets its master points whatever the flag holds.
                SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
            }
            else if (haitaflag) SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            else SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
        }
        #endregion CalcHP()
        #endregion SBLogicIF関数


        #endregion ロジックで使用する関数
    }
}
