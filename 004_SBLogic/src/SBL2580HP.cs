/*
 * Covers logic numbers 0-2580 and 0-2581 with one SBL_MUKOU_KO_LC call on the current record,
 * oya_logic and oya_logic + 1, passing 2 and the hex values 0x50 and 0x60 among zeros. ReadPast
 * registers one entry naming 2581 and 2580. The other overrides return fixed settings or defer to
 * SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SBLogic;

namespace SBLogic
{
    /// <summary>
    /// 未受診報告による1ヶ月減点
    /// 229291
    /// </summary>
    [Guid("c4d30bd1-4921-4137-a224-ac810792ae34") /*uuidgen.exe で GUID を生成可能*/]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2580HP : SBLBaseHP, ISBLogicHP
    {
        // 実施したロジック番号
        private string[] MyLogic = { "0-2580", "0-2581" };
        // Past引数を使用する親ロジックを登録
        private string[] MyReadPast = { "2581,月,0,1,2580,0,0,0,1" };
        // １か月イベントの実施ステージを登録
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        public SBL2580HP()
        {
        }

        /// <summary>
        /// ロジック番号取得
        /// </summary>
        /// <returns>ロジック番号</returns>
        public override uint[] GetLogicsHP()
        {
            // Both MyLogic entries, 0-2580 and 0-2581, go to ParseMyLogic.
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// Past 引数使用の親ロジック取得
        /// </summary>
        /// <returns>親ロジックの登録</returns>
        public override string[] ReadPast()
        {
            // Returns one entry, which begins with 2581 and names 2580 in its fifth
            // comma-separated field.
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
            // Always returns SBPHASE_DEFAULT; nothing in this class reassigns MySBPhase.
            return MySBPhase;
        }

        /// <summary>
        /// 計算
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 計算
        /// </summary>
        protected override void CalcHP_Core()
        {
               
                    // This call is unconditional and has no date check. By contrast, the 0-2342
                    // class switches its arguments on the date, and several sibling classes pass 5
                    // with all zeros.
                    SBL_MUKOU_KO_LC(rec, oya_logic, (oya_logic + 1),2,0,0x50 ,0,0x60,0);

                           

        }
    }
}
