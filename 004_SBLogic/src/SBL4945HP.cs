/*
 * Rates the current record under logic 4945 in three stages. It takes a count from a search,
 * zeroes that count when no qualifying window hit is found and the patient is outpatient or within
 * four months of admission, and, while the count is still at least 10, bills the record at 70
 * percent of its master points and remaps its HOKEN_KU_DENCD code. The HOKEN_IF and HOKEN_END_IF
 * calls pair and nest, and HO_FLAG is read through plain C# if statements between them.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;



using SBLBase;

namespace SBLogic
{
    //<summary>
    //平成26年3月検査実施料（その６６）
    //&lt;br />＜概要＞
    //&lt;br />入院・退院月と、新規の摂食機能療法の同月査定
    //&lt;br />tableName : theck_flow
    //&lt;br />group_no : 21
    //&lt;br />line_no : 45
    //&lt;br />col_no : 23
    //</summary>
    //<LI>4ヶ月に1度病名別に実施</LI>

    [ClassInterface(ClassInterfaceType.None)]

    [Guid("841f59da-6fdf-484b-b94b-1841f055313f")]
    [AutomationProxy(false)]
    public class SBL4945HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-4945" };
        /// <summary>
        /// Two past-read entries, starting with codes 4945 and 4802, which ReadPast returns
        /// unchanged.
        /// </summary>
        string[] MyReadPast = {	"4945,月,6,1,4945,0,0,0,1", "4945,月,6,1,4802,0,0,0,1" };
	    short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4945HP()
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
	    //<summary>ロジック単位に呼ばれます</summary>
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
        //<summary>
        //IIS　申し送りで使用　初期値は2（SBPHASE_CAP2）
        //</summary>
        public override short SBPhase()
        {
	        return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        private bool IsOver4Month(int pastYear, int pastMonth, int pastDay, int nowYear, int nowMonth, int nowDay)
        {
            int tmp;
            // Counts calendar months between the dates, then lets the day settle the fourth month:
            // past 2014-01-10 to now 2014-05-15 gives 4 with day difference 5, so true; to
            // 2014-05-10 gives difference 0, so false; 2013-11-20 to 2014-03-01 also gives 4 but a
            // negative day difference, so false.
            tmp = nowMonth - pastMonth + (nowYear - pastYear) * 12;
            if (tmp > 4 || (tmp == 4 && (nowDay - pastDay > 0)))
            {
                return true;
            }
            return false;
        }

        protected override void CalcHP_Core()
        {
            int REC1 = 0;
            int i = 0;
            int n;
            Array vb = new int[1000];

            // REC1 keeps this first search result and is the value later tested against 10; vb is
            // passed by ref to every search in this method.
            REC1 = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0, ref vb);

            // 算定期間チェック
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
            // The loop tries windows n-1..n for n = -4 down to -10, at most seven searches; i
            // stays 0 if HO_FLAG is false or no window matches.
            if (HO_FLAG() /* 病名で判断*/)
            {
                // 期待値は-4、-5、-6、-7...と判定
                for (n = -4; n > -11; n--)
                {
                    // 期間で検索
                    i = SBL_SEARCH_BY_LC(rec, logic, 2, (n - 1), 80, n, 96, 0, 0, 0, 0, 0, ref vb);
                    // The first positive result ends the loop, and i > 0 keeps the zeroing step
                    // below from applying.
                    if (i > 0)
                    {
                        break;
                    }
                }
            }
            
            // 該当する病名を一つも持っていなかったら、入院中かどうかの判定を見る
            // 該当の病名はありません
            HOKEN_IF(i == 0 && (IS_GAIRAI(rec) || !IsOver4Month(hoken[rec].nyuin_year, hoken[rec].nyuin_month, hoken[rec].newin_day, hoken[rec].year, hoken[rec].month, hoken[rec].day)));
            // Forcing REC1 to 0 makes the REC1 >= 10 test fail, so no reduced charge follows.
            SET_NUM(ref REC1, 0);
            HOKEN_END_IF();
            HOKEN_END_IF();

            HOKEN_IF(REC1 >= 10);
            // 減算を適用
            SBL_SANTEI(rec, rec, logic, R4SHA5NYU(hoken[rec].MASTER_TEN() * 0.7), 1);
            // 所定にした場合、外来用に規定の1に変更する
            HOKEN_IF(hoken[rec].HOKEN_KU_DENCD() == 14);
            // Codes 14, 16, 18 and 19 map to 40, 41, 42 and 43; only the last three also tag the
            // item name with (減算) when HO_FLAG is set.
            SET_HOKEN_KU_DENCD(rec, 40);
            HOKEN_ELSE_IF(hoken[rec].HOKEN_KU_DENCD() == 16);
            SET_HOKEN_KU_DENCD(rec, 41);
            
            if (HO_FLAG())
            {
                cm_AppendNyuinKikanStrToKoumokuMei(rec, "(減算)");
            }
            HOKEN_ELSE_IF(hoken[rec].HOKEN_KU_DENCD() == 18);
            SET_HOKEN_KU_DENCD(rec, 42);
            if (HO_FLAG())
            {
                cm_AppendNyuinKikanStrToKoumokuMei(rec, "(減算)");
            }
            HOKEN_ELSE_IF(hoken[rec].HOKEN_KU_DENCD() == 19);
            SET_HOKEN_KU_DENCD(rec, 43);
            if (HO_FLAG())
            {
                cm_AppendNyuinKikanStrToKoumokuMei(rec, "(減算)");
            }
            HOKEN_END_IF();

            HOKEN_END_IF();

            // The trailing 0 ends the list and is counted in the length 2.
            uint[] LC_Priority = {logic, 0};
            SET_PRITY_LC_INSHOHU(LC_Priority, 2);            
        }
    }
}
