/*
 * Registers a check under logic number 18528 and, when the base class runs CalcHP_Core, applies
 * three steps to the claim data that the base class holds. The first step calls
 * MUKOU_KO_LC_ID3_REI_REIS for the R_1RAIIN scope against the SHOSHIN, SAISHIN, ZYOUMYAKU and
 * TENTEKI groups. The second calls MUKOU_KO_LC_ID1_REI_REIS for a wider per-day scope against the
 * KENSA group. The third sets individual records found by link code to HO_MUKOU. The other
 * overrides either forward to the base class or return the fixed fields, so logic, oya_logic, rec
 * and hoken all come from the base.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL18528HP_JALTAZO202404 : SBLBaseHP_JALTAZO202404, ISBLogicHP
    {
        /// <summary>
        /// Logic-number text handed to ParseMyLogic, which turns it into the numeric ids that
        /// GetLogicsHP reports.
        /// </summary>
        private string[] MyLogic = new String[] { "0-18528" };
        private string[] MyReadPast = new String[] { "" };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override UInt32[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override Int64 ENDDATE()
        {
            return (base.ENDDATE());
        }
        
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Step one works on the R_1RAIIN scope for this rule's own logic value, and passes
            // 992, the same code that step three uses.
            int s_recallday = HokenDefined.R_1RAIIN;
            UInt32 s_logicallday = logic;
            int s_cfallday = 992;

            UInt32[] y_lcallday_arr =
                            {
                                (uint)HokenDefined.SHOSHIN,
				(uint)HokenDefined.SAISHIN,
				(uint)HokenDefined.ZYOUMYAKU,
				(uint)HokenDefined.TENTEKI,
                                0
                            };

            // Both id lists start with this rule's own logic value. Like every list passed to
            // these helpers in this file, each one ends with a 0 entry.
            UInt32[] s_nglc_idfalldayarr =
                            {
                                logic,
                                997,
								0
                            };

            UInt32[] s_lcallday_idfalldayarr =
                            {
                                logic,
                                5895,
                                0
                            };

            MUKOU_KO_LC_ID3_REI_REIS(s_recallday,
                                         s_logicallday,
                                         (uint)s_cfallday,
                                         y_lcallday_arr,
                                         s_nglc_idfalldayarr,
                                         s_lcallday_idfalldayarr);

            // Step two widens the scope by OR-ing the R_1DAY and R_NYUIN_REC bits, and it works
            // from oya_logic instead of logic.
            int s_recallday1 = HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC;
            UInt32 s_logicallday1 = oya_logic;
            int s_cfallday2 = 992;

            uint[] y_lcallday_arr1 =
                            {
                                (uint)HokenDefined.KENSA,
                                0
                            };

            uint[] s_nglc_idfalldayarr1 =
                            {
                                1788,
				4003,
				4007,
				1906,
				1956,
				0
                            };

            uint[] s_lcallday_idfalldayarr1 =
                            {
                                5895,
                                0
                            };

                            MUKOU_KO_LC_ID1_REI_REIS(
                                s_recallday1,
                                s_logicallday1,
                                (uint)s_cfallday2,
                                y_lcallday_arr1,
                                s_nglc_idfalldayarr1, s_lcallday_idfalldayarr1
                                );

            // Step three fills a five-slot buffer with records linked to 2158, 2159 or 1406.
            Array p_Koui_buf;
            p_Koui_buf = new Int32[5];
            SBL_SEARCH_BY_LC_ARRAY(rec, new uint[] { 2158, 2159, 1406, 0 }, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref p_Koui_buf);
            // Every slot of the buffer is visited. A record with no 5895 link, searched with 6, is
            // set to HO_MUKOU under code 992.
            foreach (int sLoc in p_Koui_buf)
            {
                if(!HOKEN_EXIST(SBL_SEARCH_1_BY_LC(sLoc, 5895, 6)))
                {
                    SBL_JYOUTAI_KETUSTEI(sLoc, 992, HokenDefined.HO_MUKOU);
                }
            }
        }
    }
}
