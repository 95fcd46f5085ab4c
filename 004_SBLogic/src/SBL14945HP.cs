/*
 * Registers logic 14945 and leaves all scoring to one SBL_SANTEI_CK_LOGIC4B call made with the
 * inherited pair and fixed arguments. The other overrides forward to the base class or return the
 * fields.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), Guid("644DC728-B6E0-4c11-B2EE-2ABB088EC26E"), AutomationProxy(false)]
    public class SBL14945HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-14945" };
        string[] MyReadPast = { "14945,月,2,1,14945,0,0,0,1" };


        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14945HP() { }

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

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec,int  Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


        protected override void CalcHP_Core()
        {

            // Unlike the calls elsewhere that take logic and a point value, this call gets pair
            // and a trailing 0, so this class supplies no point value of its own.
            SBL_SANTEI_CK_LOGIC4B(rec, 2, 0, 0, 1, 96, 1, pair, 0);

        }
    }
}
