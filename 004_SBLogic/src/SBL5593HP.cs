/*
 * Gets a date from re_cvisit, turns it into month-start dates for that month and the next, and
 * searches with SBL_SEARCH_1_BY_LC for a related record. If that record exists and either the
 * calculation date lies outside H2004_START_DATE to KEISAN_END_DATE or one of the two months
 * checks in period under R_1MONTH_CAL, SBL_SANTEI is called with the record's MASTER_TEN and a
 * count of 1. Otherwise the logic's state is set to HO_MUKOU.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

//////////////////////////////
//     生活習慣病管理料      //
//////////////////////////////
namespace SBLogic
{
    //20200923 add
    [Guid("E9310B64-2106-41af-B871-A0C6A8722F15")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL5593HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-5593" };
        /// <summary>
        /// Three past-read entries: 5593 against itself, against 2201 and against 4592; the first
        /// has 0 in its third field, the other two have 1.
        /// </summary>
        private string[] MyReadPast = { "5593,月,0,1,5593,0,0,0,1",
                                        "5593,月,1,1,2201,0,0,0,1",
                                        "5593,月,1,1,4592,0,0,0,1"
                          };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //コンストラクタ
        public SBL5593HP()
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
            int yyyy;
            int mm;
            int dd;

            // Fills year, month and day through out parameters; the day is then overwritten, so
            // only the year and month matter here.
            re_cvisit(HokenDefined.TAIIN_RAIIN_NO, out yyyy, out mm, out dd);

            //DDを1で固定
            dd = 1;

            //受診月
            int[] result_0 = { yyyy, mm, dd };

            //１ヶ月後
            int[] result_1 = { yyyy, mm, dd };
            // Adds one to the month, carrying into the year when month 12 is passed.
            result_1[1] = result_1[1] + 1;
            // For a visit in month 12 of year Y, the month becomes 13, which fails the range 1 to
            // 12, so the date becomes month 1 of year Y+1, day 1.
            if (result_1[1] > 12)
            {
                result_1[0] = result_1[0] + 1;
                result_1[1] = 1;
            }

            // The returned index goes to HOKEN_EXIST below, which decides whether the rest of the
            // condition can lead to SBL_SANTEI.
            int kanri_rec = SBL_SEARCH_1_BY_LC(rec, 1941, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            //保険が存在かつ、計算範囲外または受診月・翌月が期間内の場合のみ算定
            HOKEN_IF((HOKEN_EXIST(kanri_rec))
                && ((CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE) == false)
                    || (CHECK_KIKANNAI2(HokenDefined.R_1MONTH_CAL, result_0) != 0)
                    || (CHECK_KIKANNAI2(HokenDefined.R_1MONTH_CAL, result_1) != 0)));
                //算定
                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            // Reached when the related record is missing, or when the calculation date is in range
            // but neither month checks in period.
            HOKEN_ELSE();
                //状態は無効
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);//20200923 add
            // Ends the HOKEN_IF/HOKEN_ELSE pair. Both outcomes are set through calls on rec and
            // logic.
            HOKEN_END_IF();
        }
    }
}
