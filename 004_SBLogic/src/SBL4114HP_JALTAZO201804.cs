/*
 * Applies logic 4114 under the JALTAZO201804 base with the same two steps as SBL4114HP but no date
 * branch. The first SBL_MUKOU_KO_LC_ID1_REIGAI call always uses the exception logic list 4114,
 * 14909, 14904, 14908, 16319 and 14087. After that, rec is moved when its hoken location changed,
 * and a 6079 record found from rec triggers MUKOU_KO_LC_ID3_REI_REIS.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic
{
    /// <summary>
    /// COM-visible rule class for logic 4114 under the JALTAZO201804 base. It uses the same GUID as
    /// SBL4114HP, so the two classes register under one CLSID.
    /// </summary>
    [Guid("52598b9b-fdd5-47d7-a1ab-52ef1ce1f009")]
    [AutomationProxy(false)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4114HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        [ComVisible(false)] string[] MyLogic = { "0-4114" };//条件フォルダ内のロジック番号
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
            // Records rec's location first; the comparison after the call below checks HOKEN_LOC()
            // against GET_HOKEN_REC(rec).
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
            // This list carries 14087 as well as 14908, and no calculation-date check chooses
            // between lists; both arrays end in 0.
            SBL_MUKOU_KO_LC_ID1_REIGAI(rec, logic, 6079
                                        , new UInt32[] { 4114, 14909, 14904, 14908, 16319, 14087, 0 }
                                        , new UInt32[] { (UInt32)HokenDefined.SHIDOU
                                                       , (UInt32)HokenDefined.KENSA
                                                       , (UInt32)HokenDefined.NAIHUKU
                                                       , (UInt32)HokenDefined.TONHUKU
                                                       , (UInt32)HokenDefined.GAIYOU
                                                       , (UInt32)HokenDefined.CHUYAKU
                                                       , (UInt32)HokenDefined.CHUSHA
                                                       , (UInt32)HokenDefined.SHOHOUSEN
                                                       , 0 }
                                        , 2
                                        , 0
                                        , 80//80は包括登録
                                        , 0
                                        , 96//包括登録　96はK
                                        , R_GAIRAI_REC);

            // rec is reloaded from REC() after SET_ALGO_REC so the 6079 search and the final call
            // read the moved record.
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
            // The final call runs only when this search, which passes R_MUKOU_MUSHI_REC, finds a
            // 6079 record.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6079, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            // R_CAL_1M and R_GAIRAI_REC are OR-ed into one scope value; the three lists each end
            // in 0, and the middle one includes the current logic.
            MUKOU_KO_LC_ID3_REI_REIS(R_CAL_1M | R_GAIRAI_REC, logic, 992
                                        , new UInt32[] { (UInt32)SONOTAMAX, 0 }
                                        , new UInt32[] { 1555, logic, 0 }
                                        , new UInt32[] { 5895, 0 });
            HOKEN_END_IF();
        }
        #endregion
    }
}
