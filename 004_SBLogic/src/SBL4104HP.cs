/*
 * Applies logic 4104 only to records whose calculation date passes CHECK_KEISAN_HANNI against 0
 * and H8_START_DATE and whose NYUIN_GETU() is 6 or more. For those records it calls
 * SBL_YUKOU_HI_TEN_LC_BY_ID_SUM with the current logic, and for any other record CalcHP_Core makes
 * no further call.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic
{
    [AutomationProxy(false)]
    [Guid("87d2a987-e483-43cc-aca5-04a540cf7df4")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4104HP : SBLBaseHP, ISBLogicHP
    {
        [ComVisible(false)] string[] MyLogic = { "0-4104" };//条件フォルダ内のロジック番号
        /// <summary>
        /// The single initial-read entry that ReadPast returns.
        /// </summary>
        [ComVisible(false)] string[] MyReadPast = { "4104,日,0,1,4104,0,0,0,1" };//初回参照条件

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
            // The two HOKEN_IF calls nest, and the two HOKEN_END_IF calls below close them in
            // reverse order; dropping either leaves them unbalanced.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, H8_START_DATE));
            //入院月が６月以上の場合
            HOKEN_IF(hoken[rec].NYUIN_GETU() >= 6);
            SBL_YUKOU_HI_TEN_LC_BY_ID_SUM(rec, 4, 0, 0, 0, 0, 0, logic, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
        #endregion
    }
}
