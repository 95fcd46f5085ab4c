/*
 * Sets the state of the current record for logic 0-14095 from hoken[targRec].NENREI(), marking it
 * HO_YUKOU below 6 and HO_MUKOU otherwise. The base class drives CalcHP_Core; this class only
 * supplies its logic number, a single empty ReadPast entry and the default phase.
 */
namespace SBLogic
{
    using SailBoatLib;
    using SBLBase;

	public class SBL14095HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        /// <summary>自ロジック番号</summary>
        string[] MyLogic = new string[] { "0-14095" };
        /// <summary>自ロジック読み込み対象日付</summary>
        string[] MyReadPast = new string[] {""};

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14095HP_JALTAZO202004()
        {
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast() {
            return MyReadPast;
        }

        protected override void CalcHP_Core()
        {
            int targRec = REC();		//対象データ
            uint myLogic = GetChildLogic();         //子ロジック(数式項目・枝番付き)

            // The branch turns on a strict less-than: a NENREI() of 5 selects HO_YUKOU, while 6
            // already selects HO_MUKOU.
            HOKEN_IF(hoken[targRec ].NENREI() < 6);
            SBL_JYOUTAI_KETUSTEI(targRec, myLogic, HokenDefined.HO_YUKOU);
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(targRec, myLogic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
