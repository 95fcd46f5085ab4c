/*
 * Registers the logic "0-1997" with one past-read entry. When GET_HOBETU(rec) is 117 and the
 * record is outpatient, SBL_SANTEI_CK gets the record's MASTER_TEN with the same fixed arguments
 * 2, 0, 80, 0, 96, 1 that logic 1621 uses. Otherwise the state is set to HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("77d798b8-19af-4397-b18e-8cabaff0efd6"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1997HP : SBLBaseHP, ISBLogicHP
    {

        private string[] MyLogic = { "0-1997" };

        private string[] MyReadPast = { "1997,月,0,1,1997,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1997HP()
        {
        }

        #region SeikyuuLogic法定レセプト表示用ロジックメソッド
        //SBLogic実装必要メソッド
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

        public override Int64 STARTDATE()
        {
            //判定する期間は修正不可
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
        #endregion

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int AlgoHokenIf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, AlgoHokenIf);

        }

        protected override void CalcHP_Core()
        {
            // Because of &&, IS_GAIRAI is only called when GET_HOBETU(rec) returns 117.
            HOKEN_IF(GET_HOBETU(rec) == 117 && hoken[rec].IS_GAIRAI());
            {
                SBL_SANTEI_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
            }
            HOKEN_ELSE();
            // Not braced, unlike the true case, but C# runs it in sequence either way. Only the
            // HOKEN_ELSE and HOKEN_END_IF calls around it tie it to the false case.
            SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
