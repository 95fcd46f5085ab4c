/*
 * Defines the check for item 1406, run through the base class's HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF
 * condition blocks. GetLogicsHP and ReadPast expose fixed logic and past-read tables, and CalcHP
 * passes its arguments to the base implementation. CalcHP_Core takes the MS score from GETTEN,
 * searches related records and, depending on nested conditions, either calls
 * MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2 with MS or sets a found record to HO_MUKOU.
 * CheckByouriHandan is the helper behind the innermost condition.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
	public class SBL1406HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        #region 定義

        /// <summary>
        /// Turned into uint codes by ParseMyLogic in GetLogicsHP.
        /// </summary>
        private string[] MyLogic = { "0-1406" };
        /// <summary>
        /// ReadPast returns this array itself, not a copy.
        /// </summary>
        private string[] MyReadPast = { "1406,月,0,1,1083,0,0,0,1", 
                                      "1406,月,0,1,1406,0,0,0,1",
                                      "1406,月,0,1,1907,0,0,0,1",
                                      "1406,月,0,1,1958,0,0,0,1"};

        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        #region Init
        public override void Init(Object[] oVT)
        {
            base.Init(oVT);
        }
        #endregion

        #region ENDDATE
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }
        #endregion

        #region SBPhase

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        #endregion

        #region CalcHP
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            Int32 MS = 0;
            Int32 DairiHoken;
            Int32 SENPATU_REC;
            Int32 BiyouHoken;

            // MS starts at 0 and is given the GETTEN result through SET_NUM; it is the value
            // passed to the check call further down.
            SET_NUM(ref MS, (Int32)GETTEN(rec, 1406, 72, 1006, 1, HokenDefined.TEN_KEN_HAN_BYORIGAKU()));

            SENPATU_REC = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 1, 1);

            BiyouHoken = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 57, 57);

            // The outer block runs when kasan_handan is set, BiyouHoken is absent, and SENPATU_REC
            // is either absent or has MASTER_TEN other than 1.
            HOKEN_IF(HokenDefined.kasan_handan && ((!HOKEN_EXIST(SENPATU_REC)) || (hoken[SENPATU_REC].MASTER_TEN() != 1)) && HOKEN_NOT_EXIST(BiyouHoken));

            HOKEN_IF(!HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6067, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                  || (!HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1907, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0)) && !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1958, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0))
                  || !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 2538, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0))));

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));

            // If 6067 exists and CheckByouriHandan returns false, this branch is empty. In every
            // other case, the HOKEN_ELSE below makes the call.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6067, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
                  && !CheckByouriHandan());
            HOKEN_ELSE();

            ((IMCINF04)HokenDefined.HC04).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(PHALGO_STRUCT(), rec, logic, RET_HO_FLAG(),
                                               HokenDefined.R_CAL_1M, HokenDefined.KENTAIHANDAN, 1006, ((IMCINF07)HokenDefined.HC07).GetKUName((Int16)HokenDefined.KENTAIHANDAN, 1006), MS);

            HOKEN_END_IF();
            // Makes the same call as the branch above, so when the date is out of range the check
            // is still made.
            HOKEN_ELSE();

            ((IMCINF04)HokenDefined.HC04).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(PHALGO_STRUCT(), rec, logic, RET_HO_FLAG(),
                                               HokenDefined.R_CAL_1M, HokenDefined.KENTAIHANDAN, 1006, ((IMCINF07)HokenDefined.HC07).GetKUName((Int16)HokenDefined.KENTAIHANDAN, 1006), MS);

            HOKEN_END_IF();
            HOKEN_END_IF();

            // Reached only when the outer condition fails and BiyouHoken exists.
            HOKEN_ELSE_IF(HOKEN_EXIST(BiyouHoken));

            DairiHoken = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.KENTAIHANDAN, 1006, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(DairiHoken));

            // Sets the matching record found by code 1006 to HO_MUKOU under the current logic.
            SBL_JYOUTAI_KETUSTEI(DairiHoken, logic, HokenDefined.HO_MUKOU);

            HOKEN_END_IF();

            HOKEN_END_IF();
        }

        private Boolean CheckByouriHandan()
        {
            // Five slots, filled by SBL_SEARCH_BY_LC. The loop reads one slot for each match it
            // counted.
            System.Array arrHoken = new Int32[5];


            Int32 Shinryokaigo = SBL_SEARCH_BY_LC(rec, 1958, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0,
                                                   ref arrHoken);

            // Each match needs 6291 if it has 14690, and 6290 if it does not. The method returns
            // false at the first match that lacks its required record, and true if none lack one
            // or if there are no matches.
            for (int i = 0; i < Shinryokaigo; i++)
            {
                Int32 HS = (Int32)arrHoken.GetValue(i);

                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(HS, 14690, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                {
                    if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(HS, 6291, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                        return false;
                }
                else
                {
                    if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(HS, 6290, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                        return false;
                }

            }

            return true;

        }

        #endregion


    }
}
