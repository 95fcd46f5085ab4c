using System;
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;

namespace SBLogic
{
    /// <summary>
    /// 血糖値判断
    /// </summary>
    [Guid("2feda28f-2979-49dd-bbb0-577cc4708a4a") /*uuidgen.exe で GUID を生成可能*/]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL3060HP : SBLBaseHP, ISBLogicHP
    {
        // 実施したロジック番号
        private string[] MyLogic = { "0-3060", "0-3061", "0-3062" };
        // Past引数を使用する親ロジックを登録
        private string[] MyReadPast = { "3062,月,0,1,3060,0,0,0,1", "3062,日,0,1,3061,0,0,0,1" };
        // １か月イベントの実施ステージを登録
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL3060HP()
        {
        }

        /// <summary>
        /// ロジック番号取得
        /// </summary>
        /// <returns>ロジック番号</returns>
        public override uint[] GetLogicsHP()
        {
            // Turns the "0-nnnn" strings into logic numbers; 3060, 3061 and 3062 all share
            // CalcHP_Core.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// Past 引数使用の親ロジック取得
        /// </summary>
        /// <returns>親ロジックの登録</returns>
        public override string[] ReadPast()
        {
            // Each entry links a child logic to its parent with a unit, here month for 3060 and
            // day for 3061.
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 計算範囲の開始日
        /// </summary>
        /// <returns>YYYYMMDD</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 計算範囲の終了日
        /// </summary>
        /// <returns>YYYYMMDD</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 実施ステージ取得
        /// </summary>
        /// <returns>実施ステージ</returns>
        public override short SBPhase()
        {
            // Keeps the default stage, so this module runs at the usual point in the one-month
            // event.
            return MySBPhase;
        }

        /// <summary>
        /// 計算
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // The base drives the call and sets rec and logic before CalcHP_Core runs.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 計算
        /// </summary>
        protected override void CalcHP_Core()
        {
            // sokutei_rec is read only by the 3061 guard below.
            int sokutei_rec = 0;
            int taiwa_rec = 0;
            int algo = 0;
            Array kanren_rec = new int[10];

            //'隠し計算項目
            sokutei_rec = SBL_SEARCH_1_BY_LC(rec, 3060, 2, 0, 80, 0, 0, 0, 0, 0, 0, 0);

            // The body is judged only for logic 3061, and only when the hidden item 3060 exists.
            HOKEN_IF(logic == 3061 && HOKEN_EXIST(sokutei_rec));
            // Every later search and judgement hangs off taiwa_rec, so nothing is judged unless a
            // 3062 item exists.
            taiwa_rec = SBL_SEARCH_1_BY_LC(rec, 3062, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(taiwa_rec));

            // The last two arguments pass the same value twice, so this looks for 5907 with that
            // one value, not a range.
            algo = SBL_SEARCH_1_BY_LC(taiwa_rec, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 63, 63);
            // kanren_rec holds room for ten records; the loop below treats -1 as the end of the
            // list.
            SBL_SEARCH_BY_LC(taiwa_rec, 137, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref kanren_rec);

            // 「[内]計算日が２００４年３月１日以後」且つ
            // 「Foの内部決定有り」且つ
            // 「[品物]基準値判断が存在する」とき
            if (HO_FLAG() && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE)
               && HOKEN_EXIST(algo))
            {
                // Each related 137 entry is made invalid only when the date, the Fo decision and
                // the reference-value item all hold.
                foreach (int krec in kanren_rec)
                {
                    // -1 ends the list, so entries after the first -1 are never touched.
                    if (krec == -1)
                    {
                        break;
                    }

                    // Marks the related 137 entry invalid under logic 137, not under the current
                    // logic number.
                    SBL_JYOUTAI_KETUSTEI(krec, 137, HokenDefined.HO_MUKOU);
                }

            }

            // 空腹時血糖値参照　基準値判断(値)
            SBL_JYOUTAI_KETUSTEI(taiwa_rec, 3062, HokenDefined.HO_MUKOU);


            // Two HOKEN_END_IF calls close the two HOKEN_IF calls above; the counts must match.
            HOKEN_END_IF();
            HOKEN_END_IF();

        }

    }
}
