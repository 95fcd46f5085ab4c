/*
 * Checks logic 1025 for the current record by counting earlier matching records that have no
 * 0x16c3 record, with no split by date range. SBL_SANTEI is called when fewer than three are found
 * or when the current record has a 0x16c3 or qualifying 0x1713 record. In that case the 0xfc kasan
 * is added while NENREI() is below 6. Otherwise the HO_MUKOU state is set.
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
    public class SBL1025HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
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
            Array array = new int[7];
            SET_NUM(ref count, 0);
            count = SBL_SEARCH_BY_LC(this.rec, this.logic, 3, 0, 0x70, 0, 0, 0, 0, 0, 0, 0, ref array);
            if (HO_FLAG())
            {
                // Replaces the search count with a recount of earlier records that have no 0x16c3
                // record and whose id_9 is not 0xff.
                count = 0;
                for (int i = 0; i < array.Length; i++)
                {
                    int pastRec = (int) array.GetValue(i);
                    // An entry of -1 or the current record ends the scan, so later entries are
                    // ignored.
                    if ((pastRec == -1) || (pastRec == this.rec))
                    {
                        break;
                    }
                    rec = SBL_SEARCH_1_BY_LC(pastRec, 0x16c3, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                    if (!HOKEN_EXIST(rec) && (this.hoken[pastRec].id_9 != 0xff))
                    {
                        count++;
                    }
                }
            }
            // Example: a recount of 2 passes with no other record; a recount of 3 passes only with
            // a 0x16c3 record or a 0x1713 record matched with 0x2b, 0x2b.
            HOKEN_IF((((count < 3) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 0x16c3, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0))) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(this.rec, 0x1713, 6, 0, 0, 0, 0, 0, 0, 0, 0x2b, 0x2b))));
            SBL_SANTEI(this.rec, this.rec, this.logic, 0, 1);
            // One age rule: every age below 6 gets code 0xfc, and there is no branch for 0xfd.
            HOKEN_IF((this.hoken[this.rec].NENREI() < 6));
            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 0xfc, (double) GETTEN_CODE(HokenDefined.CM_KASAN, 0xfc, 0, 200.0), ref rec);
            HOKEN_END_IF();
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
            // Closes the outer count check; the HOKEN_IF calls are plain method calls and must
            // stay balanced.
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
