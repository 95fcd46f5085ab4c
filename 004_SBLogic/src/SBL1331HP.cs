/*
 * Computes the point total for logic 1331 on the current record. It starts from the record's
 * master points and, inside the date range checked against HokenDefined.H8_START_DATE, adds a
 * night-nursing component when 5250 and one of 6063 or 6064 are found. The total then goes through
 * the inpatient, outing and specific-inpatient-period reductions and is submitted with
 * SBL_SANTEI_CK. All of the arithmetic sits in CalcHP_Core. The other overrides return the logic
 * list, an empty past-reference list, the default phase and the base dates, and CalcHP only
 * forwards to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 保健師助産師看護師等連携充実加算
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("3e3970ad-87e5-4bc4-88e4-29717f5c02ba"), AutomationProxy(false)]
    public class SBL1331HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic in GetLogicsHP turns the single entry "0-1331" into the logic number the
        /// host reads.
        /// </summary>
        private string[] MyLogic = new string[] { "0-1331" };
        /// <summary>
        /// This array is empty, so ReadPast asks for no past-record references for this logic.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        ///--------------------------------------------------
        ///  @name   GetLogicsHP()
        ///  @brief
        ///  @note   sh/pg2/Algo.c:5113～5116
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
        ///              1130-1131 助産師等連携充実加算
        ///  @note
        ///--------------------------------------------------
		///--------------------------------------------------
        /// <summary>
        /// 算定ロジック
        /// </summary>
        /// <returns> </returns>
        /// <remarks>sh/pg2/algo.c 1758～1819</remarks>
        protected override void CalcHP_Core()
        {
            // STen and CSTen are both needed: STen keeps the total before the reductions, and
            // CSTen carries the reduced value that is submitted.
            int STen = 0;
            int CSTen = 0;
            int a1331 = 0;

            // STen starts from the record's own master points, and the branches below add to it.
            STen = hoken[rec].MASTER_TEN();
            // The night-nursing addition is considered only when CHECK_KEISAN_HANNI places the
            // calculation date in the range from 0 to HokenDefined.H8_START_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H8_START_DATE));
            {
                // Record 5250 must be found with search mode 4 before either the 6063 or the 6064
                // variant is looked at.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5250, 4)));
                {
                    // 6063 is tested first and 6064 only through HOKEN_ELSE_IF, so when both are
                    // present the points come from GETTEN variant 1 with TEN_KANGO_YAKAN1.
                    HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6063, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                    {
                        // GETTEN's result is cast to int and added to STen; a1331 stays 0 and is
                        // only passed through as an argument.
                        ADD(ref STen, (int)GETTEN(a1331, 5250, 113, 1081, 1, HokenDefined.TEN_KANGO_YAKAN1()));
                    }
                    HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6064, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                    {
                        // This is the fallback for 6064: GETTEN variant 2 with TEN_KANGO_YAKAN2,
                        // added the same way.
                        ADD(ref STen, (int)GETTEN(a1331, 5250, 113, 1081, 2, HokenDefined.TEN_KANGO_YAKAN2()));
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
                // This call sits after the inner HOKEN_END_IF, so it belongs to the date-range
                // block rather than to the 5250 test. It receives the zero-terminated list {5250}
                // and 1.
                SET_PRITY_LC_INSHOHU(new uint[] { 5250, 0 }, 1);
            }
            HOKEN_END_IF();

            // CSTen is the copy that the reductions lower, while STen keeps the earlier total so
            // the two can be compared.
            CSTen = STen;
            // SBL_NYUIN_GENGAKU adjusts CSTen in place through ref, with three TRUE flags followed
            // by FALSE.
            SBL_NYUIN_GENGAKU(rec, ref CSTen, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE);
            // STen is overwritten only when the global outing flag is 1 and the reduction actually
            // changed the value. For example, STen 120 reduced to CSTen 60 makes STen 60, and
            // cm_H14TokuteiNyuinRyouTouGensan and cm_Gaihaku then see 60 as the base.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && STen != CSTen);
            {
                //外泊にかかった場合
                SET_NUM(ref STen, CSTen);
            }
            HOKEN_END_IF();
            //************

            //保医発0424第6号「特定入院期間における点数寄与方式の取扱いについて」情報提供（平成１４年５月６日）
            //H14.4.1以降特定入院期間減算対応
            cm_H14TokuteiNyuinGensan(rec, ref CSTen);

            //保医発0424第6号「特定入院期間における両投与方式の取扱いについて」情報提供（平成１４年５月６日）
            //H14.4.1以降特定入院期間内両投与の場合は１／２を算定する
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref CSTen, STen);

            //************
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, CSTen);

            ///*** 入院料の包括対象で請求する場合の対応 **********/
            /*** H11.5.27 ***/
            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), STen));
            {
                // The three kasan helpers run only when cm_Gaihaku returns false for this record,
                // logic and STen, and each one takes the current HO_FLAG().
                cm_SeiShinKaSoChi_Kasan(rec, logic, HO_FLAG());
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
                cm_Ritou_Kasan(rec, logic, HO_FLAG());

                // When 6102 is found with search mode 8 and R_MUKOU_MUSHI_REC, SETDENCD_LOC is
                // called with 4 for this record.
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6102, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));
                {
                    SETDENCD_LOC(rec, 4);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
        }
    }
}
