/*
 * Covers codes 2260 and 2261. For whichever is being computed, it calls SBL_MUKOU_KO_LC on the
 * pair oya_logic and oya_logic+1 with 4. ReadPast returns a single daily entry, which starts with
 * 2261.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    // 2260	R4.1以前	日ごと	生体臓器移植に係るレシピエント画像記録管理療養
    // 2261	R4.1以前	日ごと	生体臓器移植に係るレシピエント画像提供管理療養
    //uses SBLBase.HokenDefined.ppOyaLogic

    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("a42ad110-964b-4d72-80fb-c33a2ae3fcf8")]
    public class SBL2260HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-2260", "0-2261" };
        /// <summary>
        /// There is one past entry for the two codes in MyLogic.
        /// </summary>
        string[] MyReadPast = new string[] { "2261,日,0,1,2260,0,0,0,1" };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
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
            return (base.STARTDATE());
        }
        public override long ENDDATE()
        {
            return (base.ENDDATE());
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
            // * ●２別の保険レセで算定されている対応の点数レセに対象点数あり
            // *	＝要対応
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic+1, 4, 0, 0, 0, 0, 0);
        }

    }
}
