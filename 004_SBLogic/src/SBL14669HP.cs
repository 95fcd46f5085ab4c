/*
 * Registers the logic "0-14669" with no past-read entries and decides it from the current record
 * alone. When hoken[rec].IS_NYUIN() is false, SBL_SANTEI gets the record's MASTER_TEN; otherwise
 * the state is set to HO_MUKOU. No other record is searched.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    [Guid("B4849043-EE05-43b1-91EC-7BA1E6BD855E"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14669HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-14669" };

        /// <summary>
        /// An empty array, so ReadPast asks for no earlier data for this logic.
        /// </summary>
        private string[] MyReadPast = { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14669HP()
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
            // The braces below are plain C# scopes, so both calls are reached in order. Which one
            // takes effect is left to the HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls around them.
            HOKEN_IF(!hoken[rec].IS_NYUIN());
            {
                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            }
            HOKEN_ELSE();
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }
    }
}
