using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 総診避妊手術
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14437HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>
        /// The "0-14437" entry is the only logic code this class claims; the prefix and number are
        /// parsed by ParseMyLogic in the base class.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14437" };
        /// <summary>
        /// Empty, so no past records are loaded before CalcHP_Core runs and the rule looks only at
        /// the current claim.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        ///--------------------------------------------------
        ///  @name   GetLogicsHP()
        ///  @brief
        ///  @note   sh/pg2/Algo.c:3307～3310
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
            // This is the only date override here: the rule takes effect from STARTDATE_201804,
            // while the end date still comes from the base class.
            return STARTDATE_201804;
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
        ///  @note
        ///--------------------------------------------------
        ///--------------------------------------------------
        /// <summary>
        /// 算定ロジック
        /// 前精検査(1832)又は後精検査(1833:吸入用化合物の場合)を実施
        /// </summary>
        /// <returns> </returns>
        protected override void CalcHP_Core()
        {
            int loc = 0;
            // The first search looks for code 1832 with mode 6. Its result decides which branch
            // runs, so the 1833 search happens only when 1832 is absent.
            loc = SBL_SEARCH_1_BY_LC(rec, 1832, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // HOKEN_IF and the matching HOKEN_END_IF must stay paired, because the base tracks the
            // nesting of these blocks.
            HOKEN_IF(HOKEN_EXIST(loc));
            {
                // The input procedure is billed only when the found record's SHOCHI_JIKAN is at
                // least 6.0. A value of 5.9 bills nothing.
                HOKEN_IF(hoken[loc].SHOCHI_JIKAN() >= 6.0);
                {
                    SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);    // 入力した診療行為を算定
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE();
            {
                //後精検査の検索
                loc = SBL_SEARCH_1_BY_LC(rec, 1833, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                // This is a plain if rather than HOKEN_IF, and it reads hoken[loc] only when
                // 1833 was found. Only a TANNI of exactly 20 brings the 6.0
                // threshold into play.
                if (HOKEN_EXIST(loc))
                if (hoken[loc].TANNI() == 20)
                {
                    HOKEN_IF(hoken[loc].SHOCHI_JIKAN() >= 6.0);
                    {
                        SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);    // 入力した診療行為を算定
                    }
                    HOKEN_END_IF();
                }
                else
                {
                    // If 1833's TANNI is anything other than 20, the input procedure is billed at
                    // its master points with no time check.
                    SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);    // 入力した診療行為を算定
                }
            }
            HOKEN_END_IF();
        }
    }
}
