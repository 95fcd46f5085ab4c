/*
 * Handles logic 1574. It starts from the record's master points and raises them by a factor of 1.2
 * when SBL_COUNT_SUM_LC counts at least two entries across a fixed list of codes. The resulting
 * amount is passed to SBL_SANTEI_CK. No past-read descriptors are requested, and the other members
 * defer to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 糖尿病透析予防指導管理料
    /// ＨＰチェックロジック
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("ba64a380-6437-4724-8930-429217c8c0d7")]
    public class SBL1574HP : SBLBaseHP, ISBLogicHP
    {

        private string[] MyLogic = { "0-1574" };
        private string[] MyReadPast = new string[] {  };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region サンプルロジック
        public SBL1574HP()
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
            int iMasterTen = 0;
            float iSumTen = 0;

            // The amount starts at the record's own master points and is only ever raised by the
            // check below.
            iMasterTen = hoken[rec].MASTER_TEN();

            // Four codes followed by 0 are counted together in a single SBL_COUNT_SUM_LC call.
            uint[] WK_LC1 = { 5993 , 5995 , 5996 , 5997, 0};
            SBL_COUNT_SUM_LC(rec, WK_LC1, 2, 6, 0, 0, 0, 0, 0, out iMyStatus, out iSumTen);
            // Threshold of two: a count of 2 or more makes iMasterTen 1.2 times itself, so 200
            // becomes 240. A count of 0 or 1 keeps MASTER_TEN unchanged.
            HOKEN_IF(iMyStatus >= 2);
            {
                SET_NUM(ref iMasterTen, iMasterTen * 1.2);
            }
            HOKEN_END_IF();

			// 月イチでは無いのでチェックは要らないだろう・・・
			SBL_SANTEI_CK(rec, 4, 0 , 0 , 0, 0, 1, logic, iMasterTen);
        }
        #endregion
    }
}
