/*
 * Registers logic 100 and, when run, forces a full garbage collection and waits for pending
 * finalizers; it calculates nothing. The class has no constructor of its own, so C# supplies a
 * public parameterless one that calls the base.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLogic;

namespace SBLogic
{
    [
        AutomationProxy(false)
        ,ClassInterface(ClassInterfaceType.None)
        ,Guid("C5D4706D-6533-4492-8684-78B54E715B62")
        ]

    public class SBLGC : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// A single logic number, which GetLogicsHP parses the same way as the other classes here.
        /// </summary>
        private //logic
            string[] MyLogic = {
                        "0-100",
            };
        private //実施年月
            string[] MyReadPast = {
                        "",
            };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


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

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        protected override void CalcHP_Core()
        {
            // ガベージコレクションを行い、メモリの解放を行う
            System.GC.Collect();
            // Called after Collect so that finalizers queued by that collection have finished
            // before CalcHP_Core returns; the call blocks until then.
            System.GC.WaitForPendingFinalizers();
        }

        // AlgoToLocandCompilerRuleで呼出
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

    }
}
