/*
 * Charges the record under logic 1018 with points that GETTEN derives. The single past-record row
 * has 日 in its unit field.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// The fixed Guid with ClassInterfaceType.None gives the class a stable COM identity. It is
    /// exposed to COM only through the interfaces it implements, such as ISBLogicHP.
    /// </summary>
    [Guid("58675466-a2de-4378-a82c-de0bb2b8ca72")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1018HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = {
            "0-1018"};


        private string[] MyReadPast = {
            "1018,日,0,1,1018,0,0,0,1"};


        private short MySBPhase    = HokenDefined.SBPHASE_DEFAULT;

        public SBL1018HP()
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
            return(MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // GETTEN takes rec, 1018, 4, 1009 and the TEN_KAIHOU_KYODO2() value, and its result is
            // cast to int before SBL_SANTEI_CK charges rec under logic.
            SBL_SANTEI_CK(rec,4,0,0,0,0,1,logic,(int)GETTEN(rec,1018,4,1009,0,HokenDefined.TEN_KAIHOU_KYODO2()));


        }
    }
}
