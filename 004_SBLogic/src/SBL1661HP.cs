/*
 * Decides whether logic 1661 is booked or marked HO_MUKOU. A linked record is needed first: code
 * 6055 or 6056, or code 6031 when the calculation date falls outside the H1804 range. The record
 * must then be inpatient. Within the H12 date range it books with fixed parameters; otherwise it
 * counts related logic codes and scales MASTER_TEN by that count over 7. Nesting is carried only
 * by the order of the HOKEN_IF, HOKEN_ELSE and HOKEN_END_IF calls, which C# runs in sequence like
 * any other call.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9b2bacfb-3bae-4920-8644-4197ca7c8aee")]
    // HP(1661)：テンプレート
    [AutomationProxy(false)]
    public class SBL1661HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-1661" }; // 固定
        string[] MyReadPast = { "1661,入,0,1,1661,0,0,0,1", "1661,入,0,1,1661,0,0,0,1" }; // 固定
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;  // 検査包括判定で使用するＳＢフェーズ

        ///////////////////////////////////////////////////////////////////
        //  ＳＢ番号を返す関数
        ///////////////////////////////////////////////////////////////////
        public override uint[] GetLogicsHP()
        { return (ParseMyLogic(MyLogic)); }

        // 固定
        public override string[] ReadPast()
        { return (MyReadPast); }

        // 初期設定
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        public override short SBPhase()
        { return (MySBPhase); }

        //------------------------------------------------------------------
        // SailBoatLib.ISBLogicHP
        //------------------------------------------------------------------
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        // ロジックを記述
        protected override void CalcHP_Core()
        {	
            int sptn = 0;
            float hit = 0.0f;

            // The C# || and && short-circuit before HOKEN_IF sees the result. When the date lies
            // inside the H1804 range, the 6031 search is not run at all, and 6055 and 6056 are
            // searched only if the earlier terms are false.
            HOKEN_IF(
                (!CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, /*lc*/ 6031, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))) ||
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, /*lc*/ 6055, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) ||
                HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, /*lc*/ 6056, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

            HOKEN_IF(hoken[rec].IS_NYUIN());
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H12_START_DATE, HokenDefined.KEISAN_END_DATE));
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());

            HOKEN_ELSE();

            // Reached through the HOKEN_ELSE of the H12 date check; sptn receives the count that
            // later scales the booked points.
            SBL_COUNT_SUM_LC(
                rec,                                // 対象レコード
                new uint[] {
                1300,
                1301,
                1302,
                1303,
                1304,
                1305,
                1332,
                1333,
                1306,
                1307,
                0
                },                                  // 対象ロジック配列
                1,                                  // 1=算定日判定, 2=医療行為月のみ 3集計回数
                3,                                  // 週又は月
                0,                                  // 開始ロジック
                0,                                  // 終了ロジック
                1,                                  // 教唆率
                144,                                // 算定点数/実施回数
                0,

                out sptn,                           // 実施回数
                out hit);                           // 確率

            // Where IS_NYUIN_KAISHI holds, sptn is forced to 7, so the ratio sptn / 7 becomes 1
            // and the full MASTER_TEN is used whatever the count was.
            HOKEN_IF(hoken[rec].IS_NYUIN_KAISHI());
            SET_NUM(ref sptn, 7);
            HOKEN_END_IF();


            // The division is by 7.0, so it is floating-point: with MASTER_TEN 100 and sptn 3, 100
            // * 3 / 7.0 is about 42.857 before R4SHA5NYU, and with sptn 7 it is exactly 100.
            SBL_SANTEI_CK(rec, 3, 0, 0, 1, /*ten*/144, 1, logic, R4SHA5NYU(hoken[rec].MASTER_TEN() * sptn / 7.0));
            
            HOKEN_END_IF();
            HOKEN_ELSE();
            // Non-inpatient path: the logic is marked HO_MUKOU instead of being booked.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();

            HOKEN_ELSE();
            // 本体（施設算定）
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
	};
}
