/*
 * Decides logic 14796 for a record from its discharge status and a count returned by a search. On
 * a discharge day the result is HO_MUKOU. Otherwise the logic is computed at the record's master
 * points only when the one-month CK_INAI check on TAIIN_RAIIN_NO passes and the search returned
 * fewer than five; any other case is HO_MUKOU. Four monthly past-data requests go with it, one on
 * itself and three on other PiValues. Remaining members forward to SBLBaseHP or return the class's
 * fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    ///     14796 入所前訪問指導医療終了月翌月ただし書き再診処理への送付
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("08D1DE50-1994-4303-AC97-9C5BBEAA1CD5")]
    public class SBL14796HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14796" };

        /// <summary>
        /// All four entries use KanaID 14796 and differ only in PiValue: 14796, 2201, 4592 and
        /// 4070.
        /// </summary>
        private string[] MyReadPast = new string[] { "14796,月,1,0,14796,0,0,0,1",
                                                     "14796,月,1,0,2201,0,0,0,1",
                                                     "14796,月,1,0,4592,0,0,0,1",
                                                     "14796,月,1,0,4070,0,0,0,1" };


        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        ///     入所前訪問指導医療終了月翌月ただし書き再診処理への送付 標準(constructer)
        /// </summary>
        public SBL14796HP()
        {
        }

        /// <summary>
        ///     新旧判定付きの論理ナンバーの配列
        /// </summary>
        /// <returns>新旧区分をあわせもった論理ナンバーの配列（パーサーでパースされる）</returns>
        /// <remarks>
        ///     "0-2210"...新しい論理
        ///     "1-2210"...古い論理
        ///     パーサーは呼び出し元責任で行う
        /// </remarks>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        ///     呼び出し時の遡及指定方式。
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        ///     1レス目：呼び出し時の遡及指定方式。（KanaID・DataUmu・Table・GroupRel・PiValue・KoiFlg・InCount・OutCount・OrderBy）
        /// </remarks>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理（医科/ＤＰＣ共有）
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        ///     算定開始日
        /// </summary>
        /// <returns></returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        ///     算定終了日
        /// </summary>
        /// <returns></returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        ///     SB処理フェーズ取得
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        ///     論理チェック
        /// </summary>
        /// <param name="AlgoHandle">アルゴハンドル</param>
        /// <param name="AlgoRec">アルゴレコードナンバー</param>
        /// <param name="Algologic">アルゴ論理ナンバー</param>
        /// <param name="Algo_Hoken_if_buf">アルゴ保険組合せ</param>
        /// <remarks>
        /// 継承は不可
        /// 過去データ参照の指示方法
        /// 外部変数へのセットはしない（SBL_SET_INRYOU関数を使用する）
        /// </remarks>
        public override void CalcHP(Int32 AlgoHandle,
                                          Int32 AlgoRec,
                                          Int32 Algologic,
                                          Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        
        /// <summary>
        ///     実際の処理
        /// </summary>
        /// <remarks>
        ///     医科用の処理
        /// </remarks>
        protected override void CalcHP_Core()
        {   
            // Declared as an Array holding an int[10] so it can be passed by ref to
            // SBL_SEARCH_BY_LC as the child-points buffer.
            Array aBuf = new int[10];   //子点数
            // The search runs before any branch, so it happens even on discharge days; its return
            // value aNissu is compared below as a visit count.
            Int32 aNissu = SBL_SEARCH_BY_LC(rec, logic,
			    2,  // 系列末尾２桁：レセプト一覧は2
			    -1,  // 抽出開始レコード
			    0,  // 並び替え順：指定なし
			    0,  // 抽出患者患者［自］：指定なし
			    208,    // 検索する保険の組合せ
			    0,  // 一致完全一致[回目]
			    0,  // 一致（回）
			    0,  // 一致（点）
			    0,  // 一致（文字）
			    0,  // 拡張条件
			    ref aBuf);  // 子点数配列
            
            // The braced blocks below are plain C# blocks. The HOKEN_IF, HOKEN_ELSE and
            // HOKEN_END_IF calls, nested two deep here, must stay paired in this order.
            HOKEN_IF(IS_TAIIN_DAY(rec));
            {   // 下記HOKEN_IF構文閉じるまで有効
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_ELSE();
            {   // 下記HOKEN_IF構文閉じるまで有効
                #region 診療回数チェック①（医科同月再診）
                // Example: with CK_INAI true, aNissu 4 computes the logic, while aNissu 5 falls to
                // the HO_MUKOU branch; so does CK_INAI false. The combined condition is evaluated
                // in C# before HOKEN_IF receives it.
                HOKEN_IF(CK_INAI(   HokenDefined.R_1MONTH,          // 抽出期間：１ヶ月
                                    HokenDefined.TAIIN_RAIIN_NO) && // 抽出種別：退院時来院回数
                                        aNissu < 5); //  診療回数：４回以下
                {   // 下記HOKEN_IF構文閉じるまで有効
                    // Uses the base MASTER_TEN(rec) helper rather than hoken[rec].MASTER_TEN(),
                    // and passes the record as both the first and second argument with a count of
                    // 1.
                    SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
                }
                HOKEN_ELSE();
                {   // 下記HOKEN_IF構文閉じるまで有効
                    // 上記以外の場合
                    SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                }
                HOKEN_END_IF();
                #endregion
            }
            HOKEN_END_IF();
        }
    }
}
