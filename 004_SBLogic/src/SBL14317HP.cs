/*
 * Checks logic 14317 against an issue date taken from a visit row for logic 5374 that also carries
 * 14317, and reads six months of history for both logics. GetKaishibiLoc finds that row.
 * CalcHP_Core reads its date, compares it with the current visit date, and chooses one of three
 * cases. Within one month of the issue date, the logic is invalidated only if the month has more
 * than two such rows. Before the third month after the issue month, it is always invalidated. From
 * then on, SBL_SANTEI_CK decides. Nothing is done when no row is found.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    #region Assemblyで定義されているインタフェース (14317)
    [Guid("FE446324-5718-4ada-A5E4-FE0DCB17556E")]
    [ClassInterface(ClassInterfaceType.None)]
    #endregion
    [AutomationProxy(false)]
    public class SBL14317HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>点数／項目</summary>
        private readonly string[] MyLogic = new string[] { "0-14317" };
        /// <summary>過去履歴参照月</summary>
        private readonly string[] MyReadPast = new string[] { "14317,月,6,1,14317,0,0,0,1", "14317,月,6,1,5374,0,0,0,1" };
        /// <summary>点検フェーズコード</summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;  // 指定無し
        // コンストラクタ
        public SBL14317HP()
        {
        }
        // ロジック一括取得
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        // 過去履歴参照
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        // 初期化
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        // 次回診療からの登録起点(Default:月初日)
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }
        // 次回診療からの登録終点(Default:7ヶ月より長かった場合に)
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        // 点検モードを返す（SBPHASE_XXXXXX）
        public override short SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        #region 内部関数

        /// <summary>
        /// 歯科特疾の診療行のうち、当該ロジックが紐づく診療行のレコードを返す
        /// </summary>
        /// <param name="recno">レコード番号</param>
        /// <returns>レコード 交付年月日のレコード、見つからなかった場合は-1</returns>
        private int GetKaishibiLoc(int recno)
        {
            // Five slots are filled by the search. A -1 ends the list early, and a full array
            // stops the loop after five rows.
            Array tkaLocArray = new int[5];
            int ret = -1;
            int ret2 = -1;

            SBL_SEARCH_BY_LC(recno, 5374, 2, -3, 80, 0, 0, 0, 0, 0, 0, 0, ref tkaLocArray);            //歯科特疾の診療行を探す
            foreach (int tkaLoc in tkaLocArray)
            {
                if (tkaLoc == -1)
                {
                    break;
                }
                // Only the first candidate row on which this search finds logic 14317 is kept.
                ret2 = SBL_SEARCH_1_BY_LC(tkaLoc, 14317, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);               //診療行に当該ロジックがあるか探す
                if (HOKEN_EXIST(ret2))
                {
                    ret = tkaLoc;
                    break;
                }
            }

            tkaLocArray = null;
            // -1 means no candidate row carried 14317, and the caller then skips every branch.
            return ret;
        }
        #endregion

        protected override void CalcHP_Core()
        {
            int e = 0, kaishiLoc = -1;
            // kaishibi is only used when HOKEN_EXIST(kaishiLoc) holds, even though it is filled
            // before that check.
            int[] kaishibi = new int[3];   // 交付年月日 
            int[] kiroku = new int[3];   // 記録年月
            TimeSpan ts = new TimeSpan();
            TimeSpan ts2 = new TimeSpan();
            Array tmpaLocArray = new int[10];

            GetYMDFromCvisit(hoken[(int)rec].comeh_no, out kiroku[0], out kiroku[1], out kiroku[2]);    //現診療年月を取得
            DateTime dtk = new DateTime(kiroku[0], kiroku[1], kiroku[2]);
            kaishiLoc = GetKaishibiLoc((int)rec);  //交付年月日のレコードを検索
            CHECK_KIKANNAI_GETKIKAN(SBLBase.HokenDefined.R_1RAIIN, kaishiLoc, ref kaishibi);       //交付年月日を取得
            if (HOKEN_EXIST(kaishiLoc))
            {
                // If kaishibi is not a valid date, the exception is swallowed and ts and ts2 stay
                // zero. ts.Days of 0 then passes the one-month test below.
                try
                {
                    var dt = new DateTime(kaishibi[0], kaishibi[1], kaishibi[2]);  //交付年月日
                    var dt2 = new DateTime(kaishibi[0], kaishibi[1], 1);       //交付年月日を診療年月の初日に
                    // For an issue date on day 10 of month M and a visit on day 5 of M+1, the
                    // bound is day 10 of M+1. ts.Days is 5, so the first branch is taken.
                    ts = dt.AddMonths(1) - dtk;          //一回以上の経過月数
                    // Counts from the first of the issue month. For an issue in month M, visits
                    // before the first of M+3 give ts2.Days > 0. A visit on or after that day
                    // falls to the else branch.
                    ts2 = dt2.AddMonths(3) - dtk;        //三月以上の経過月数
                }
                catch (Exception)
                {
                }
            }
            HOKEN_IF((HOKEN_EXIST(kaishiLoc)));
            HOKEN_IF((ts.Days >= 0));  // 交付日から1月以内の診療年月
            // Only a count of three or more rows invalidates. With e equal to 2, the logic is left
            // unchanged.
            e = SBL_SEARCH_BY_LC(rec, logic, 2, -1, 80, 0, 0, 0, 0, 0, 0, 0, ref tmpaLocArray);        //当月の当該診療行数
            tmpaLocArray = null;
            HOKEN_IF((e > 2));
            SBL_JYOUTAI_KETUSTEI((int)rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_END_IF(); // 特定疾患療養指導 加算対象となる診療行が2個以下
            HOKEN_ELSE_IF((ts2.Days > 0));  // 交付日から1月より後で3月未満の診療年月
            SBL_JYOUTAI_KETUSTEI((int)rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            HOKEN_ELSE();  // 交付日から3月以上の診療年月
                // From the third month on, validity is left to SBL_SANTEI_CK using this record's
                // master points.
                SBL_SANTEI_CK(rec, 2, 0, 0, 2, 0x60, 1, logic, hoken[rec].MASTER_TEN()); //その他算定
            HOKEN_END_IF(); // HOKEN_IF((ts.Days >= 0))
            // The inner HOKEN_END_IF closes the e > 2 test. The ELSE_IF and ELSE pair with the ts
            // test, and this final call closes the existence test, so the calls must stay balanced
            // in this order.
            HOKEN_END_IF();   // HOKEN_IF((HOKEN_EXIST(kaishiLoc)))
        }
    }
}
