/*
 * Implements logic 1060 for the current record rec on top of the base hoken logic class. The
 * interface methods return fixed settings or hand off to the base class, and CalcHP_Core makes the
 * decision. If the 1912 record is missing, it works out a point value, records it with SBL_SANTEI,
 * redirects to certain linked logics and returns. If the record exists, it records a result
 * according to earlier logic results, may set a status for patients under 6, and then checks three
 * codes to set a priority.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
    /// <summary>6歳前通院・高額医療ロジック
    ///               【対象ロジック】1060:6歳前通院・高額医療  
    ///</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1060HP_JALTAZO202406 : SBLBase.SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        #region ローカル変数

        /// <summary>
        /// ParseMyLogic in GetLogicsHP turns this single "0-1060" entry into the numeric logic
        /// codes.
        /// </summary>
        string[] MyLogic = { "0-1060"};            //実行できるロジック
        /// <summary>
        /// Empty, so ReadPast hands back no logic classes.
        /// </summary>
        string[] MyReadPast = new string[] { };        //過誤判定に使うもの
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT; //シークエンスフェーズ

        #endregion

        #region ＩｓｂＬｏｇｉｃインターフェース

        /// <summary>
        ///ﾛｼﾞｯｸ実行ﾒｿｯﾄﾞで実行するロジックを表す文字を返す
        /// </summary>
        /// <returns>"0-1060"の形体</returns>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        ///過誤判定に使うロジッククラスを返す
        /// </summary>
        /// <returns>過誤判定に使うロジッククラスの実行文字連続文字列</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        ///初期化ﾒｿｯﾄﾞ
        /// </summary>
        /// <param name="oVT">ｱﾙｺﾞﾘｽﾞﾑﾎｽﾄと変数が渡される</param>
        public override void Init(Object[] oVT)
        {
            //基底：SBLBase
            base.Init(oVT);
        }

        /// <summary>来年開始判定メソッド
        ///      戻値  判断開始日 西暦(YYYYMMDD)    ex.試験結果20040720は20050401だった
        ///                    0   なし
        /// </summary>
        /// //Override:ロジック継承によりBaseを置き換え可能
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>シークエンス処理フェーズを返す
        /// </summary>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>ロジックを実行する
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        #endregion
        
        #region 判定ロジック

        /// <summary>
        /// 対象レコードが６歳前通院・高額であるか判定する
        /// </summary>
        protected override void CalcHP_Core()
        {
            // e, c and rr hold search results from SBL_SEARCH_1_BY_LC, which are only tested with
            // HOKEN_EXIST or HOKEN_NOT_EXIST.
            int e = 0;             //同点数削減レセ指数
            int c = 0;             //レセ指数
            int wTen = 0;          //点数
            int rr = 0;            //レセ指数

            //ﾛｼﾞｯｸ固有処理---------------------------

            //身体障害者福祉法対象者別表レコードの取得
            //障害者総合支援法対象者別表レコードの取得
            rr = SBL_SEARCH_1_BY_LC(rec, 1912, 6);

            //対象者が存在しなかった場合
            if (HOKEN_NOT_EXIST(rr))
            {
                //超入院処理で点数を求めておく
                SET_NUM(ref wTen, hoken[rec].MASTER_TEN());
                
                // Searched before the condition below because the first HOKEN_IF needs e.
                e = SBL_SEARCH_1_BY_LC(rec, 16554, 8);

                // Opens a block that is closed by the HOKEN_END_IF further down. wTen keeps
                // MASTER_TEN unless the calculation date falls between H2604_START_DATE and
                // KEISAN_END_DATE, e exists, and c exists.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(e));

                //本人＋希少・難病対象者の患者分類情報取得
                c = SBL_SEARCH_1_BY_LC(rec, 6325, 6);

                //存在したら
                HOKEN_IF(HOKEN_EXIST(c));

                //本人＋特定医療費（指定難病）圏レコードの矯正
                SETDENCD_LOC(rec, 1);

                //本人＋特定医療費（指定難病）圏レコードの公費シークエンスを１にする
                SET_HOKEN_SEQ2(rec, 1);

                //部位１９９字「割合」を採用
                SET_NUM(ref wTen,(double)GETTEN_CODE((int)hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 200));

                // Closes the inner block that depends on c. The following line closes the outer
                // date and e block.
                HOKEN_END_IF();

                HOKEN_END_IF();

                //ロジック判定済とする
                SBL_SANTEI(rec, rec, logic, wTen, 1);       //点数は、超入院で計算した点数をセットしておく


                // Each of these four logic codes is checked and may be redirected from 1060.
                uint[] nLogicCode = new uint[4]
                    {
                        1085, 1089, 1104, 14684
                    };

                foreach (UInt32 _Logic in nLogicCode)
                {
                    int _LogicResult = GETRONRIKEKKA(rec, _Logic);
                    // A redirect happens only when the code's result is neither -1 nor 0 and
                    // id_sum equals id_14. For example, a result of 2 with equal ids redirects,
                    // while a result of 0 never does.
                    if (_LogicResult != -1 &&
                        _LogicResult != 0 &&
                        hoken[rec].id_sum == hoken[rec].id_14)
                    {
                        RedirectLogicHP(PHALGO_STRUCT(), rec, 1060, (int)_Logic);
                    }
                }

                // Because of this return, the priority check at the end of the method runs only
                // when rr was found.
                return;
            }
            else
            {
                //該当するレコードが存在し（1912レセ）、査定がされていなかったら自信支給停止
                if ((HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rr, 1912) : 0) == 0)
                {
                    // When HO_FLAG is false the condition evaluates to 0, so this branch is taken
                    // without reading rr's 1912 result.
                    SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
                }
                else if (((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) == 0)
                {
                    // Reached only when rr's 1912 result is nonzero and this record's own result
                    // for logic is still 0. Otherwise this branch records nothing.
                    SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);   //点数は、全額で計算した点数をセットしておく

                }

                //６歳前通院・高額医療に対象が見つけられていない、助成種類コード=1があれば
                //６歳前通院・高額で健保更正しておく
                HOKEN_IF(NENREI(rec) < 6 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16843, 8)));
                // Runs only inside the HOKEN_IF above, that is, when the patient's age is below 6
                // and a 16843 record exists.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();

            }

            //自信の被災者公費として自らを保留にした(手動点検)
            if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4932, 6)) ||
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4933, 6)) ||
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18112, 6)))
            {
                // The priority covers both this logic and 1912. It applies when any one of the
                // 4932, 4933 or 18112 records exists.
                UInt32[] logicCode = { logic, 1912 };

                SET_PRITY(logicCode, 1, rec);
            }
        }

        #endregion

    }
}
