/*
 * Records a charge for the current record under its single logic code, using the record's own
 * master points and a count of 1. Every other member either returns a fixed value or forwards to
 * the base class.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>
    /// The GUID identifies the class to COM clients, so it must stay unchanged.
    /// ClassInterfaceType.None exposes the class only through the interfaces it implements.
    /// </summary>
    [GuidAttribute("5af21317-22f3-443a-8657-28a39599bd88")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1184HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[]{
								"0-1184",//後発医薬品調剤体制加算１[8]取消
                            };
        private string[] MyReadPast = new string[]{
							};

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1184HP()
        {
            ;
        }

        public override uint[] GetLogicsHP(){return ParseMyLogic(MyLogic);}
        public override string[] ReadPast() { return MyReadPast; }
        public override void Init(object[] oVT) { base.Init(oVT); }
        public override long STARTDATE() { return base.STARTDATE(); }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override short SBPhase() { return MySBPhase; }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) { base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf); }

        protected override void CalcHP_Core()
        {
			SBL_SANTEI( rec, rec, logic, hoken[rec].MASTER_TEN(),1 );
        }
    }
}
