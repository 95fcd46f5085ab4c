/*
 * Covers codes 2384 and 2385 with no past-record entries. It calls SBL_MUKOU_KO_LC on oya_logic
 * and oya_logic+1 with 5, where SBL2260HP passes 4.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
// 2384	R3.8まで	日ごと	手術医療機器等精度・信頼性管理料
// 2385	R3.8まで	日ごと	手術医療機器等安全使用管理複合化加算
//uses SBLBase.HokenDefined.ppOyaLogic

    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("23a3ee3a-be06-4a48-8aa4-5182cd2b95f3")]
    public class SBL2384HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-2384","0-2385" };
        string[] MyReadPast = new string[] {  };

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
            // ●2別の保険レセに対象点数あり
            // ＝要対応
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic+1, 5 , 0,0,0,0,0);
        }
    }
}
