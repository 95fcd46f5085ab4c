/*
 * Decides whether logic 1025 is calculated for the current record, choosing the rule set by the
 * calculation date. From H2204_START_DATE it counts earlier matching records that have no 0x16c3
 * record, calls SBL_SANTEI when fewer than three are found or a 0x16c3 or qualifying 0x1713 record
 * is present, and adds an age-based kasan below age 6; otherwise it sets HO_MUKOU. From
 * H2004_START_DATE to H2204_START_DATE a looser count rule applies with no kasan. Any other date
 * goes to SANTEI_CK_REIGAI.
 */
namespace SBLogic
{
    using SBLBase;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using SBLogic;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("e2473524-bc60-41e8-8748-dee8f00924ae")]
    public class SBL1025HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Parsed by ParseMyLogic in GetLogicsHP.
        /// </summary>
        private string[] MyLogic = new string[] { "0-1025" };
        private string[] MyReadPast = new string[] { "1025,週,0,1,1025,0,0,0,1", "1025,週,0,1,5827,0,0,0,1", "1025,週,0,1,5907,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int count = 0;
            int rec = 0;
            // Receives up to seven record indexes from the search; the loops treat -1 as the end
            // of the list.
            Array array = new int[7];
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2204_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref count, 0);
            // The returned value seeds count and array receives the matching record indexes.
            count = SBL_SEARCH_BY_LC(this.rec, this.logic, 3, 0, 0x70, 0, 0, 0, 0, 0, 0, 0, ref array);
            if (HO_FLAG())
            {
                // Discards the search count and recounts only earlier records that have no 0x16c3
                // record and whose id_9 is not 0xff. Example: array {4, 7, 9, -1, ...} with
                // this.rec 9 checks records 4 and 7; if neither has a 0x16c3 record, count is 2.
                count = 0;
                for (int i = 0; i < array.Length; i++)
                {
                    int pastRec = (int) array.GetValue(i);
                    if ((pastRec == -1) || (pastRec == this.rec))
                    {
                        // Stops at the end marker or at the current record, so only entries listed
                        // before it are counted.
                        break;
                    }
                    // Local rec is a search result, separate from the field this.rec.
                    rec = SBL_SEARCH_1_BY_LC(pastRec, 0x16c3, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    if (!HOKEN_EXIST(rec) && (this.hoken[pastRec].id_9 != 0xff))
                    {
                        count++;
                    }
                }
            }
            // HOKEN_IF, ELSE_IF, ELSE and END_IF are plain method calls, so they must stay
            // balanced and in this order.
            HOKEN_IF((((count < 3) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 0x16c3, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 0x1713, 6, 0, 0, 0, 0, 0, 0, 0, 0x2b, 0x2b))));
            SBL_SANTEI(this.rec, this.rec, this.logic, 0, 1);
            // NENREI() below 3 takes code 0xfc, 3 to 5 takes 0xfd, and 6 or more adds no kasan.
            HOKEN_IF((this.hoken[this.rec].NENREI() < 3));
            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 0xfc, (double) GETTEN_CODE(HokenDefined.CM_KASAN, 0xfc, 0, 200.0), ref rec);
            HOKEN_ELSE_IF(this.hoken[this.rec].NENREI() < 6);
            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 0xfd, (double) GETTEN_CODE(HokenDefined.CM_KASAN, 0xfd, 0, 200.0), ref rec);
            HOKEN_END_IF();
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.H2204_START_DATE));
            SET_NUM(ref count, 0);
            // Here count keeps the search result, and each earlier record with a 0x16c3 record is
            // subtracted instead of counting from zero.
            count = SBL_SEARCH_BY_LC(this.rec, this.logic, 3, 0, 0x70, 0, 0, 0, 0, 0, 0, 0, ref array);
            if (HO_FLAG())
            {
                for (int j = 0; j < array.Length; j++)
                {
                    int pastRec = (int) array.GetValue(j);
                    if ((pastRec == -1) || (pastRec == this.rec))
                    {
                        break;
                    }
                    rec = SBL_SEARCH_1_BY_LC(pastRec, 0x16c3, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    if (HOKEN_EXIST(rec))
                    {
                        count--;
                    }
                }
            }
            // Uses <= 3: with five matches of which two have a 0x16c3 record, count is 3 and
            // SBL_SANTEI is called.
            HOKEN_IF((((count <= 3) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 0x16c3, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 0x1713, 6, 0, 0, 0, 0, 0, 0, 0, 0x2b, 0x2b))));
            SBL_SANTEI(this.rec, this.rec, this.logic, 0, 1);
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
            HOKEN_ELSE();
            // The logic and code arrays are paired by position, and each ends with a 0 entry.
            uint[] logic_array = new uint[] { this.logic, 0 };
            uint[] code_array = new uint[] { 0x16c3, 0 };
            SANTEI_CK_REIGAI(HokenDefined.R_CAL_1W, 3, logic_array, code_array, this.hoken[this.rec].MASTER_TEN());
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
            return this.MySBPhase;
        }
    }
}
