/*
 * Rule class for calculation logic 998. It reports the logic it handles, a fixed list of past-data
 * descriptors and the default phase. It forwards Init, ENDDATE and CalcHP to the base class
 * unchanged. Its own behaviour lies in the ordered sequence of checks in CalcHP_Core.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    public partial class SBL998HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        /// <summary>
        /// Range string passed to ParseMyLogic by GetLogicsHP, which turns it into the numeric
        /// logic list.
        /// </summary>
        private string[] MyLogic = { "0-998" };
        /// <summary>
        /// ReadPast returns this array itself, not a copy. Each entry is a comma-separated record
        /// of nine fields, led by this rule's number 998.
        /// </summary>
        private string[] MyReadPast = {
                "998,月,1,0,2214,0,0,0,33",
                "998,月,0,1,1618,0,0,0,33",
                "998,月,0,1,1624,0,0,0,33",
                "998,月,0,1,2002,0,0,0,33",
                "998,月,0,1,2658,0,0,0,33",
                "998,月,0,1,4113,0,0,0,33",
                "998,日,0,1,16458,0,0,0,33",
                "998,日,0,1,1000,0,0,0,33",
        };

        /// <summary>
        /// Nothing in this class reassigns it, so SBPhase always reports the default phase.
        /// </summary>
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // コンストラクタ.
        public SBL998HP_JALTAZO202406() : base()
        {
        }
        /// <summary>
        /// 定義済み算定ロジックの申し送り担当判定
        /// </summary>
        /// <returns>自身が担当する算定ロジック</returns>
        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        /// <summary>
        /// 過去データ取得情報
        /// </summary>
        /// <returns>過去データ取得情報</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// SBLogicHPエントリポイント初期化処理
        /// </summary>
        /// <param name="oVT">ホスト要求。IHokenListVTからの要求データ</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// SB切替制御の算定フェーズ判定
        /// </summary>
        /// <returns>本ロジック実行時のSBPHASE</returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        /// <summary>
        /// SBLogicHP算定ロジック実行処理
        /// </summary>
        /// <param name="AlgoHandle">算定処理ハンドル</param>
        /// <param name="AlgoRec">算定用レコード管理番号</param>
        /// <param name="Algologic">倍加算定番号</param>
        /// <param name="Algo_Hoken_if_buf">算定保険エントリポイントレコード管理番号</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            // Only forwards the arguments. The rule-specific checks are in CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Runs this rule's checks for the record: the automatic additions, then the outpatient
        /// checks, which share the paediatric outpatient fee found by CheckShouniGairai.
        /// </summary>
        protected override void CalcHP_Core()
        {
            JidouSanteiSeikatsuShuukan();
            JidouSanteiRousaiDenshikaKasan();
            CheckNanbyouTenkanJibika();
            // A ref argument must be assigned before the call, so it starts as NOT_EXIST.
            // CheckShouniGairai may overwrite it with the location it finds.
            int ShounikaGairai_loc = HokenDefined.NOT_EXIST;
            CheckShouniGairai(HokenDefined.NOT_EXIST, ref ShounikaGairai_loc);
            // This check and the three after it read the location filled in above, so they must
            // stay after CheckShouniGairai.
            CheckTokuteiShikkan(ShounikaGairai_loc);
            CheckHifukaShikkan(ShounikaGairai_loc, 0);
            CheckShouniCounsel(ShounikaGairai_loc, 0);
            CheckYakuzaiJoho(ShounikaGairai_loc);
            // Runs after every check above.
            GairaiBaseUpSantei();
        }
    }

}
