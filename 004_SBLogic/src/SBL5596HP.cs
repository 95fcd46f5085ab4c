/*
 * Handles logic 5596. It adds points only when a record for code 14460 is found from rec and
 * otherwise sets HO_MUKOU. The amount is the record's MASTER_TEN multiplied by VOLUME after VOLUME
 * is cast to int. No past-read descriptors are requested, and all other members defer to
 * SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    ///     栄養ケア実施加算
    ///  ＨＰチェックロジック
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("28DB6E82-4AC4-4be6-9D48-AE493ED98A98")]
    public class SBL5596HP : SBLBaseHP, ISBLogicHP
    {

        private string[] MyLogic = { "0-5596" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region サンプルロジック
        public SBL5596HP()
        {
        }
        #endregion

        #region ISBLogic 実装



        /// <summary>
        /// ロジック情報取得
        /// テーブル上で登録されているロジックに変更があった場合には
        /// 変更後でないと実行できないため登録してください。
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT">VT型の配列</param>
        public override void Init(Object[] oVT)
        {
            //外部変数の初期化
            base.Init(oVT);
        }


        public override long STARTDATE()
        {
            return base.STARTDATE();
        }


        public override long ENDDATE()
        {
            return base.ENDDATE();
        }


        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// マスタ点数計算
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        #endregion

        #region マスタ点数計算本体
        /// <summary>
        /// マスタ点数計算本体
        /// </summary>
        protected override void CalcHP_Core()
        {
            //各変数の初期化()
            int iMyStatus = 0;

            //チェック判定

            //必要書類が揃っていた場合の処理

            iMyStatus = SBL_SEARCH_1_BY_LC(rec, 14460, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // The 14460 record serves only as an existence test; the points and the quantity both
            // come from rec.
            HOKEN_IF(HOKEN_EXIST(iMyStatus));
            {
                // VOLUME is cast to int before multiplying, so any fractional part is dropped. For
                // example, MASTER_TEN 50 with VOLUME 2.5 gives 50 * 2 = 100.
                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN() *(int) hoken[rec].VOLUME(), 1);
            }
            HOKEN_ELSE();
            {
                // Without a 14460 record, nothing is added and the logic is marked HO_MUKOU for
                // this record.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }
        #endregion


    }
}
