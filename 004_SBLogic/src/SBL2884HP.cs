/*
 * Registers the codes 0-2884 and 0-2885 through ParseMyLogic, asks for no past records, and passes
 * initialization, date limits and CalcHP straight to SBLBaseHP. CalcHP_Core makes one
 * SBL_MUKOU_KO_LC call on the current record, spanning oya_logic to oya_logic + 1, and Hoken7Mode
 * picks which of two argument sets it uses.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using System.Windows.Forms;
namespace SBLogic
{
    /// <summary>
    /// 2884 入院初回指導料
    /// </summary>
    [Guid("9bb16e62-bdba-40ea-89c3-19578cfc2f0e")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2884HP : SBLBaseHP, ISBLogicHP
    {
        // 対象の検査コードが変わったら要修正
        private string[] MyLogic = { "0-2884", "0-2885"};
        // 過去遡り検査コードが変わったら要修正
        private string[] MyReadPast = {};
        /// <summary>
        /// Returned unchanged by SBPhase, so this logic stays in the default phase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL2884HP() { }

        #region ISBLogicHP メンバー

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
            // 「歯科領域を含む五領域縦断的な全人的リハビリテーション ２８８４ 入院初回指導料 [算定回数]2回」の導入対応
            if (HokenDefined.Hoken7Mode)
            {
                // Differs from the call below only in its sixth argument, 208 instead of 80; the
                // return keeps the default call from also running.
                SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 208, 0, 96, (HokenDefined.R_SAME_BYOUIN|HokenDefined.R_HOKEN_MUSHI));
                return;
            }
            // Taken whenever Hoken7Mode is off; the flag argument joins R_SAME_BYOUIN and
            // R_HOKEN_MUSHI by bitwise OR.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, (HokenDefined.R_SAME_BYOUIN|HokenDefined.R_HOKEN_MUSHI));
        }

        #endregion
    }
}
