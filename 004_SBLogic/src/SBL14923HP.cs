/*
 * Decides for the current record whether item 14923 is computed by SBL_SANTEI_CK at its MASTER_TEN
 * points or set to HO_MUKOU by SBL_JYOUTAI_KETUSTEI. CalcHP_Core first sets l_santeisiteki. It
 * does this from the date that re_cvisit returns and from the first record carrying TAIIN_RAIIN_NO
 * with a nonzero newin_day. It then runs four lookups, and their presence or absence, with the
 * insurance and outpatient tests, picks the branch. The other overrides return the fixed fields or
 * forward to SBLBaseHP.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 救急再診に対するコメント
    /// </summary>
    [Guid("BDB0C365-4013-4ddd-8B86-CF07E1265A21")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14923HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-14923" };

        /// <summary>
        /// Returned unchanged by ReadPast; all three nine-field entries begin with 14923.
        /// </summary>
        private string[] MyReadPast = { "14923,月,1,1,2201,0,0,0,1", "14923,月,1,1,4592,0,0,0,1", "14923,月,0,1,14923,0,0,0,1" };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL14923HP() : base() { }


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
            // Filled by re_cvisit; only the first two values are used, compared with rec's year
            // and month.
            int[] l_abxno = new int[3];
            int l_rec = 0;
            int l_rec2 = 0;
            int l_rec3 = 0;
            int l_rec4 = 0;
            bool l_santeisiteki = false;

            re_cvisit((uint)SBLBase.HokenDefined.TAIIN_RAIIN_NO, out l_abxno[0], out l_abxno[1], out l_abxno[2]);
            if (l_abxno[0] == hoken[rec].year && l_abxno[1] == hoken[rec].month)
            {
                l_santeisiteki = true;
                // The bound MI_SBL_GET_RANGE is re-evaluated on each pass. Both inner paths break,
                // so only the first record with TAIIN_RAIIN_NO and a nonzero newin_day decides; if
                // no such record exists the flag stays true.
                for (int i = 0; i < ((ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
                {
                    if ((hoken[i].comeh_no == SBLBase.HokenDefined.TAIIN_RAIIN_NO) && (hoken[i].newin_day != 0))
                    {
                        // Example: rec in month 5 and that record's nyuin month 5 of the same year
                        // keeps the flag true; nyuin month 4 clears it.
                        if (hoken[i].nyuin_year == hoken[rec].year && hoken[i].nyuin_month == hoken[rec].month)
                        {
                            break;
                        }
                        l_santeisiteki = false;
                        break;
                    }
                }
            }

            l_rec = SBL_SEARCH_1_BY_LC(rec, 6241, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            l_rec2 = SBL_SEARCH_1_BY_LC(rec, 1000, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);

            l_rec3 = SBL_SEARCH_1_BY_CODE(rec, SBLBase.HokenDefined.SONOTAZAITAKU, -1, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            l_rec4 = SBL_SEARCH_1_BY_LC(rec, 14318, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // Computation needs all of these: l_rec found, ROUJIN_HOKEN_REC or
            // SEIHO_AGE70OVER_REC, an outpatient record, the flag false, and none of l_rec2,
            // l_rec3, l_rec4 found; any failure gives HO_MUKOU. HOKEN_IF, HOKEN_ELSE and
            // HOKEN_END_IF are ordinary calls, so the indentation is not C# scope and their
            // pairing must be kept.
            HOKEN_IF((HOKEN_EXIST(l_rec) && ((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)) && (IS_GAIRAI(rec) && l_santeisiteki == false && HOKEN_NOT_EXIST(l_rec2) && HOKEN_NOT_EXIST(l_rec3))) && HOKEN_NOT_EXIST(l_rec4)));
                SBL_SANTEI_CK(rec, 2, 0, 0x50, 0, 0x60, 1, logic, MASTER_TEN(rec));
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
