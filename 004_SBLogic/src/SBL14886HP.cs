/*
 * Registers the logic "0-14886" with no past-read entries and decides it from the current record
 * alone. For a record where IS_GAIRAI(rec) holds, SBL_SANTEI gets MASTER_TEN(rec); otherwise the
 * state is set to HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    [Guid("90BFC821-1EDE-4e56-B981-8199C420DF3D"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14886HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-14886" };

        /// <summary>
        /// Empty, so no earlier data is requested for this logic.
        /// </summary>
        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL14886HP()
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
            // Both blocks below are plain scopes that C# enters one after the other. Only the
            // HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls around them decide whether SBL_SANTEI or
            // SBL_JYOUTAI_KETUSTEI applies.
            HOKEN_IF(IS_GAIRAI(rec));
            {
                //点数合致か
                SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
            }
            HOKEN_ELSE();
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }
    }
}
