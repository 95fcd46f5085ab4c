/*
 * Scores logic 0-1119 on the current record: COUNT_SATUEI_KAISU gives a count, and SBL_SANTEI
 * registers a value built from the record's MASTER_TEN that rises with that count up to a cap. The
 * other overrides report fixed settings or pass straight to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;

namespace SBLogic
{
    /// <summary>
    /// 3ヶ月以上安定中の減点
    /// </summary>
    [Guid("d24b4897-57a1-42e5-8c8b-e3cb09ece3f8") /*uuidgen.exe で GUID を生成可能*/]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1119HP : SBLBaseHP, ISBLogicHP
    {
        // 実施したロジック番号
        private string[] MyLogic = { "0-1119" };
        // Past引数を使用する親ロジックを登録
        private string[] MyReadPast = {  };
        // １か月イベントの実施ステージを登録
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL1119HP()
        {
        }

        /// <summary>
        /// ロジック番号取得
        /// </summary>
        /// <returns>ロジック番号</returns>
        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic receives the single MyLogic entry, 0-1119.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// Past 引数使用の親ロジック取得
        /// </summary>
        /// <returns>親ロジックの登録</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 計算範囲の開始日
        /// </summary>
        /// <returns>YYYYMMDD</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 計算範囲の終了日
        /// </summary>
        /// <returns>YYYYMMDD</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 実施ステージ取得
        /// </summary>
        /// <returns>実施ステージ</returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 計算
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 計算
        /// </summary>
        protected override void CalcHP_Core()
        {
            int cnt = 0;

            // 撮影回数取得
            cnt = COUNT_SATUEI_KAISU(rec);

            // HOKEN_IF and its partners are ordinary calls, so C# enters every braced block below.
            // The choice of branch rests with those calls, and HOKEN_END_IF must close the chain.
            // Counts 0 and 1 both score plain MASTER_TEN.
            HOKEN_IF(cnt == 0 || cnt == 1);
            {
                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            }
            HOKEN_ELSE_IF(cnt > 5);
            {
                // Above 5 the value is capped at three times MASTER_TEN, which is the same as a
                // count of 5: with MASTER_TEN 10, 10 + 40/2 = 30.
                SBL_SANTEI(rec, rec, logic, (hoken[rec].MASTER_TEN() + (hoken[rec].MASTER_TEN() * 4) / 2), 1);
            }
            HOKEN_ELSE();
            {
                // Counts 2 to 5 add half a MASTER_TEN for each count above one: with MASTER_TEN
                // 10, count 3 gives 10 + 20/2 = 20. If MASTER_TEN is an integer, the division
                // truncates, so MASTER_TEN 5 and count 2 give 5 + 5/2 = 7.
                SBL_SANTEI(rec, rec, logic, (hoken[rec].MASTER_TEN() + ((cnt - 1) * hoken[rec].MASTER_TEN()) / 2), 1);
            }
            HOKEN_END_IF();
        }
    }
}
