/*
 * A rule class for logics "0-2670" and "0-2671", with no past-data request. Its core makes one
 * call to MUKOU_KO_LC_ID1_REI_REIS using the R_1RAIIN range, oya_logic and the next logic number.
 * It passes two null arguments and a code list holding 5895. No state is kept between calls apart
 * from the settings fields.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 中国残留孤児の訪問診療の単一建物診療患者数の特例
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("443880e3-64e8-482e-b6a6-c639b94489b3")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL2670HP : SBLBaseHP, ISBLogicHP
    {
        // My Settings
        string[] MyLogic = new string[] { "0-2670", "0-2671" };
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
            // Held in a local only to name the range that is passed first.
            int MukouKors = HokenDefined.R_1RAIIN;

            // oya_logic + 1 assumes consecutive logics, matching 2670 and 2671 in MyLogic. The
            // list of codes ends with a 0 like the other code lists in these files.
            MUKOU_KO_LC_ID1_REI_REIS(MukouKors, oya_logic, oya_logic + 1, null, null, new UInt32[] { 5895, 0 });
        }

    }
}
