/*
 * Charges logic 14429 with one of two codes from GETTEN_CODE: variant 1 for inpatients and variant
 * 2 for other records. The record is marked HO_MUKOU when a time limit is passed. Inpatients are
 * limited by NYUIN_GETU. Other records are limited by a date kept on a numeric child record, which
 * is added and labelled when it is missing and the id_hogai low bit is clear. Unlike the
 * HOKEN_IF-based classes, this uses real C# branches and DateTime arithmetic. STARTDATE is not
 * overridden, so the base value applies.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;
using SBLogic;
using SailBoatLib;

namespace SBLogic
{
    [
        ClassInterface(ClassInterfaceType.None)
        , AutomationProxy(false)
    ]

    public class SBL14429HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        private //logic
            string[] MyLogic = {
                        "0-14429",
            };
        private //実施年月
            string[] MyReadPast = {
            };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SBL14429HP_JALTAZO202204()
            : base() { }

        /// <summary>
        /// GEから呼ばれる加算算定プラグイン呼出し口
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        // AlgoToLocandCompilerRuleで呼出
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 算定開始以前に呼ばれる一度だけ呼ばれる初期化（コント側より）
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// 算定
        /// </summary>
        /// <param name="AlgoHandle">コント側保持緑ポイント配列</param>
        /// <param name="AlgoRec">医事診療場所レコード番号</param>
        /// <param name="Algologic">加算算定ロジック</param>
        /// <param name="Algo_Hoken_if_buf">医事診療場所日段目配列</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 算定コア処理
        /// </summary>
        protected override void CalcHP_Core()
        {
            int RecRec = REC();
            uint ChildLogic = GetChildLogic();
            // On the inpatient path, NYUIN_GETU below 6 charges variant 1, so a value of 5 is
            // charged and 6 is marked invalid.
            if (hoken[RecRec].IS_NYUIN())
            {
                if (hoken[RecRec].NYUIN_GETU() < 6)
                {
                    // The third GETTEN_CODE argument and the SETDENCD_LOC argument that follows
                    // are both 1; in the other branch both become 2.
                    SBL_SANTEI( RecRec, RecRec, ChildLogic, (int)GETTEN_CODE(hoken[RecRec].SHOCHI_ID3(), hoken[RecRec].SHOCHI_NCODE(), 1, 0), 1);

                    //加算分類コード
                    SETDENCD_LOC(RecRec, 1);
                }
                else
                {
                    SBL_JYOUTAI_KETUSTEI(RecRec, ChildLogic, HokenDefined.HO_MUKOU);
                }
            }
            else
            {
                // Starts true, so the charge goes ahead unless a stored date shows that the limit
                // is passed.
                bool isInaiKeizoku = true;
                // The stored year is an offset from 1900, so 124 becomes 2024.
                DateTime dtNyu = new DateTime(hoken[RecRec].year + 1900, hoken[RecRec].month, hoken[RecRec].day);
                DateTime dtTaiinKoysoku1;
                dtTaiinKoysoku1 = new DateTime();

                // Looks for an existing numeric child and passes R_MUKOU_MUSHI_REC among the
                // search options.
                int MasterChild = SBL_SEARCH_1_BY_CODE(RecRec, HokenDefined.ID_SUUJI_SHUSHOKU, 8, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

                // A new child is added only when none was found and bit 0 of id_hogai is clear.
                // With that bit set and no child, the date test below is skipped and the charge
                // stands.
                if (HOKEN_NOT_EXIST(MasterChild) && ((hoken[RecRec].id_hogai & 0x00000001) == 0))
                {
                    KASAN_AND_SETLOC_LOGIC(HokenDefined.ID_SUUJI_SHUSHOKU, 8, 0, ref MasterChild, (int)ChildLogic);
                    if (HO_FLAG())
                    {
                        // RecRec is read again after the add when HO_FLAG is true, so the calls
                        // below use REC()'s current value rather than the one taken at the top.
                        RecRec = this.REC();
                    }

                    SET_SUUJI_SHUSHOKU(MasterChild, HokenDefined.TANNI_JIKOKU,  "前回退院日");
                }

                // Tested again because the add above fills MasterChild through its ref argument.
                if (HOKEN_EXIST(MasterChild))
                {
                    // Any exception inside is caught and ignored, for example DateTime rejecting a
                    // zero or out-of-range part of the array, and isInaiKeizoku stays true.
                    try
                    {
                        int[] NengetuHikoku = new int[3];
                        System.DateTime dtKanzen;

                        // Fills the three-element array with year, month and day from the child.
                        CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B, MasterChild, ref NengetuHikoku);
                        dtKanzen = new DateTime(NengetuHikoku[0], NengetuHikoku[1], NengetuHikoku[2]);
                        // The limit is 168 days after that date; 10 January 2024 gives 26 June
                        // 2024.
                        dtTaiinKoysoku1 = dtKanzen.AddDays(28 * 6);

                        // Only a strictly later date fails; an admission date on the limit day
                        // itself keeps the charge.
                        if (dtNyu > dtTaiinKoysoku1)
                        {
                            isInaiKeizoku = false;
                        }
                    }
                    catch { }
                }

                if (isInaiKeizoku)
                {
                    SBL_SANTEI(RecRec, RecRec, ChildLogic, (int)GETTEN_CODE(hoken[RecRec].SHOCHI_ID3(), hoken[RecRec].SHOCHI_NCODE(), 2, 0), 1);
                    //加算分類コード
                    SETDENCD_LOC(RecRec, 2);
                }
                else
                {
                    SBL_JYOUTAI_KETUSTEI(RecRec, ChildLogic, HokenDefined.HO_MUKOU);
                }
            }
        }
    }
}
