/*
 * Scores logic 1846 in two stages. First, if the priority recovered from this logic's existing
 * result is below 3, it posts the record's master points. Then, for a Rousai record, it does one
 * of two things. If the GS setting SBL_SHIPPU_SANTEI_ONCE_WITH_RIHA is 1 and a 14110 record
 * exists, it either sets inshohu priority 3 or applies SBL_YUKOU_HI_TEN_LC_BY_ID_SUM; otherwise it
 * applies YUKOU_HI_TEN_LC_WITH_BUI per R_1DAY. Any other record gets SBL_YUKOU_HI_TEN_LC.
 */
using System;
using SBLBase;

namespace SBLogic
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("8d0f6a10-8d85-43be-abcd-c8ad54295c59")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL1846HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1846" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1846HP()
            : base()
        {
        }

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
            int OldRec;

            // RECOV_PRITY reads the priority back from the stored logic result; the same test is
            // repeated inside the Rousai branch after the master points may have been posted.
            HOKEN_IF(RECOV_PRITY(GETRONRIKEKKA(rec, logic)) < 3);
            //'   既存ロジックのチェック
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            OldRec = SBL_SEARCH_1_BY_LC(rec, 14110, 5);
            // Both parts must hold: the global setting equal to 1, and a 14110 record found with
            // search mode 5 rather than the 4 used elsewhere.
            HOKEN_IF(((HokenDefined.GS.SBL_SHIPPU_SANTEI_ONCE_WITH_RIHA == 1) && (HOKEN_EXIST(OldRec))));
            HOKEN_IF(RECOV_PRITY(GETRONRIKEKKA(rec, logic)) < 3);
            uint[] OldLogic = { logic, 0 };
            SET_PRITY_LC_INSHOHU(OldLogic, 3);

            HOKEN_ELSE();
            // Each of the three point rules passes HALGO_NO_ID_CHECK combined with 1 by bitwise
            // OR.
            SBL_YUKOU_HI_TEN_LC_BY_ID_SUM(rec, 4, 0, 0, 0, 0, 0, logic, HokenDefined.HALGO_NO_ID_CHECK | 1);
            HOKEN_END_IF();

            HOKEN_ELSE();
            // Reached on a Rousai record when the setting is not 1 or no 14110 record was found.
            YUKOU_HI_TEN_LC_WITH_BUI(HokenDefined.R_1DAY, logic, HokenDefined.HALGO_NO_ID_CHECK | 1);
            HOKEN_END_IF();

            HOKEN_ELSE();
            // Non-Rousai records use the plain variant with the same arguments as the ID_SUM call
            // above.
            SBL_YUKOU_HI_TEN_LC(rec, 4, 0, 0, 0, 0, 0, logic, HokenDefined.HALGO_NO_ID_CHECK | 1);
            HOKEN_END_IF();
        }
    }
}
