/*
 * Marks the current record HO_MUKOU when the TaibyouInSum count from COUNT_NYUIN_KIKAN_NISUU is
 * below 15. CalcHP forwards to the base class. CalcHP_Core makes one count call followed by a
 * plain C# if, so no HOKEN_IF block is involved.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;
    using SBLogic.halgo4;
    using SailBoatLib;

    [Guid("91B66DD6-D651-48f9-8F20-3F05296EE02A"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14779HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14779" };
        private string[] MyReadPast = new string[0];
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14779HP()
        {
        }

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
            // The call below assigns all three as out arguments.
            int KousinKikan, NyuinKikan, TaibyouInSum = 0;

            // 算定対象期間の最終日、入院の最長期間、総体病棟滞在日数を求める
            COUNT_NYUIN_KIKAN_NISUU(out KousinKikan, out NyuinKikan, out TaibyouInSum);

            // The test is strictly below 15. A sum of 14 gives HO_MUKOU, while 15 or more leaves
            // the record's state untouched by this class.
            if (TaibyouInSum < 15)
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
        }
    }
}
