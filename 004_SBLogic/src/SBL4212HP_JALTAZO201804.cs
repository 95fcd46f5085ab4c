/*
 * Plug-in billing logic for code 4212. It reports its logic number and past-record patterns, and
 * passes Init, the dates and CalcHP to the base class. CalcHP_Core passes the current logic and
 * codes 4213, 16604 and 16323 to a base helper, then picks one of two point values from its ext_F1
 * output. It adds a CM_KASAN item when the patient's NENREI is under 6.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;


using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
       [AutomationProxy(false)]
    public class SBL4212HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// Turned into the logic number list by ParseMyLogic in GetLogicsHP.
        /// </summary>
        string[] MyLogic = new string[] { "0-4212" };
        /// <summary>
        /// Returned unchanged by ReadPast. The fifth fields name 4212, 4213, 16604 and 16323, the
        /// same codes that CalcHP_Core passes to the helper.
        /// </summary>
        string[] MyReadPast = new string[] { "4212,週,0,1,4212,0,0,0,1",
                                                    "4212,週,0,1,4213,0,0,0,1", 
                                                    "4212,週,0,1,16604,0,0,0,1",
                                                    "4212,週,0,1,16323,0,0,0,1"
        };
        
        /// <summary>
        /// Returned by SBPhase and never changed in this class.
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        
        public SBL4212HP_JALTAZO201804()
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


            int sr;
            float fld;
            int ext_F0;
            int ext_F1;
            int ext_F2 = 0;

            // Slot 0 is replaced with the current logic, so the helper receives the logic, 4213,
            // 16604, 16323 and a trailing 0.
            uint[] cmtArray = { 0, 4213, 16604, 16323, 0 };
            cmtArray[0] = (uint)logic;
            SBL_COUNT_SUM_LC_COMEH_DAYS2(rec, cmtArray, 1, 3,
             0, 112, 0, 0, 0, 0, 0, out sr, out fld, out ext_F0, out ext_F1);

            // An ext_F1 of 3 takes location 0. An ext_F1 of 4 or more takes the HOKEN_ELSE branch,
            // which uses location 1 and calls SETDENCD_LOC. The IF, ELSE and END_IF calls must
            // stay paired in this order.
            HOKEN_IF((ext_F1 < 4));
            SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 0, HokenDefined.TEN_ZAITA_MAKKIKANGO11()), 1);
            HOKEN_ELSE();

            SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 1, HokenDefined.TEN_ZAITA_MAKKIKANGO12()), 1);
            SETDENCD_LOC(rec, 1);
            HOKEN_END_IF();

            HOKEN_IF((hoken[rec].NENREI() < 6));
            // ext_F2 is set to 0 at declaration because it is passed by ref. rec is also passed by
            // ref, so the call can change it.
            SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 256, GETTEN_CODE(HokenDefined.CM_KASAN, 256, 0, 50), ref ext_F2, ref rec);

            HOKEN_END_IF();
        }
    }
}
