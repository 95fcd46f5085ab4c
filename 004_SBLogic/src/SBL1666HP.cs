/*
 * Handles the current record in one of two ways. When hoken[rec].IS_GAIRAI() holds, SBL_SANTEI is
 * called with that record's MASTER_TEN value; otherwise SBL_JYOUTAI_KETUSTEI records the HO_MUKOU
 * state for the logic. The HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls frame the two branches and
 * must stay paired. Other members return fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /**
     * 医科共通　食事サンテー及び医行為識別区分の定義（外来）
     */
    [Guid("dcd9dfa6-1d16-4022-bf5f-6f5757909fc0"), 
    ClassInterface(ClassInterfaceType.None),
    AutomationProxy(false)]
    public class SBL1666HP : SBLBaseHP, ISBLogicHP
    {
        #region  "ビジネスロジック区分番号・カウンタ前読みデータ文字列設定"
        string[] MyLogic = { "0-1666" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        public SBL1666HP()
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
            // The condition depends only on this record itself, not on other records.
            HOKEN_IF(hoken[rec].IS_GAIRAI());
                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            // Closes the block opened by HOKEN_IF; dropping it would leave the frame unbalanced.
            HOKEN_END_IF();
        }

    }
}
