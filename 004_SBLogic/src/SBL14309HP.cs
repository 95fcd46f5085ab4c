/*
 * Registers the single logic 14309 and, on calculation, makes one SBL_MUKOU_KO_LC_SHOHOU_ID1 call
 * for the current record and logic with fixed code lists. Every other member either forwards to
 * SBLBaseHP or returns a field set when the object is built. The class is exposed to COM under the
 * Guid below with no generated class interface, so callers reach it through ISBLogicHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("66899821-3B17-4989-AA95-5F3D945B3BA0")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14309HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14309" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL14309HP()
        { }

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
            // Reads the record and logic through REC() and LOGIC() rather than the rec and logic
            // members the other classes use, then casts both to uint for the helper.
            int Rec = REC();
            int Lg = LOGIC();

            int iOther_soft = 992;                                              //他のソフト

            // The second list holds seven HokenDefined categories and, like the one-code list
            // before it, ends in 0, as every uint list passed in these classes does, so keep that
            // trailing 0 when adding entries.
            SBL_MUKOU_KO_LC_SHOHOU_ID1(Rec, (uint)Lg, (uint)iOther_soft, new uint[] { 5926, 0 }, new uint[] { (uint)HokenDefined.NAIHUKU, (uint)HokenDefined.TONHUKU, (uint)HokenDefined.GAIYOU, (uint)HokenDefined.CHUYAKU, (uint)HokenDefined.CHUSHA, (uint)HokenDefined.SHOCHI, 0 }, 5, 0, 0, 0, 0, 0);
        }
    }
}
