/*
 * Applies logic 4114 in two steps. First, SBL_MUKOU_KO_LC_ID1_REIGAI is called with 6079 and lists
 * of exception logics and kinds; between H2204_START_DATE and KEISAN_END_DATE the exception logic
 * list includes 14908, and outside that range it does not. Then rec is moved if its hoken location
 * changed, and if a 6079 record is found, MUKOU_KO_LC_ID3_REI_REIS runs over R_CAL_1M |
 * R_GAIRAI_REC. SET_ALGO_HOKEN_LOC runs first so the later location comparison has rec's location
 * to check against.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
using static SBLBase.HokenDefined;

namespace SBLogic
{
    /// <summary>
    /// COM-visible rule class for logic 4114 under the older base. It shares its GUID with
    /// SBL4114HP_JALTAZO201804.
    /// </summary>
    [AutomationProxy(false)]
    [Guid("d78c9e06-d8d3-4a3d-83c0-6bfa0fb9d1e6")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL4114HP : SBLBaseHP, ISBLogicHP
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
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

            // The two branches differ only by 14908 in the exception logic list, so a change to
            // any other argument has to be made in both calls.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H2204_START_DATE, KEISAN_END_DATE));

            // Every array passed here ends in 0; keep that entry when adding numbers.
            SBL_MUKOU_KO_LC_ID1_REIGAI(rec, logic, 6079
                                        , new UInt32[] { 4114, 14909, 14904, 14908, 16319, 0 }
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
            // Dates outside the range take the same call without 14908.
            HOKEN_ELSE();
            SBL_MUKOU_KO_LC_ID1_REIGAI(rec, logic, 6079
                                        , new UInt32[] { 4114, 14909, 14904, 16319, 0 }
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
            HOKEN_END_IF();

            // If the hoken location no longer matches rec's, the algorithm record is moved and rec
            // reloaded from REC(), so the 6079 search below reads the new record.
            if (HOKEN_LOC() != GET_HOKEN_REC(rec))
            {
                SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                rec = REC();
            }
            // The 6079 search passes R_MUKOU_MUSHI_REC, and the final call runs only when it finds
            // a record.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6079, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            // R_CAL_1M and R_GAIRAI_REC are OR-ed into one scope value; each of the three lists
            // ends in 0, and the middle one includes the current logic.
            MUKOU_KO_LC_ID3_REI_REIS(R_CAL_1M | R_GAIRAI_REC, logic, 992
                                        , new UInt32[] { (UInt32)SONOTAMAX, 0 }
                                        , new UInt32[] { 1555, logic, 0 }
                                        , new UInt32[] { 5895, 0 });
            HOKEN_END_IF();

        }
        #endregion
    }
}
