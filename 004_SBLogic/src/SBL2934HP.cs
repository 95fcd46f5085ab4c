/*
 * Covers logic numbers 0-2934 and 0-2935: CalcHP_Core makes one SBL_MUKOU_KO_LC call on the
 * current record with oya_logic, oya_logic + 1, the fixed argument 5 and zeros. The other
 * overrides return fixed settings or pass through to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;

namespace SBLogic
{
    /// <summary>
    /// 血圧、不整脈減点
    /// </summary>
    [Guid("6dcb0d92-c052-4208-bbbd-eb46ce9dd612") /*uuidgen.exe で GUID を生成可能*/]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2934HP : SBLBaseHP, ISBLogicHP
    {
        // 実施したロジック番号
        private string[] MyLogic = { "0-2934" ,"0-2935"};
        // Past引数を使用する親ロジックを登録
        private string[] MyReadPast = {  };
        // １か月イベントの実施ステージを登録
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL2934HP()
        {
        }

        /// <summary>
        /// ロジック番号取得
        /// </summary>
        /// <returns>ロジック番号</returns>
        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic receives 0-2934 and 0-2935.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// Past 引数使用の親ロジック取得
        /// </summary>
        /// <returns>親ロジックの登録</returns>
        public override string[] ReadPast()
        {
            // Empty: this class registers no past-argument entries.
            return MyReadPast;
        }

        /// <summary>
        /// 初期処理
        /// </summary>
        /// <param name="oVT"></param>
        public override void Init(object[] oVT)
        {
            // No set-up beyond SBLBaseHP's; oVT is passed on as received.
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
            // MySBPhase keeps its initial SBPHASE_DEFAULT, so that value is always returned.
            return MySBPhase;
        }

        /// <summary>
        /// 計算
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // The arguments go to SBLBaseHP unchanged.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 計算
        /// </summary>
        protected override void CalcHP_Core()
        {
                    // The arguments are the same as in the 0-2094, 0-2104 and 0-2416 classes. The
                    // second logic passed is always one above oya_logic, which this class never
                    // sets.
                    SBL_MUKOU_KO_LC(rec, oya_logic, (oya_logic + 1),5, 0, 0, 0, 0, 0);

        }
    }
}
