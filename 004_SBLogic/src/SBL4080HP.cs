/*
 * Registers one logic number and, for every record, passes the record, the logic and the HO_FLAG()
 * value straight to cm_Chiiki_Kasan. This is the same call SBL4070HP makes, but without its LC
 * 14809 early exit. Nothing is read from the past, and the base date range and default SB phase
 * apply.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    //医療券２＿医療券（高額療養費−１０割）加算
    //oya4080
    [Guid("910629B4-A433-4F41-97EB-5344603CABCD")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4080HP : SBLBaseHP, ISBLogicHP
    {
        //oya4080
        string[] MyLogic = new string[] { "0-4080" };
        //oya4080
        string[] MyReadPast = new string[] { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL4080HP()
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
            // With no condition in front, every record that reaches CalcHP_Core gets this call.
            cm_Chiiki_Kasan(rec, logic, HO_FLAG());
        }
    }


}
