/*
 * Computes a points value sptn for logic 1788 or 4003 and submits it through one of three
 * code-check routines, chosen by the global SBL_KENSAHANDAN_HOKEN_CHECK setting. sptn starts as
 * the current record's MASTER_TEN. When linked records 7002 and 6049 both exist, or 7003 exists,
 * sptn is adjusted by a GETTEN amount; the kind of amount depends on logic, on whether sptn equals
 * TEN_KEN_HAN_SEIKAGAKU1, and on the calculation date. rc1 keeps rec, so the final call reads the
 * facility ID and code from the current record.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("50e324a5-aafd-4977-a01e-edee237e9c1b")]
	// HP(1788)：テンプレート
	[AutomationProxy(false)]
    public class SBL1788HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Two entries, so CalcHP_Core tests logic == 4003 to tell the second apart from 1788.
        /// </summary>
        string[] MyLogic = { "0-1788", "0-4003" }; // 固定
        string[] MyReadPast = { "1788,月,0,1,1788,0,0,0,1" }; // 固定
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
            int rc1 = rec;

            // 保険登録時点数算定
            int sptn = 0;
            // 電解質測定　Ｎａ
            SBL_SEARCH_1_BY_LC(rec, /*lc*/ 1416, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Starting value for every branch below; when the linked-record condition fails, this
            // MASTER_TEN value is what gets submitted.
            SET_NUM(ref sptn, hoken[rec].MASTER_TEN());

            HOKEN_IF((HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7002, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6049, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            HOKEN_IF(logic == 4003);
            // The (int) cast drops any fraction of the GETTEN amount before subtracting: with sptn
            // 200 and a GETTEN of 49.7, the result is 151.
            SET_NUM(ref sptn, sptn - (int)GETTEN(rec, 4003, 72, 1000, 1, HokenDefined.TEN_KEN_HAN_FUNNYO_DEF()));
            HOKEN_ELSE_IF(sptn == HokenDefined.TEN_KEN_HAN_SEIKAGAKU1());
            SET_NUM(ref sptn, sptn - (int)GETTEN(rec, 4003, 72, 1000, 3, HokenDefined.TEN_KEN_HAN_DEF_SEI1()));

            HOKEN_ELSE();
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE));
            // Unlike the other branches, this replaces sptn with the GETTEN amount instead of
            // subtracting it; the date check above decides between the two.
            SET_NUM(ref sptn, (double)GETTEN(rec, 4003, 72, 1000, 4, HokenDefined.TEN_KEN_HAN_JYUTEN()));
            HOKEN_ELSE();
            SET_NUM(ref sptn, sptn - (int)GETTEN(rec, 4003, 72, 1000, 2, HokenDefined.TEN_KEN_HAN_DEF()));
            HOKEN_END_IF();

            HOKEN_END_IF();
            HOKEN_END_IF();

            // Setting 1 uses SANTEI_CODE_CK, setting 2 uses the same-receipt check, and any other
            // value uses the HOKEN_CHIGAI_MUSHI variant; each gets sptn as its points.
            HOKEN_IF(HokenDefined.GS.SBL_KENSAHANDAN_HOKEN_CHECK == 1);
            SANTEI_CODE_CK(
                HokenDefined.R_CAL_1M,
                1, // 検査分
                (int)hoken[rc1].SHOCHI_ID3(),
                hoken[rc1].SHOCHI_NCODE(),
                sptn);
            HOKEN_ELSE_IF(HokenDefined.GS.SBL_KENSAHANDAN_HOKEN_CHECK == 2);
            SBL_SANTEI_CODE_CK_SAME_RECEPT(
                rc1,                   // 対象（とは限らない）レコード番号
                2,               // 1=１実日カウントで算定、２＝複数月算定
                0,                   // チェック開始レベル/ 0-100
                80,                      // チェック終了レベル/ 0-100
                0,                // チェック開始レコード番号
                96,                   // チェック終了レコード番号
                1,          // 1=同一主保スキップ
                logic,     // 1=同一主保スキップ用ロジック
                hoken[rc1].SHOCHI_ID3(),  // 施設ＩＤ
                hoken[rc1].SHOCHI_NCODE(),             // コード
                sptn);      // 点数
            HOKEN_ELSE();
            SANTEI_CODE_CK_HOKEN_CHIGAI_MUSHI(
                HokenDefined.R_CAL_1M,
                1,                         // 検査分
                hoken[rc1].SHOCHI_ID3(),
                hoken[rc1].SHOCHI_NCODE(),
                sptn);
            HOKEN_END_IF();

        }
    };
}
