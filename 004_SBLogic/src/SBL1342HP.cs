/*
 * Decides whether logic 1342 is valid on the current record rather than computing points.
 * CalcHP_Core counts entries of this logic at the inpatient-day location, searches for earlier
 * entries of the same logic and for 2430, and marks the record HO_YUKOU or HO_MUKOU through
 * SBL_JYOUTAI_KETUSTEI. The remaining overrides return the logic list, an empty past-reference
 * list, the default phase and the base dates, and CalcHP forwards to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 新生児訪問指導料（２回目以降）
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("75032c9e-0d71-49a3-b8ec-413e034d4bb7"), AutomationProxy(false)]
    public class SBL1342HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns "0-1342" into the single logic number that GetLogicsHP reports.
        /// </summary>
        private string[] MyLogic = new string[] { "0-1342" };
        /// <summary>
        /// There are no past-reference definitions, so ReadPast returns an empty array.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        ///--------------------------------------------------
        ///  @name   GetLogicsHP()
        ///  @brief
        ///  @note   sh/pg2/Algo.c:3835～3838
        ///          実装した論理はreturnで返す
        ///--------------------------------------------------
        /// <summary>実装した論理を返す</summary>
        /// <returns>実装した論理の配列</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic); //評価ロジックを記載
        }

        ///--------------------------------------------------
        ///  @name   ReadPast()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>実装論理で参照する過去点を定義</summary>
        /// <returns>実装論理で参照する過去点定義の配列
        /// 形式は以下の通り
        /// 基点ロジック,単位,参照単位,過去桁数,過去ロジック,参照method,年齢下限,年齢上限,性別
        /// 例: { "100,日,1,2,400,0,0,0,1" }</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        ///--------------------------------------------------
        ///  @name   Init()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>初期化</summary>
        /// <param name="oVT">引数に指定した配列に求点エレメントを返す(VB用)</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        ///--------------------------------------------------
        ///  @name   STARTDATE()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>施行開始年月日</summary>
        /// <returns>施行開始年月日</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        ///--------------------------------------------------
        ///  @name   ENDDATE()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>施行終了年月日</summary>
        /// <returns>施行終了年月日</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        ///--------------------------------------------------
        ///  @name   SBPhase()
        ///  @brief
        ///  @note   食事箋に渡す食事段階を返します
        ///                  Sb12Defined.SBPHASE_NOTSET      常温
        ///                  Sb12Defined.SBPHASE_UNDEF       不明
        ///                  Sb12Defined.SBPHASE_TEIONSIKI   軟菜食
        ///                  Sb12Defined.SBPHASE_TEIONLIQUID 常菜流動食
        ///                  Sb12Defined.SBPHASE_NANSOKU     軟菜極軟菜
        ///                  Sb12Defined.SBPHASE_KAYUGO      粥食軟菜遷延性
        ///                  Sb12Defined.SBPHASE_KAYUZEN     粥食常菜遷延性
        ///                  Sb12Defined.SBPHASE_KAYUZEN_C2C 粥食常菜中間
        ///                  Sb12Defined.SBPHASE_KAYUGO_C2C  粥食軟菜中間
        ///                  Sb12Defined.SBPHASE_GOTAI       固体成分開始食
        ///                  Sb12Defined.SBPHASE_KAYUZEN_C2T 遷延常菜開始食
        ///--------------------------------------------------
        /// <summary>食事段階を返す</summary>
        /// <returns>食事段階</returns>
        public override short SBPhase()
        {
            return MySBPhase; //HokenDefined.vb でdefineされたPHASEを返す
        }

        ///--------------------------------------------------
        ///  @name   CalcHP()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
		///--------------------------------------------------
        /// <summary>HPから直接呼ばれる一番外側の計算</summary>
        /// <param name="AlgoHandle">papam</param>
        /// <param name="AlgoRec">papam</param>
        /// <param name="Algologic">papam</param>
        /// <param name="Algo_Hoken_if_buf">papam</param>
        /// <returns></returns>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        ///--------------------------------------------------
        ///  @name   CalcHP_Core
        ///  @brief  実際の計算ロジックを記載
        ///              1150-1342 新生児訪問指導料（２回目以降）
        ///  @note
        ///--------------------------------------------------
		///--------------------------------------------------
        /// <summary>
        /// 算定ロジック
        ///    乳幼児入院で２回目以降を点数計算
        /// </summary>
        /// <returns> </returns>
        /// <remarks>sh/pg2/algo.c 2403～2419</remarks>
        protected override void CalcHP_Core()
        {
            // N and S are out results of COUNT_SUM_LC, and only N enters the condition below.
            int N = 0;
            float S = 0.0f;
            // The count is taken at HokenDefined.R_NYUINBI rather than at rec.
            int loc = SBLBase.HokenDefined.R_NYUINBI;
            // Each uint logic list given to the helpers in these files ends with a 0, and here the
            // list holds only the current logic.
            uint[] logics = new uint[] { logic, 0 };
            COUNT_SUM_LC(loc, logics, 1, out N, out S);
            // The record is valid when N is exactly 1, or when this logic is found with offsets
            // -1, 0, -1, or when it is found under R_MUKOU_MUSHI_REC and the 2430 search result is
            // nonzero. Because && binds tighter than ||, the 2430 test applies only to the
            // R_MUKOU_MUSHI_REC search. For example, N = 2 with no plain match but a match under
            // R_MUKOU_MUSHI_REC and 2430 found gives valid; the same case without 2430 gives
            // invalid.
            HOKEN_IF( N == 1 || (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, logic, 4, -1, 0, -1)) || (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, logic, 4, -1, 0, -1, 0, HokenDefined.R_MUKOU_MUSHI_REC))) && (SBL_SEARCH_1_BY_LC(rec, 2430, 4, -1, 0, -1, 0, HokenDefined.R_MUKOU_MUSHI_REC)) != 0));
            // Both SBL_JYOUTAI_KETUSTEI calls are plain statements framed by HOKEN_IF, HOKEN_ELSE
            // and HOKEN_END_IF, so the valid/invalid choice is carried by that bracket of calls
            // rather than by a C# branch, and the four calls must stay in this order.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_YUKOU);
		    HOKEN_ELSE();
            // This sets HO_MUKOU for this logic on rec when none of the conditions above held.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
