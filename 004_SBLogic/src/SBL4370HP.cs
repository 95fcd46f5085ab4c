/*
 * Registers codes 0-4370, 0-4371 and 0-4377, reads no past records, and passes initialization,
 * dates and CalcHP to SBLBaseHP. CalcHP_Core searches the current record with SBL_SEARCH_1_BY_LC
 * and marks the logic as HO_MUKOU when the HOKEN_NOT_EXIST test on that result holds; it computes
 * nothing else.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;
using System.Windows.Forms;

namespace SBLogic
{
    /// <summary>
    /// 4370CBR 心臓リハビリテーション

    /// </summary>
    [Guid("ab277fb2-6080-45e1-92cc-886f437ad25d")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4370HP : SBLBaseHP, ISBLogicHP
    {
        // 対象の検査コードが変わったら要修正
        private string[] MyLogic = {"0-4370", "0-4371", "0-4377" };
        // 過去遡り検査コードが変わったら要修正
        private string[] MyReadPast = {};
        /// <summary>
        /// Returned as-is by SBPhase, so this logic runs in the default phase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL4370HP() { }

        #region ISBLogicHP メンバ
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int ret_val = 0;

            #region 包括チェック
            // Searches record rec for 6112, with 6 as the next argument and zeros in the rest. The
            // return value is read only by HOKEN_NOT_EXIST.
            ret_val = SBL_SEARCH_1_BY_LC(rec, 6112, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_NOT_EXIST(ret_val));
                // Sets the result state for logic on record rec to HO_MUKOU.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            #endregion
        }

        #endregion
    }
}
