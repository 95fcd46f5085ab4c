/*
 * Handles logics 2824 and 2825 with no initial reads: ReadPast returns an empty array, the read
 * overrides defer to the base, and CalcHP_Core makes a single SBL_MUKOU_KO_LC call on rec.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;


namespace SBLogic
{
    [Guid("729ec8ea-d7e2-42a4-bf14-7b25e5744657")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2824HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns these strings into the UInt32 list returned by GetLogicsHP.
        /// </summary>
        [ComVisible(false)] string[] MyLogic = { "0-2824", "0-2825" };//条件フォルダ内のロジック番号
        /// <summary>
        /// Empty rather than null, so ReadPast hands back a zero-length array.
        /// </summary>
        [ComVisible(false)] string[] MyReadPast = new string[] { };//初回参照条件

        [ComVisible(false)] short MySBPhase = SBPHASE_DEFAULT;


        #region GetLogics
        //ロジックリストを返す関数（１条件に複数ロジックがあるため）
        //※コンストラクタは４条件作成ツールが使用するので実装しないこと
        public override UInt32[] GetLogicsHP()
        {
		    return ParseMyLogic(MyLogic); 
        }
        #endregion


        public override string[] ReadPast()
        {
            // 現時点ではこの条件ではなにも返していない
            // 条件タイプ毎の分類の不具合により条件機能カタログ(SBNYU.MDB)の再読み込みが必要かチェック
            // NULLを返すとチェックしない。
            return MyReadPast;
        }
        #region READ処理
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        #endregion

        #region CALC処理
        //ロジックが返栄時は呼ばれます。
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Passes oya_logic and the next number; with oya_logic 2824, that pair is 2824 and
            // 2825, the two entries in MyLogic.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic+1, 5, 0, 0, 0, 0, 0);
        }
        #endregion
    }
}
