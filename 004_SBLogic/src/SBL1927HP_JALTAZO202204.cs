/*
 * Runs the same routine as SBL1927HP for logics 1927 and 14993, but on SBLBaseHP_JALTAZO202204. It
 * has no Guid attribute and no STARTDATE override. Its first code list for
 * SBL_MUKOU_KO_LC_ID1_REI_REIS also holds LogicPair.GetLogic(1414, 17000). The flow is: two group
 * searches, then under 1927 a hit defers to 14993 and returns. Otherwise the location is set, the
 * check runs, rec may move, and points are derived, reduced and given to cm_Gaihaku. Under 14993,
 * a hit redirects to 4070 at the end.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;


using System.Runtime.ExceptionServices;
using System.Security;

namespace SBLogic
{
    /// <summary>
    /// 自賠責保険の照会
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1927HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
    {
        // 該当ロジック配列
        // 1927 診療内容(調剤報酬)、 14993 第三者行為
        private string[] MyLogic = new string[] { "0-1927","0-14993" };
        // 前提ロジック配列
        private string[] MyReadPast = new string[] { };
        // SBInfoPhase
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL1927HP_JALTAZO202204() { }
        // 対象ロジックの取得
        public override uint[] GetLogicsHP()
        {

            return ParseMyLogic(MyLogic);
        }
        // 前提ロジックの取得
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        // 算定期間の取得
        public override Int64 ENDDATE()
        {
            // STARTDATE is not overridden, so the version inherited from SBLBaseHP_JALTAZO202204
            // applies.
            return base.ENDDATE();
        }
        public override short SBPhase()
        {
            return MySBPhase;
        }
        // 斬減ロジック判定本体
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        // algo1_hp振り分けからの呼出あり

        protected override void CalcHP_Core()
        {


            // Hit carries the points from MASTER_TEN onward. mastho saves Hit just before
            // SBL_NYUIN_GENGAKU may lower it.
            int Hit = 0;
            int mastho = 0;

            //第３者が格納されているかする
            int REC_KYUU = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[]{
                                                    14008,
                                                    14009,
                                                    14010,
                                                    14011,
                                                    14012,
                                                    14013,
                                                    0}, 4, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            //アレルギー用法(経口/外用)
            
            int renew_recKeiko = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[]{
                                                    4500,
                                                    4501,
                                                    4502,
                                                    4503,
                                                    4504,
                                                    4505,
                                                    4506,
                                                    4507,
                                                    4508,
                                                    4509,
                                                    4510,
                                                    4511,
                                                    4512,
                                                    4513,
                                                    0}, 4, 0, 0, 0, 0,R_MUKOU_MUSHI_REC, 0, 0, 0, 0);


            //2024/8/29 現場対応　
            //切替日以前に存在する再審査結果登録済みの場合
            //再審査結果登録済みの判定を行う
            if (logic == 1927)
            {
                // A hit in either group under 1927 defers to 14993 and returns early, skipping
                // everything below.
                if (HOKEN_EXIST(REC_KYUU) || HOKEN_EXIST(renew_recKeiko))
                {
                    ((SailBoatLib.IMCINF07)HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 14993, 1);
                    return;
                }
            }


            // The first list passed below includes the LogicPair code, which the second list also
            // holds. The location set here is what HOKEN_LOC() is compared with afterwards.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));


            //H15.6.30 普外で受診している請求は速報値以外は対象外
            //(対象レコードが2往復目のレコードの場合には見る必要が無い)
           SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, 
                                        logic, 
                                        7014, 
                                        new uint[]{1928, logic, 5469, 5398, 5399, 4881, 981, 989, 997,
                                                   5503, 5509, 5510, 5512, 5525, 5526, 5536, 5538, 5539,
                                                   14801, 5786, 18026, 14960, LogicPair.GetLogic(1414, 17000), 0},        // 定時処方算定
                                        new uint[]{5895,   5505, 5506, logic, LogicPair.GetLogic(1414, 17000), 0},
                                        null, 4, 0, 0, 0, 0,R_NYUIN_REC | R_REIS_KO_YUKOU);

            // A mismatch moves the algorithm record to SRCH_HOKEN_LOC(rec) and reloads rec, so the
            // points and the 14993 redirect use that record.
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }

            Hit = MASTER_TEN(rec);

            //重篤患者
            int JuydoReceChikuID = 0;
            // A positive result overrides the master points. For example, 120 from MASTER_TEN and
            // 300 returned gives Hit 300, and 0 returned keeps 120.
            int retTen = GetJuydoIshikiShougai(rec, out JuydoReceChikuID);

            if (retTen > 0)
            {
                Hit = retTen;
            }

            mastho = Hit; // 患者負担_元点数退避
            // Hit is changed by ref. mastho still holds the value before this call for the
            // comparison that follows.
            SBL_NYUIN_GENGAKU(rec, ref Hit, TRUE, TRUE,  FALSE, FALSE);

            // When GS.SBL_NYUIN_GAIHAKU is 1 and Hit changed (say 300 to 240), mastho is set to
            // 240 before cm_Gaihaku uses it. SET_NUM runs in sequence regardless.
            HOKEN_IF((GS.SBL_NYUIN_GAIHAKU == 1) && (!(mastho == Hit)) );   // 2016/01/020 外泊点数算定
                SET_NUM(ref mastho , Hit);                                  // 2016/01/020 外泊点数算定
            HOKEN_END_IF();

            //外泊再チェック
            HOKEN_IF((!cm_Gaihaku(rec, logic, HO_FLAG(), mastho)));
            // The block is empty, but cm_Gaihaku was already called as the HOKEN_IF argument, so
            // keep that call when editing here.
            HOKEN_END_IF();



            //2013/05/15、添付不要
            //2013/07/09、レセプト電算処理システム機能練登録管理コード:レセプト電算機能練登録管理コード:00130116「算定」(040)返戻
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2804_START_DATE, KEISAN_END_DATE) && (JuydoReceChikuID > 0))
                SETDENCD_LOC(rec, JuydoReceChikuID);



            //第3者のレセプト情報が格納されている場合
            if (logic == 14993)
            {
                if (HOKEN_EXIST(REC_KYUU) || HOKEN_EXIST(renew_recKeiko))
                {
                    //速報値以外はすべて対象外とする
                    RedirectLogicHP(PHALGO_STRUCT(), rec, (int)logic, 4070);
                }

            }

        }
    }
}
