/*
 * Logic 14115 acts only when GS.SBL_KOSHITSU_NOYAKUZAI equals 1. In that case CalcHP_Core calls
 * SBL_MUKOU_KO_LC three times for the current record and logic, once each for 134, 135 and 137,
 * with identical remaining arguments. ReadPast declares nothing, and every other member defers to
 * SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

using static SBLBase.HokenDefined;

namespace SBLogic.halgo9 {
    /// <remarks>エタノールを注液するのに特殊な注入器具</remarks>
    [ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("3723C4EA-D7A3-43fc-A7A1-A4C74B43F405")]
    [AutomationProxy(false)]
    public class SBL14115HP : SBLBaseHP , ISBLogicHP {
        private readonly string[] MyLogic = new string[] { "0-14115" };
        private readonly string[] MyReadPast = new string[] { };
        private short MySBPhase = SBPHASE_DEFAULT;
        public SBL14115HP() { }

        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast() {
            return MyReadPast;
        }

        public override void Init(Object[] oVT) {
            base.Init(oVT);
        }

        //========Property=========
        public override Int64 STARTDATE() {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE() {
            return base.ENDDATE();
        }

        public override short SBPhase() {
            // アルゴリズムフェーズ指定。デフォルトは主作用。「no」を指定で、終了ロジックとなる
            // ここは変えない
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle,AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core() {
            HOKEN_IF(GS.SBL_KOSHITSU_NOYAKUZAI == 1);

            // 個室での使用の場合は、算定不可
            SBL_MUKOU_KO_LC(rec, logic, 134, 6, 0, 0, 0, 0, 0);
            // The three calls differ only in their code argument, so covering another code means
            // another call with the same pattern.
            SBL_MUKOU_KO_LC(rec, logic, 135, 6, 0, 0, 0, 0, 0);
            SBL_MUKOU_KO_LC(rec, logic, 137, 6, 0, 0, 0, 0, 0);

            // Closes the HOKEN_IF opened on the GS test. This method uses no C# if on HO_FLAG(),
            // unlike logics that wrap their block in one.
            HOKEN_END_IF();
        }
    }
}
