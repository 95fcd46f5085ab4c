/*
 * A rule class for logic "0-14101". Its core first calls SBL_SANTEI with the record's MASTER_TEN.
 * Under a HOKEN_IF on an age below 6, it adds a CM_SHOCHI_SHOU addition whose code is picked by a
 * plain date check against the H2804 range. It then moves rec to REC() when HO_FLAG() is set.
 * Finally a nested HOKEN_IF passes 2 or 6 to SETDENCD_LOC, depending on whether the calculation
 * date falls in the range from 0 to H1804_START_DATE.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic.halgo9
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3E70A470-A764-4bd3-9D4A-A88EC372F2F4")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14101HP : SBLBaseHP, ISBLogicHP
    {
        // My Settings
        string[] MyLogic = new string[] { "0-14101" };
        string[] MyReadPast = new string[] { };
        Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //  Methods
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override System.String[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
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
            // KASAN_AND_SETLOC fills error through ref, and error is then passed to SETDENCD_LOC,
            // so that call order must be kept.
            int error = 0;
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            // The braces are ordinary C# scopes; the age test acts through this HOKEN_IF and the
            // final HOKEN_END_IF, which must stay matched.
            HOKEN_IF(hoken[rec].NENREI() < 6);
            {
                // A plain C# if rather than HOKEN_IF, so exactly one KASAN_AND_SETLOC call
                // executes: the 6, 83 pair when the date is inside the range and 0, 75 otherwise.
                if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
                    KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, 6, 83), ref error);
                else
                    KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, 0, 75), ref error);

                // rec changes only when HO_FLAG() is true, so code after this point that uses rec
                // may address a different record than SBL_SANTEI did.
                if (HO_FLAG())
                {
                    rec = REC();
                }

                // A nested HOKEN_IF; its HOKEN_END_IF must come before the outer one's.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE));
                {
                    SETDENCD_LOC(error, 2);
                }
                HOKEN_ELSE();
                {
                    SETDENCD_LOC(error, 6);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
        }

    }
}
