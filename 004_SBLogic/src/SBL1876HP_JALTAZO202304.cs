/*
 * Applies the logic 1876 rule on the SBLBaseHP_JALTAZO202304 base. A 0x1713 record matched with
 * 0x18, 0x18 leads to HO_MUKOU on the current record and on any 0x14e1 or 0x157b records. From
 * H2404_START_DATE the first 0x422 record with id_9 0 and a positive id_sum becomes the target.
 * RedirectLogicHP is called with it, 0x754 and 0x422 when a kasan record also exists. The kasan
 * search uses the two CM_IPPANMEI_KASAN codes from H2804_START_DATE and code 0x110 otherwise.
 */
namespace SBLogic
{
    using SailBoatLib;
    using SBLBase;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SBLogic;

    [AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
    public class SBL1876HP_JALTAZO202304 : SBLBaseHP_JALTAZO202304, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1876" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int subRec1 = 0;
            int subRec2 = 0;
            int kasanRec = 0;
            int targetRec = -1;
            // Local rec holds the 0x1713 search result and is separate from the field this.rec
            // used as the search origin.
            int rec = 0;
            rec = SBL_SEARCH_1_BY_LC(this.rec, 0x1713, 6, 0, 0, 0, 0, 0, 0, 0, 0x18, 0x18);
            subRec1 = SBL_SEARCH_1_BY_LC(this.rec, 0x14e1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            subRec2 = SBL_SEARCH_1_BY_LC(this.rec, 0x157b, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                int[] rec_TOP_array1 = new int[] { HokenDefined.CM_KASAN, HokenDefined.CM_KASAN, 0 };
                int[] code_array = new int[] { HokenDefined.CM_IPPANMEI_KASAN1, HokenDefined.CM_IPPANMEI_KASAN2, 0 };
                // The start location is -1 for both codes, with a trailing 0 like the other two
                // arrays.
                int[] startLoc_array = new int[] { -1, -1, 0 };
                kasanRec = SBL_SEARCH_1_BY_CODE_ARRAY(this.rec, rec_TOP_array1, code_array, startLoc_array, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            }
            else
            {
                kasanRec = SBL_SEARCH_1_BY_CODE(this.rec, HokenDefined.CM_KASAN, 0x110, 0, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            }
            Array array = new int[5];
            int index = 0;
            // HOKEN_IF calls are plain method calls, so the IF and END_IF calls below must stay
            // balanced.
            HOKEN_IF(HOKEN_EXIST(rec));
            SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
            HOKEN_IF(HOKEN_EXIST(subRec1));
            SBL_JYOUTAI_KETUSTEI(subRec1, 0x14e1, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            HOKEN_IF(HOKEN_EXIST(subRec2));
            SBL_JYOUTAI_KETUSTEI(subRec2, 0x157b, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
            index = SBL_SEARCH_BY_LC(this.rec, 0x422, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0, ref array);
            // targetRec stays missing unless the loop finds a qualifying record.
            SET_NUM(ref targetRec, HokenDefined.NOT_EXIST);
            if (HO_FLAG())
            {
                // Scans only the first index entries returned by the search and stops at the first
                // match.
                for (int i = 0; i < index; i++)
                {
                    int candidate = (int) array.GetValue(i);
                    if ((this.hoken[candidate].id_9 == 0) && (this.hoken[candidate].id_sum > 0))
                    {
                        targetRec = candidate;
                        break;
                    }
                }
            }
            // A found targetRec is ignored when no kasan record exists.
            HOKEN_IF(HOKEN_EXIST(kasanRec) && HOKEN_EXIST(targetRec));
            if (HO_FLAG())
            {
                // Needs the HO_FLAG() guard, since the HOKEN_IF call alone cannot skip this line.
                RedirectLogicHP(PHALGO_STRUCT(), targetRec, 0x754, 0x422);
            }
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
        }

        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(this.MyLogic);
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override string[] ReadPast()
        {
            return this.MyReadPast;
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return this.MySBPhase;
        }
    }
}
