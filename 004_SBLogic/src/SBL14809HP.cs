/*
 * Decides the points and follow-up marks for logic code 14809 on the SBLBaseHP engine, working on
 * the shared hoken array at record rec. CalcHP_Core holds the rules. It first finds the nearest
 * earlier discharge day of another admission. It then sets a points value when NYUIN_NICHI() is at
 * most 5, and passes it to SBL_SANTEI_CK. Next it looks up related records by logic code and item
 * code. For calculation dates from H2604_START_DATE, those records decide whether other add-on
 * results are marked and whether this logic is flagged through SET_PRITY_LC_INSHOHU.
 */
using System;
using System.Windows.Forms;

using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    [System.Runtime.InteropServices.Guid("F5097F5C-E7E7-4546-9B94-C5D1CF8D1D2D")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14809HP : SBLBaseHP, ISBLogicHP
    {
        #region "コンストラクタ・プロパティ"
        public SBL14809HP()
        {
        }
        /// <summary>
        /// Logic codes this class answers for, in the text form read by ParseMyLogic; only 14809
        /// here.
        /// </summary>
        private string[] MyLogic = { "0-14809" };
        /// <summary>
        /// Past-data requests handed out by ReadPast: four comma-separated entries, each beginning
        /// with 14809. Two use 週 and two use 日. The one naming 16711 matches the code searched
        /// again in CalcHP_Core.
        /// </summary>
        private string[] MyReadPast = { "14809,週,1,0,4070,0,0,0,1", "14809,週,1,0,4592,0,0,0,1", "14809,日,5,1,1200,0,0,0,1", "14809,日,5,1,16711,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        #region "オーバーライド メソッド"
        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(MyLogic);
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
            return base.STARTDATE();
        }
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            #region "変数宣言"
            int wiHandle = -1;
            int wiTen = 0;
            int wiIndex = 0;
            int wiGairaiIndex = 0;
            int wiHandleRonri = 0;
            int wiPrst = 0;
            Array wik_Array = new int[5];
            int i = 0;

            int wiCheckIndex;
            int wiIndex2 = 0;

            bool wbBunretsu = false;
            #endregion

            wiPrst = 0;
            // Walks back from rec to record 1 (index 0 is not visited), looking for the nearest
            // discharge-day record whose comeh_no differs from rec's. Its comeh_no becomes wiPrst,
            // and the loop stops at the first match. With no match wiPrst stays 0, which the
            // condition below reads as no earlier admission.
            for (i = rec; i > 0; --i)
            {
                if (HokenDefined.HC01.MI_IS_TAIIN_DAY(PHALGO_STRUCT(), i) != 0)
                {	//退院日
                    if( hoken[rec].comeh_no != hoken[i].comeh_no )
                    {
                        wiPrst = (int)hoken[i].comeh_no;
                        break;
                    }
                }
            }
            // When a logic-5907 record (kind 6, last two arguments 78) exists, wiPrst is set back
            // to 0 under HOKEN_IF, so the R_1WEEK check below is bypassed.
            wiHandle = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 78, 78);
            HOKEN_IF(HOKEN_EXIST(wiHandle));
            {
                SET_NUM(ref wiPrst, 0);
            }
            HOKEN_END_IF();

            // Condition for the points step: NYUIN_NICHI() is at most 5, and either wiPrst is 0 or
            // CK_INAI(R_1WEEK, wiPrst) is false. wiTen starts from the master score of rec.
            HOKEN_IF(hoken[rec].NYUIN_NICHI() <= 5 && ((wiPrst == 0) || !CK_INAI(HokenDefined.R_1WEEK, wiPrst)));
            {
                // 10点
                SET_NUM(ref wiTen, MASTER_TEN(rec));

                wiHandle = SBL_SEARCH_1_BY_LC(rec, 981, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                HOKEN_IF(HOKEN_EXIST(wiHandle));
                {
                    // When a logic-981 record exists, the score comes from GETTEN_LOC with 1 and
                    // wiTen - 71; for a master score of 100 the value passed is 29. Data codes 1
                    // are also set on rec.
                    SET_NUM(ref wiTen, GETTEN_LOC(rec, 1, wiTen - 71));
                    // データ区分２＝２
                    SET_HOKEN_SEQ2(rec, 1);
                    SETDENCD_LOC(rec, 1);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Passes wiTen to SBL_SANTEI_CK as the points for rec under this logic.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, wiTen);

            // Both handles are looked up once here and read only in the H2604 stage, where either
            // one on a non-discharge day asks for processing.
            wiHandle = SBL_SEARCH_1_BY_LC(rec, logic, 2, 0, 208, 0, 96, 0, 0, 0, 0, 0);
            wiHandleRonri = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 74, 74);

            // 入院初日からを検索
            wiIndex2 = 1 - hoken[rec].NYUIN_NICHI();
            // wiIndex2 is 1 - NYUIN_NICHI(), for example -4 on day 5, and is used as the start
            // offset for the search. Item code 56 is searched first. When it is not found and
            // HO_FLAG() is set, logic 16711 is searched over the same range instead.
            wiIndex = SBL_SEARCH_1_BY_CODE(rec, 56, -1, -1, 4, wiIndex2, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_NOT_EXIST(wiIndex));
            {
                // 事後
                if (HO_FLAG())
                {
                    wiIndex = SBL_SEARCH_1_BY_LC(rec, 16711, 4, wiIndex2, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                }
            }
            HOKEN_END_IF();

            // Item-code-194 record whose R_1RAIIN period date is compared with rec's date in the
            // H2604 stage.
            wiGairaiIndex = SBL_SEARCH_1_BY_CODE(rec, 194, 4, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(CHECK_KEISAN_HANNI( GET_KEISAN_DATE(),
                                         HokenDefined.H2604_START_DATE,
                                         HokenDefined.KEISAN_END_DATE ));
            {
                //事後
                if (HO_FLAG())
                {
                    // wblProcessing decides whether add-on results are marked, and each later
                    // check overwrites the earlier one. A non-discharge day with wiHandle or
                    // wiHandleRonri sets it. A wiIndex record on rec's day clears it and sets
                    // wbBunretsu, while one on another day sets it. The wiGairaiIndex check has
                    // the last word.
                    bool wblProcessing = false;
                    HOKEN_IF_PLACEHOLDER_REMOVED:
                    if (!IS_TAIIN_DAY(rec))
                    {
                        if (HOKEN_EXIST(wiHandle) || HOKEN_EXIST(wiHandleRonri))
                        {
                            wblProcessing = true;
                        }
                    }
                    if (HOKEN_EXIST( wiIndex ))
                    {
                        if (  hoken[wiIndex].day == hoken[rec].day )
                        {
                            wbBunretsu = true;
                            wblProcessing = false;
                        }
                        else
                        {
                            wblProcessing = true;
                        }
                    }
                    if (HOKEN_EXIST(wiGairaiIndex))
                    {
                        int[] wiarrGairaiDay = new int[3];

                        CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_1RAIIN, wiGairaiIndex, ref wiarrGairaiDay);
                        // wiarrGairaiDay holds year, month and day. hoken[rec].year is compared
                        // after adding 1900, so a stored 114 matches 2014.
                        if (wiarrGairaiDay[0] == hoken[rec].year + 1900 &&
                                 wiarrGairaiDay[1] == hoken[rec].month &&
                                 wiarrGairaiDay[2] == hoken[rec].day
                                 )
                        {
                            wbBunretsu = true;
                            wblProcessing = false;
                        }
                        else
                        {
                            wblProcessing = true;
                        }
                    }

                    //　算定終了判定を行う
                    if (wblProcessing)
                    {
                        // 発生データの初期化
                        hoken[rec].id_sum = 0;

                        // Clears id_sum, then marks each CM_KASAN kind-6 record returned by
                        // SBL_SEARCH_BY_CODE with HO_HYOUKA | HO_MUKOU, passing that record's own
                        // logic_code2. The loop count is the return value of the search.
                        int wiTotalArray = 0;
                        wiTotalArray = SBL_SEARCH_BY_CODE(rec, HokenDefined.CM_KASAN, -1, -1, 6,
                                                          0, 0, 0, 0, 0, 0, 0, 0, 0, ref wik_Array);

                        for (i = 0; i < wiTotalArray; ++i)
                        {
                            wiCheckIndex = (int)wik_Array.GetValue(i);
                            HokenDefined.HC07.MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(),
                                                  wiCheckIndex, (int)(hoken[wiCheckIndex].logic_code2),
                                                  HokenDefined.HO_HYOUKA | HokenDefined.HO_MUKOU);
                        }

                    }
                }
                // 臨床研修医等救急医療加算
                cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
                // 離島加算
                cm_Ritou_Kasan(rec, logic, HO_FLAG());
                // These add-on routines sit inside the date range but outside the HO_FLAG() check,
                // so they are called whatever wblProcessing holds.
                cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());
                // 医療安全対策加算
                cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
            }
            // Before H2604_START_DATE the result for this logic is set to HO_MUKOU.
            HOKEN_ELSE();
            {
                // 事前
                JYOUTAI_KETUSTEI(logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF(); 
            // wbBunretsu is set only when the wiIndex or outpatient record falls on rec's own
            // date. Then, with HO_FLAG(), this logic goes to SET_PRITY_LC_INSHOHU with count 2 and
            // the second slot left at 0.
            HOKEN_IF( wbBunretsu );
            {
                if (HO_FLAG())
                {
                    uint[] wiarrAry = new uint[2];

                    wiarrAry[0] = logic;
                    SET_PRITY_LC_INSHOHU(wiarrAry, 2);
                }
            }
            HOKEN_END_IF();
        }
        #endregion
    }
}
