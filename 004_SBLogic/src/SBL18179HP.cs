/*
 * Leaves the current record alone only when IS_TAIIN_DAY holds for rec and the TaibyouInSum count
 * is at most 60; otherwise it marks the record HO_MUKOU. CalcHP_Core gets the count from
 * COUNT_NYUIN_KIKAN_NISUU. It then uses a HOKEN_IF block whose true branch is empty and whose
 * HOKEN_ELSE branch does the marking.
 */
namespace SBLogic
{
    using System;
    using System.Runtime.InteropServices;
    using SBLBase;
    using SBLogic.halgo4;
    using SailBoatLib;

    [Guid("BEB4DD6D-8D54-49e7-A005-4D96D00015A4"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL18179HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-18179" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL18179HP()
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
            int KousinKikan, NyuinKikan, TaibyouInSum;
            // 算定対象期間の最終日、入院の最長期間、総体病棟滞在日数を求める
            COUNT_NYUIN_KIKAN_NISUU(out KousinKikan, out NyuinKikan, out TaibyouInSum);

            // !(TaibyouInSum > 60) admits 60 itself. A sum of 60 on an IS_TAIIN_DAY record takes
            // the empty branch, while 61 falls to HOKEN_ELSE. A record failing IS_TAIIN_DAY is
            // marked whatever the sum.
            HOKEN_IF(IS_TAIIN_DAY(rec) && !(TaibyouInSum > 60));
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
