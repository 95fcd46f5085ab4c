/*
 * Makes logic 1583 depend on one condition: a logic-4152 record in series 6 for the current
 * record. When one is found, the logic is computed at the current record's master points with a
 * count of 1; otherwise it is marked HO_MUKOU. The class requests no past data and leaves dates,
 * phase and initialisation to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 1583 イオントフォレーシス加算
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("C89FF328-7499-4752-ACB0-C21958677292")]
    public class SBL1583HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// A single new-style entry; GetLogicsHP hands it to ParseMyLogic.
        /// </summary>
        private string[] MyLogic = new string[] { "0-1583" };
        
        //検索過去レセ参照指示
        private string[] MyReadPast = new string[]
        { };
       
        /// <summary>
        /// 1583 イオントフォレーシス加算用
        /// </summary>
        /// 検索借用レスポンス値 //新調後
        /// KanaID,DataUmu,Table,GroupRel,PiValue,KoiFlg,InCount,OutCount,OrderBy
        /// ----------------------------------------------------------------------
        /// 
        //処理フェーズ用変数
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// 該当レセ日以内イオントフォレーシス加算
        /// </summary>
        public SBL1583HP()
        {
        }

        /// <summary>
        /// 新旧判定付きの論理ナンバーの配列
        /// </summary>
        /// <returns>新旧区分をあわせもった論理ナンバーの配列（パーサーでパースされる）</returns>
        /// <remarks>
        /// "0-2210"...新しい論理
        /// "1-2210"...古い論理
        /// 
        /// パーサーは呼び出し元責任で行う
        /// </remarks>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 呼び出し時の遡及指定方式。
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// 1レス目：呼び出し時の遡及指定方式。（KanaID，DataUmu，Table，GroupRel，PiValue，KoiFlg，InCount，OutCount，OrderBy）
        /// </remarks> 
        public override string[] ReadPast()
        {
            // Returns an empty array, so this logic requests no past receipts.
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
        /// 算定開始日
        /// </summary>
        /// <returns></returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 算定終了日
        /// </summary>
        /// <returns></returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// SB処理フェーズ取得
        /// </summary>
        /// <returns></returns>
        public override Int16 SBPhase()
        {
            // Returns SBPHASE_DEFAULT from the field, which nothing in this class reassigns.
            return MySBPhase;
        }

        /// <summary>
        /// 論理チェック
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
            // Forwards unchanged; the search and the decision are in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 実際の処理
        /// </summary>
        /// <remarks>
        ///     医科用の処理
        /// </remarks>
        protected override void CalcHP_Core()
        {
            // The initial 0 is overwritten by the search before it is read.
            int aRec = 0;

            // Only the series value 6 and the current-record start are set; the sort, number and
            // combination arguments are all 0.
            aRec = SBL_SEARCH_1_BY_LC(rec, 4152u, 
                                      6,    // 系列末尾２桁：療養費は6
                                      0,    // 抽出開始レコード：現在のレコード
                                      0,    // 並び替え順
                                      0,
                                      0,
                                      0,
                                      0,
                                      0, 0, 0);

            // The two braced blocks are ordinary C# blocks; HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF
            // must stay paired in this order around them.
            HOKEN_IF(HOKEN_EXIST(aRec));
            {   // 下記HOKEN_IF構文閉じるまで有効
                // The current record is passed as both the first and second argument, and the
                // count argument is 1.
                SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            }
            HOKEN_ELSE();
            {   // 下記HOKEN_IF構文閉じるまで有効
                // When no 4152 record is found, the logic is set to HO_MUKOU for this record.
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }
    }
}
