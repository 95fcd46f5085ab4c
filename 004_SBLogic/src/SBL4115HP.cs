/*
 * Decides item 4115 for the current record. It requires 6080 and, depending on
 * SBL_SHUJUTUMAE_GAIRAI_DISABLE, a non-outpatient record. A 5520 on rec then gives HO_MUKOU
 * through MI_SETRONRIKEKKA. Without 5520, CheckSantei chooses between SBL_SANTEI at MASTER_TEN
 * points and HO_MUKOU. Each failed outer test ends in SBL_JYOUTAI_KETUSTEI with HO_MUKOU.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 総合評価加算（診療所）を管理するクラスです。
    /// </summary>
    [Guid("d4292275-04ab-4099-8b77-35916dd14860")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4115HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-4115" };

        private string[] MyReadPast = { "4115,月,0,1,4115,0,0,0,1", "4115,月,0,1,5520,0,0,0,1" };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL4115HP() : base() { }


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

        /// <summary>
        ///  同月の既存レセを探し算定可否をチェック
        /// </summary>
        private bool CheckSantei(int rec, uint logic)
        {

            // The parameters hide the base fields rec and logic. A false HO_FLAG returns false at
            // once, skipping both searches.
            if (HO_FLAG() == false)
            {
                return false;
            }

            Array recs = new int[20];
            int ret;
            ret = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 81, 0, 97, 0, 0, 0, 0, 0, ref recs);
            if (ret > 0)
            {
                foreach (int recw in recs)
                {
                    // Stops at the first -1 or the first index not below rec. Example: recs 3, 7,
                    // 12, -1 with rec 10 checks 3 and 7 only.
                    if (recw == -1 || recw >= rec)
                    {
                        break;
                    }
                    Array result = new int[2];
                    ret = SBL_SEARCH_BY_LC(recw, 5520, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref result);
                    // A record before rec with the same logic blocks computation if it has no 5520
                    // and MI_SBL_IS_VALID accepts it. Only the count ret is used here, not the
                    // contents of result.
                    if (ret <= 0  && ((ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_IS_VALID(PHALGO_STRUCT(), recw))
                    {
                        return false;
                    }

                }
            }

            // Reached when no checked record blocked, including when the search found nothing.
            return true;
        }

        protected override void CalcHP_Core()
        {
            int recw = 0;

            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6080, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                // && binds before ||, so option 0 admits every record, option 1 only
                // non-outpatient ones, and any other value none.
                HOKEN_IF(!hoken[rec].IS_GAIRAI() && SBLBase.HokenDefined.GS.SBL_SHUJUTUMAE_GAIRAI_DISABLE == 1 || SBLBase.HokenDefined.GS.SBL_SHUJUTUMAE_GAIRAI_DISABLE == 0);
                    SET_NUM(ref recw, SBL_SEARCH_1_BY_LC(rec, 5520, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0));

                    HOKEN_IF(HOKEN_EXIST(recw));
                        if (HO_FLAG())
                        {
                            ((IMCINF07)SBLBase.HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), rec, (int)logic, SBLBase.HokenDefined.HO_MUKOU);
                        }
                    HOKEN_ELSE();
                        // CheckSantei is evaluated as an argument each time this line runs, so its
                        // own HO_FLAG test is what guards its searches.
                        HOKEN_IF(CheckSantei(rec, logic));
                            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
                        HOKEN_ELSE();
                            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_ELSE();
                    SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
            HOKEN_ELSE();
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
