/*
 * Handles logics 2006 and 2007 on the current record. For 2007 with at least one oya_logic record
 * found, each found record is checked for 5924. Depending on shinryouka and option flags, the
 * current item is then set HO_MUKOU. Otherwise a 2007 record found from rec that lacks the
 * HO_HYOUKA bit is passed to RedirectLogicHP with 2006 and 2007. CheckHokenChigai selects the
 * same-insurance argument shared by the oya_logic and 5924 searches.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 特定疾患治療管理料（その８）を管理するクラスです。
    /// </summary>
    [Guid("fe7f57f8-62b0-46e3-b2cd-988c5f6aec83")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2006HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-2006", "0-2007" };
        private string[] MyReadPast = { "2007,月,1,0,2006,0,0,0,1", "2007,月,1,0,5924,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL2006HP() : base() { }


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
            int l_rec = 0;
            int l_rec2 = 0;
            int l_rec3 = 0;
            Array l_recs = new int[5];
            int l_rsame = 0;
            // Example: a nonzero CheckHokenChigai result passes R_SAME_HOKEN3 to the oya_logic and
            // 5924 searches; zero passes 0.
            if (CheckHokenChigai(rec) != 0)
            {
                l_rsame = SBLBase.HokenDefined.R_SAME_HOKEN3;
            }
            else
            {
                l_rsame = 0;
            }
            // The option only changes the seventh search argument: 0 when it is 1, and 96
            // otherwise.
            if (SBLBase.HokenDefined.GS.SBL_TOKUTEI_IGNORE_LATERSHOSHIN == 1)
            {
                l_rec = SBL_SEARCH_BY_LC(rec, oya_logic, 2, -1, 0x90, 0, 0, l_rsame, 0, 0, 0, 0, ref l_recs);
            }
            else
            {
                l_rec = SBL_SEARCH_BY_LC(rec, oya_logic, 2, -1, 0x90, 0, 96, l_rsame, 0, 0, 0, 0, ref l_recs);
            }
            // l_rec here is a count of entries written to l_recs, not a record index, so it bounds
            // the loop below.
            HOKEN_IF(logic == 2007 && l_rec > 0);
                if (HO_FLAG())
                {
                    for (int i = 0; i < l_rec; i++)
                    {
                        l_rec2 = (int)l_recs.GetValue(i);
                        l_rec3 = SBL_SEARCH_1_BY_LC(l_rec2, 5924, 6, 0, 0, 0, 0, l_rsame, 0, 0, 0, 0);

                        HOKEN_IF(HOKEN_NOT_EXIST(l_rec3));
                            // Without 5924 the item is set HO_MUKOU in three cases: on matching
                            // shinryouka, when SBL_TOKUTEITIRYOU_SHOSIN is 0, or when
                            // SBL_NOSHINRYOUKA is set and the found record's shinryouka is 0.
                            HOKEN_IF(hoken[l_rec2].shinryouka == hoken[rec].shinryouka || SBLBase.HokenDefined.GS.SBL_TOKUTEITIRYOU_SHOSIN == 0 || (SBLBase.HokenDefined.GS.SBL_NOSHINRYOUKA != 0 && hoken[l_rec2].shinryouka == 0));
                                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
                            HOKEN_END_IF();
                        HOKEN_ELSE_IF(HOKEN_EXIST(l_rec3));
                            // With 5924 present the SBL_TOKUTEITIRYOU_SHOSIN alternative is
                            // absent, so that option no longer forces HO_MUKOU.
                            HOKEN_IF(hoken[l_rec2].shinryouka == hoken[rec].shinryouka || (SBLBase.HokenDefined.GS.SBL_NOSHINRYOUKA != 0 && hoken[l_rec2].shinryouka == 0));
                                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
                            HOKEN_END_IF();
                        HOKEN_END_IF();
                    }
                }
            HOKEN_ELSE();
                // Reached when logic is not 2007 or no oya_logic record was found; l_rec3 is
                // reused for a 2007 search from rec.
                l_rec3 = SBL_SEARCH_1_BY_LC(rec, 2007, 2, 0, 208, 0, 96, 0, 0, 0, 0, 0);

                HOKEN_IF(HOKEN_EXIST(l_rec3) && (GETRONRIKEKKA(l_rec3, 2007) & SBLBase.HokenDefined.HO_HYOUKA) == 0);
                    if (HO_FLAG())
                    {
                        RedirectLogicHP(PHALGO_STRUCT(), l_rec3, 2006, 2007);
                    }
                HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
