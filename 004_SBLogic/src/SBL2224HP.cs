/*
 * Registers logics 2224 and 2225, and asks for past data on 2225 against 2224 through one ReadPast
 * entry. In CalcHP_Core, it makes a single SBL_MUKOU_KO_LC call over the parent logic and the one
 * numbered after it.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("d6fbdb61-136e-4f00-b7d1-794924d2fbb4")]              // このクラスのGUID
    [ClassInterface(ClassInterfaceType.None)]                    // インターフェース定義はしない（後期バインディング用に ICLSNO の定義を生成しない＝Visual C++から直接呼びたい場合はtrueの方が良い）
    [AutomationProxy(false)]
    public class SBL2224HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2224", "0-2225"};
        /// <summary>
        /// The two logic numbers in this entry are the same pair listed in MyLogic.
        /// </summary>
        private string[] MyReadPast = { "2225,日,0,1,2224,0,0,0,1" };
        //指数0-1 過去指数0-6(過去→現状順）
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL2224HP() { }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override String[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(Object[] oVT)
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

        // 計算部分本体
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Example: with oya_logic 2224, the pair passed is 2224 and 2225, matching MyLogic.
            // The call is made the same way whichever of the two logics is current, with 4 and
            // zeros for the remaining arguments.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 4, 0, 0, 0, 0, 0);
        }
    }
}
