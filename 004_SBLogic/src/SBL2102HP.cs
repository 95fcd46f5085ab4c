/*
 * Registers two consecutive logic codes and, on evaluation, hands oya_logic and oya_logic + 1 to
 * SBL_MUKOU_KO_LC for the current record. SBL2414HP makes the same call with the same literals.
 * Other members return fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /** 保護の算定回数チェック */
    [Guid("e6c8efdb-f7aa-49e4-b736-e91dad11dd2e"),
    ClassInterface(ClassInterfaceType.None),
    AutomationProxy(false)]
    public class SBL2102HP : SBLBaseHP, ISBLogicHP
    {
        #region  "ビジネスロジック区分番号・カウンタ前読みデータ文字列設定"
        /// <summary>
        /// The two codes are consecutive, matching the oya_logic, oya_logic + 1 pair passed in
        /// CalcHP_Core when oya_logic holds 2102.
        /// </summary>
        string[] MyLogic = { "0-2102","0-2103" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        public SBL2102HP()
        {
            
        }

        #region "Properties"

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        #endregion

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

        //共通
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
            // Uses oya_logic rather than logic, so the same pair is passed whichever of the two
            // codes is active.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }

    }
}
