/*
 * Provides a COM-exposed rule class for STR_LOGIC_4897, with no past-read records and the default
 * phase, and forwards every other override to SBLBaseHP. CalcHP_Core makes one SBL_SANTEI_CK call
 * with SBL_SANTEI_ANSHIN and HO_KAUNT, and no condition guards it.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("1cf2937c-9d75-4e74-bc15-8550b8833dd0")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4897HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { HokenDefined.STR_LOGIC_4897 };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4897HP()
            : base()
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
            // All four id arguments are COD_ID_ZERO, even where the other classes here pass
            // COMENT_ID_ZERO or a CM_ code. The points argument is 0 rather than MASTER_TEN.
            SBL_SANTEI_CK(rec, HokenDefined.SBL_SANTEI_ANSHIN, HokenDefined.COD_ID_ZERO, HokenDefined.COD_ID_ZERO, 
                            HokenDefined.COD_ID_ZERO, HokenDefined.COD_ID_ZERO, HokenDefined.HO_KAUNT, logic, 0);
        }
    }
}
