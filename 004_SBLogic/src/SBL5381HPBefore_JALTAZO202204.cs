/*
 * Runs before the scoring phase for logic 5381 and scores nothing itself. CalcHP_Core casts HC07
 * to IMCINF07 and calls DeferCall with the child logic, code 18576 and 1.
 */
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    public class SBL5381HPBefore_JALTAZO202204 : SBLBaseHP_JALTAZO202204
        , ISBLogicHP
    {

        string[] MyLogic = { "0-5381" };
        string[] MyReadPast = { };

        public SBL5381HPBefore_JALTAZO202204()
            : base()
        {

        }

        /// <summary>
        /// 処理フェーズ
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_BEFORE;

        /// <summary>
        /// 算定処理実施対象フェーズ
        /// </summary>
        public override short SBPhase()
        {
            // SBPHASE_BEFORE places this class in a different phase from the SBPHASE_DEFAULT
            // classes.
            return MySBPhase;
        }

        /// <summary>
        /// ロジックコードリストの取得
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// CalcHPサブメソッドの実装 
        /// </summary>
        protected override void CalcHP_Core()
        {
            int rec1 = REC();
            // GetChildLogic supplies the logic passed to DeferCall, which receives it cast from
            // uint to int.
            uint logic1 = GetChildLogic();
            ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic1, 18576, 1);
        }
    }
}
