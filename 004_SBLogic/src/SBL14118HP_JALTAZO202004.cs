/*
 * Computes the points for logic 0-14118 on one record. It starts from the master points of
 * hoken[rec] and, when certain related logics and logic 19023 are present, replaces them with
 * points from GETTEN_CODE. Depending on logics 5907 and 19052 it then applies 0.9 and 0.8
 * reductions and records a sequence value through SET_HOKEN_SEQ2 and SETDENCD_LOC. The public
 * members return the fixed logic list, an empty past-logic list and the default phase, or forward
 * to the base class. The work is in CalcHP_Core, which reads rec and logic from the base and
 * writes its conditional steps between HOKEN_IF and HOKEN_END_IF calls instead of C# if blocks.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

#region OK

//---ADD 2020/05/07---------->
//---ADD 2020/05/07----------<

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None means COM generates no class interface for this type, so COM callers
    /// reach it through the interfaces it implements, such as ISBLogicHP.
    /// </summary>
    [AutomationProxy(false)]
    [Guid("E038C8F2-5F4B-4acf-8039-A160E84AE56B")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL14118HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic in GetLogicsHP turns this into the numeric logic list the class handles.
        /// </summary>
        private string[] MyLogic = { "0-14118" };           // 対象ロジックNoを入れる
        /// <summary>
        /// Being empty, ReadPast reports that no past-count logics are needed.
        /// </summary>
        private string[] MyReadPast = new string[0];        // 過去の算定回数を取得するロジックNoを入れる
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT; // 適用法ロジック

        // コンストラクタ
        public SBL14118HP_JALTAZO202004()
        {
        }

        /// <summary>
        /// 処理対象とするロジック番号
        /// </summary>
        /// <returns>ロジック番号一覧</returns>
        public override UInt32[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }

        /// <summary>
        /// 算定回数超過チェックに必要なロジック一覧
        /// </summary>
        /// <returns>ロジック一覧</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT">レセ電からの引数</param>
        public override void Init(System.Object[] oVT)
        {
            // マスタ取得に必要なので初期化(開始日・終了日を各ロジックへ渡す)
            base.Init(oVT);
        }

        /// <summary>
        /// 開始日
        /// </summary>
        /// <returns>開始日(YYYYMMDD)</returns>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 終了日
        /// </summary>
        /// <returns>終了日(YYYYMMDD)</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 算定に適用する点数マスタを返す
        /// </summary>
        /// <returns>経科の種類と対応点数マスタ</returns>
        public override Int16 SBPhase()
        {
            return (MySBPhase);
        }

        /// <summary>
        /// ロジック個別の算定
        /// </summary>
        /// <param name="AlgoHandle">算定ロジックハンドル</param>
        /// <param name="AlgoRec">
        /// RECE-C：対象レコード番号
        /// RECE-H：被保険者レコード情報
        /// RECE-P：HP施術レコード番号
        /// RECE-T：対象レコード番号
        /// </param>
        /// <param name="Algologic">開始レコード番号</param>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// The blocks run in a fixed order, and each one can overwrite iTen, hdnTensu and iSEQ.
        /// When several conditions match, the values from the last matching block are the ones used
        /// by the 0.8 blocks and by SBL_SANTEI.
        /// </summary>
        protected override void CalcHP_Core()
        {
            Int32 iRecSUME = -1;
            Int32 iRecSUMEPLUS = -1;
            Int32 iRecSUMEPLUS2 = -1;
            Int32 iRecLC19023 = -1;
            Int32 iRecATSUJI = -1;
            Int32 iRecATSUJI_HISOCYORYOKU = -1;

            // iTen begins as the master points and is the value finally passed to SBL_SANTEI.
            int iTen = hoken[rec].MASTER_TEN();

            // When both logic 14125 and logic 6222 are found, the starting points become 80
            // whatever the master value is.
            iRecSUME = SBL_SEARCH_1_BY_LC(rec, 14125, 8);
            iRecSUMEPLUS = SBL_SEARCH_1_BY_LC(rec, 6222, 4);
            HOKEN_IF(HOKEN_EXIST(iRecSUME) && HOKEN_EXIST(iRecSUMEPLUS));
                SET_NUM(ref iTen, 80);
            HOKEN_END_IF();

            int iPassedDaysFromKaishibi = base.GetPassedDaysFromKaishibi(rec);

            int iTensu2 = 0;
            iRecSUME = SBL_SEARCH_1_BY_LC(rec, 14119, 8);
            // This reassigns iRecSUMEPLUS to logic 14120, so every later test of iRecSUMEPLUS
            // checks 14120, not 6222.
            iRecSUMEPLUS = SBL_SEARCH_1_BY_LC(rec, 14120, 8);
            iRecSUMEPLUS2 = SBL_SEARCH_1_BY_LC(rec, 14121, 8);
            iRecATSUJI = SBL_SEARCH_1_BY_LC(rec, 14158, 8);
            iRecATSUJI_HISOCYORYOKU = SBL_SEARCH_1_BY_LC(rec, 16332, 8);

            HOKEN_IF(HOKEN_EXIST(iRecSUME));
                SET_NUM(ref iTensu2, 120);
            HOKEN_ELSE_IF(HOKEN_EXIST(iRecSUMEPLUS));
                SET_NUM(ref iTensu2, 140);
            HOKEN_ELSE_IF(HOKEN_EXIST(iRecSUMEPLUS2));
                SET_NUM(ref iTensu2, 80);
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(iRecATSUJI_HISOCYORYOKU));
            if (HO_FLAG())
            {
                int[] SYORYO = { 0, 0, 0 };
                int[] KIKAN = { 0, 0, 0 };
                int iRecSHUSHOKU = SBL_SEARCH_1_BY_CODE(rec,
                                     SBLBase.HokenDefined.ID_SUUJI_SHUSHOKU,
                                     0, -1,
                                     6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

                CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_2MONTH, iRecSHUSHOKU, ref SYORYO);
                GetYMDFromCvisit((UInt32)GET_NUM_HOKEN(rec, hokenLab.HOKEN_CVISIT_STR), out KIKAN[0], out KIKAN[1], out KIKAN[2]);

                DateTime KISEN_HAITEN = new DateTime(2016, 4, 1);
                try
                {
                    DateTime SYORYOBI = new DateTime(SYORYO[0], SYORYO[1], SYORYO[2]);
                    if (SYORYOBI < KISEN_HAITEN)
                    {
                        iTensu2 = 180;
                    }
                    else
                    {
                        iTensu2 = 120;

                    }
                }
                catch (Exception)
                {
                    iTensu2 = 120;
                }

            }
            HOKEN_END_IF();

            int iSEQ = 0;
            // hdnTensu keeps the points before any 0.9 step, so the 0.8 × 0.9 case below
            // multiplies once from this value; for example, 205 gives 205 × 0.8 × 0.9 = 147.6
            // before R4SHA5NYU. If no GETTEN_CODE branch runs, it stays equal to the starting
            // points.
            int hdnTensu = iTen;
            // The presence of logic 5907 decides every 0.9 step below and which reduction the 0.8
            // blocks use.
            int iRecKM_Kougaku = SBL_SEARCH_1_BY_LC(rec, 5907, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 82, 82);
 
            // Everything up to the matching HOKEN_END_IF is skipped when HOKEN_HOUBETSU_isRousai
            // is true, so those records keep the starting points.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec) == false);

                iRecLC19023 = SBL_SEARCH_1_BY_LC(rec, 19023, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);

                // With both logic 14120 and logic 19023, the points come from GETTEN_CODE for this
                // record's SHOCHI codes, and hdnTensu takes that value before any reduction.
                HOKEN_IF(HOKEN_EXIST(iRecSUMEPLUS) && HOKEN_EXIST(iRecLC19023));
                    SET_NUM(ref iTen, (double)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 2, 221));
                    SET_NUM(ref hdnTensu, iTen);

                    // The sequence is 4 when IS_GAIRAI is true and 2 otherwise. With logic 5907 it
                    // becomes 7 or 6, and the points are cut to R4SHA5NYU of 0.9 times their
                    // value; for example, 150 is passed in as 135.0.
                    if (IS_GAIRAI(rec))
                    {
                        SET_NUM(ref iSEQ, 4);
                        HOKEN_IF(HOKEN_EXIST(iRecKM_Kougaku));
                            SET_NUM(ref iTen, R4SHA5NYU(iTen * 0.9));
                            SET_NUM(ref iSEQ, 7);
                        HOKEN_END_IF();
                    }
                    else
                    {
                        SET_NUM(ref iSEQ, 2);
                        HOKEN_IF(HOKEN_EXIST(iRecKM_Kougaku));
                            SET_NUM(ref iTen, R4SHA5NYU(iTen * 0.9));
                            SET_NUM(ref iSEQ, 6);
                        HOKEN_END_IF();
                    }
                    // The final iSEQ from this branch is written both by SETDENCD_LOC and by
                    // SET_HOKEN_SEQ2.
                    SETDENCD_LOC(rec, iSEQ);
                    SET_HOKEN_SEQ2(rec, iSEQ);
                // Without logic 19023 but with logic 5907, the points are reduced by 0.9 and
                // sequence 5 is set through SET_HOKEN_SEQ2 only, while hdnTensu keeps the
                // unreduced value.
                HOKEN_ELSE_IF(HOKEN_EXIST(iRecSUMEPLUS) && HOKEN_EXIST(iRecKM_Kougaku));
                    SET_NUM(ref iTen, R4SHA5NYU(iTen * 0.9));
                    SET_HOKEN_SEQ2(rec, 5);
                    SET_NUM(ref iSEQ, 5);    
                HOKEN_END_IF();

                // Same pattern for logic 14158, using different GETTEN_CODE arguments and base
                // sequences 2 (IS_GAIRAI) or 1. If logic 14120 also matched above, this block's
                // values replace those.
                HOKEN_IF(HOKEN_EXIST(iRecATSUJI) && HOKEN_EXIST(iRecLC19023));
                    SET_NUM(ref iTen, (double)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 158));
                    SET_NUM(ref hdnTensu, iTen);

                    if (IS_GAIRAI(rec))
                    {
                        SET_NUM(ref iSEQ, 2);
                        HOKEN_IF(HOKEN_EXIST(iRecKM_Kougaku));
                            SET_NUM(ref iTen, R4SHA5NYU(iTen * 0.9));
                            SET_NUM(ref iSEQ, 7);
                        HOKEN_END_IF();
                    }
                    else
                    {
                        SET_NUM(ref iSEQ, 1);
                        HOKEN_IF(HOKEN_EXIST(iRecKM_Kougaku));
                            SET_NUM(ref iTen, R4SHA5NYU(iTen * 0.9));
                            SET_NUM(ref iSEQ, 6);
                        HOKEN_END_IF();
                    }
                    SETDENCD_LOC(rec, iSEQ);
                    SET_HOKEN_SEQ2(rec, iSEQ);
                HOKEN_ELSE_IF(HOKEN_EXIST(iRecATSUJI) && HOKEN_EXIST(iRecKM_Kougaku));
                    SET_NUM(ref iTen, R4SHA5NYU(iTen * 0.9));
                    SET_HOKEN_SEQ2(rec, 5);
                    SET_NUM(ref iSEQ, 5);
                HOKEN_END_IF();

                // Same pattern again for logic 16332, with its own GETTEN_CODE arguments. Because
                // this block comes last, its values win over both earlier blocks.
                HOKEN_IF(HOKEN_EXIST(iRecATSUJI_HISOCYORYOKU) && HOKEN_EXIST(iRecLC19023));
                   SET_NUM(ref iTen, (double)GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 108));
                   SET_NUM(ref hdnTensu, iTen);

                    if (IS_GAIRAI(rec))
                    {
                        SET_NUM(ref iSEQ, 2);
                        HOKEN_IF(HOKEN_EXIST(iRecKM_Kougaku));
                            SET_NUM(ref iTen, R4SHA5NYU(iTen * 0.9));
                            SET_NUM(ref iSEQ, 7);
                        HOKEN_END_IF();
                    }
                    else
                    {
                        SETDENCD_LOC(rec, 1);
                        SET_HOKEN_SEQ2(rec, 1);
                        SET_NUM(ref iSEQ, 1);
                        HOKEN_IF(HOKEN_EXIST(iRecKM_Kougaku));
                            SET_NUM(ref iTen, R4SHA5NYU(iTen * 0.9));
                            SET_NUM(ref iSEQ, 6);
                        HOKEN_END_IF();
                    }
                    SETDENCD_LOC(rec, iSEQ);
                    SET_HOKEN_SEQ2(rec, iSEQ);
                HOKEN_ELSE_IF(HOKEN_EXIST(iRecATSUJI_HISOCYORYOKU) && HOKEN_EXIST(iRecKM_Kougaku));
                    SET_NUM(ref iTen, R4SHA5NYU(iTen * 0.9));
                    SET_HOKEN_SEQ2(rec, 5);
                    SET_NUM(ref iSEQ, 5);
                HOKEN_END_IF();
    
            HOKEN_END_IF();

            // The 0.8 reduction for logic 14120 is applied only to non-rousai records and only
            // when logic 19052 is also found. The 19052 search sits inside the C# block guarded by
            // HO_FLAG().
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec) == false &&
                HOKEN_EXIST(iRecSUMEPLUS));
            if (HO_FLAG())
            {
                Int32 iRecHHM = SBL_SEARCH_1_BY_LC(rec, 19052, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);

                HOKEN_IF(HOKEN_EXIST(iRecHHM));
                    HOKEN_IF(HOKEN_EXIST(iRecKM_Kougaku));
                        // With logic 5907, the points are recomputed from hdnTensu × 0.8 × 0.9 and
                        // sequence 8 is set; without it, the current iTen is multiplied by 0.8.
                        SET_NUM(ref iTen, R4SHA5NYU(hdnTensu * 0.8 * 0.9));
                        SET_HOKEN_SEQ2(rec, 8);
                    HOKEN_ELSE();
                        SET_NUM(ref iTen, R4SHA5NYU(iTen * 0.8));
                        // Sequence 4 maps to 12 and any other iSEQ to iSEQ + 10. For example, 2
                        // gives 12, 5 gives 15, and 0, when no earlier branch set it, gives 10.
                        HOKEN_IF(iSEQ == 4);
                            SET_HOKEN_SEQ2(rec, 12);
                        HOKEN_ELSE();
                            SET_HOKEN_SEQ2(rec, iSEQ + 10);
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Same 0.8 reduction for logic 14158, except that without logic 5907 the sequence is
            // always 11.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec) == false &&
               HOKEN_EXIST(iRecATSUJI));
            if (HO_FLAG())
            {
                Int32 iRecHHM = SBL_SEARCH_1_BY_LC(rec, 19052, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);

                HOKEN_IF(HOKEN_EXIST(iRecHHM));
                    HOKEN_IF(HOKEN_EXIST(iRecKM_Kougaku));
                        SET_NUM(ref iTen, R4SHA5NYU(hdnTensu * 0.8 * 0.9));
                        SET_HOKEN_SEQ2(rec, 8);
                    HOKEN_ELSE();
                        SET_NUM(ref iTen, R4SHA5NYU(iTen * 0.8));
                        SET_HOKEN_SEQ2(rec, 11);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Same 0.8 reduction for logic 16332, except that without logic 5907 the sequence is
            // always 3.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec) == false &&
               HOKEN_EXIST(iRecATSUJI_HISOCYORYOKU));
            if (HO_FLAG())
            {
                Int32 iRecHHM = SBL_SEARCH_1_BY_LC(rec, 19052, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);
                HOKEN_IF(HOKEN_EXIST(iRecHHM));
                    HOKEN_IF(HOKEN_EXIST(iRecKM_Kougaku));
                        SET_NUM(ref iTen, R4SHA5NYU(hdnTensu * 0.8 * 0.9));
                        SET_HOKEN_SEQ2(rec, 8);
                    HOKEN_ELSE();
                        SET_NUM(ref iTen, R4SHA5NYU(iTen * 0.8));
                        SET_HOKEN_SEQ2(rec, 3);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // iTen as left by every block above is the amount recorded for this logic.
            SBL_SANTEI(rec, rec, logic, iTen, 3);

            // Rousai records bypass all the adjustments above and receive SETDENCD_LOC 30, which
            // is written after SBL_SANTEI.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
                SETDENCD_LOC(rec, 30);
            HOKEN_END_IF();
        }



    }
}
#endregion
