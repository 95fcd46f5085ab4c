/*
 * Registers a billing logic under the single code "0-14436", valid from the STARTDATE_201804 start
 * date, with no past-reading entries and the default phase. CalcHP passes all its arguments
 * straight to the base class, while CalcHP_Core looks up one matching item in the record and
 * either records half its master points, rounded, or sets the logic's state to HO_MUKOU.
 */
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14436HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these code strings into the uint array that GetLogicsHP returns.
        /// </summary>
        string[] MyLogic = new string[] { "0-14436" };
        string[] MyReadPast = new string[] { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region "ISBLogicHP インターフェイス関数"
        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast() { return MyReadPast; }
        public override void Init(object[] oVT) { base.Init(oVT); }
        public override long STARTDATE() { return STARTDATE_201804; }
        public override long ENDDATE() { return base.ENDDATE(); }
        public override short SBPhase() { return MySBPhase; }

        /// <summary>
        /// SBL14436HPの計算処理
        /// </summary>
        /// <param name="AlgoHandle">総合算定エンジンのハンドル</param>
        /// <param name="AlgoRec">総合算定エンジンのレセ識別コード</param>
        /// <param name="Algologic">総合算定エンジンの起動されたロジック</param>
        /// <param name="Algo_Hoken_if_buf">総合算定エンジンが、ループを回した時の保険if番号（配列になっています）</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        #endregion

        /// <summary>
        /// SBL14436HPのメイン処理本体
        /// </summary>
        protected override void CalcHP_Core()
        {
            int he = SBL_SEARCH_1_BY_LC(rec,
                16737u, 6, 0, 0,
                0, 0, 0, 0, 0, 0, 0);

            // The result of this existence check on index he decides which of the two branches
            // below runs.
            HOKEN_IF(HOKEN_EXIST(he));
            // Half the master points is rounded half up by R4SHA5NYU; for example, 15 points gives
            // 7.5, which becomes 8, recorded once.
            SBL_SANTEI(rec, rec, logic, R4SHA5NYU(hoken[he].MASTER_TEN() * 0.5), 1);  //四捨五入
            HOKEN_ELSE();
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
