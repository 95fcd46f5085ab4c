/*
 * Reports logic 14512 and, for the record at rec, builds a code in kuDencd and a point value in
 * hoken_iTanzikan. The inputs are the GET_YOUKAIGO_KUBUN value, the band the record's SHOCHI_JIKAN
 * falls in, and which other records SBL_SEARCH_1_BY_LC finds. The steps run in a fixed order. The
 * band picks the base points, and a 5478 record may add extension points. A 5479 or 5480 record
 * rebases the code and scales the points by 0.7, a 6192 record scales them by 0.9, and the 6224 to
 * 6226 lookups add a last code offset. A nonzero total is written with SET_HOKEN_KU_DENCD and
 * SBL_SANTEI_CK; a zero total leads to an optional warning and HO_MUKOU through
 * SBL_JYOUTAI_KETUSTEI.
 */
using System;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SBDef = SBLBase.HokenDefined;

namespace SBLogic
{
    /// <summary>
    /// Exposed to COM under this fixed Guid with no generated class interface, so callers reach it
    /// through the interfaces it implements; changing the Guid changes its COM identity.
    /// </summary>
    [Guid("BAEC3EB3-1428-4224-9712-BF359D1210C2")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14512HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns this single entry into the uint array that GetLogicsHP returns.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14512" };
        /// <summary>
        /// Empty, so ReadPast reports no earlier records for this logic.
        /// </summary>
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = SBDef.SBPHASE_DEFAULT;

        public SBL14512HP()
        {
        }


        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        public override void Init(object[] oVT)
        {
            // Only base initialisation runs; this class sets up nothing of its own.
            base.Init(oVT);

            return;
        }

        public override long STARTDATE()
        {
            // 施行年月日を返す。
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            // 適用終了年月日を返す
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            // 0:必ず施行 1:Phase1 2:Phase2...の実行フェーズを返す
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Passes the four handles unchanged; this override adds nothing to the base call.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// このファイル内で使われる関数
        /// </summary>
        protected override void CalcHP_Core()
        {
            // Holds the record index returned for 5480; it is only tested with HOKEN_EXIST, never
            // used as a count.
            int hoken_iSyobyousocho = 0;
            // The point total being built. It is 0 whenever no SHOCHI_JIKAN band matches, and a 0
            // total routes the record to the HO_MUKOU branch at the end.
            int hoken_iTanzikan = 0;
            int targetRec = 0;
            // Extra points, 50 or 100, set only when the 6-to-8 band combines with a 5478 record.
            int enchoTen = 0;
            int searchRec = 0;
            string warningMsg = null;
            // Read only when the total ends at 0, to choose which warning text is shown.
            int errCode = 0;
            int kuDencd = 0;
            int recKasan2 = 0;
            int youkaigo = 0;
            int recKasanNone = 0;
            int recKasan1 = 0;
            // The final offset chain tests these in this order, so recKasanNone wins over
            // recKasan1, and recKasan1 wins over recKasan2.
            recKasanNone = SBL_SEARCH_1_BY_LC(rec, 6224u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            recKasan1 = SBL_SEARCH_1_BY_LC(rec, 6225u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            recKasan2 = SBL_SEARCH_1_BY_LC(rec, 6226u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // When neither 6225 nor 6226 is found, recKasanNone is set to 1 whatever the 6224
            // lookup returned; the final chain checks it first and adds no offset in that branch.
            HOKEN_IF(HOKEN_NOT_EXIST(recKasan1) && HOKEN_NOT_EXIST(recKasan2));
            {
                SET_NUM(ref recKasanNone, 1);
            }
            HOKEN_END_IF();
            youkaigo = GET_YOUKAIGO_KUBUN(rec);
            // The code starts at 1140, and values YOUKAIGO_1 to YOUKAIGO_5 add 1 to 5, so
            // YOUKAIGO_3 gives 1143.
            kuDencd = 1140;
            HOKEN_IF(youkaigo == SBDef.YOUKAIGO_1);
            {
                ADD(ref kuDencd, 1);
            }
            HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_2);
            {
                ADD(ref kuDencd, 2);
            }
            HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_3);
            {
                ADD(ref kuDencd, 3);
            }
            HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_4);
            {
                ADD(ref kuDencd, 4);
            }
            HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_5);
            {
                ADD(ref kuDencd, 5);
            }
            // YOUKAIGO_SHIEN also lands here. Its code stays at 1140 plus the band offsets, yet it
            // still receives points from the band chain below.
            HOKEN_ELSE();
            {
                SET_NUM(ref errCode, SBDef.ERR_YOUKAIGO_KUBUN_MASHI);
            }
            HOKEN_END_IF();
            // The bands are half-open: [2,3), [3,4), [4,6) and [6,8), with code offsets 0, 10, 20
            // and 30. A value below 2, or 8 and above, records ERR_JIKAN_RANGE_OVER and leaves the
            // total at 0, because no later step adds to 0 without the 6-to-8 band.
            HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 2 && hoken[rec].SHOCHI_JIKAN() < 3);
            {
                HOKEN_IF(youkaigo == SBDef.YOUKAIGO_SHIEN);
                {
                    // Only this band computes its points through R4SHA5NYU on fractional values;
                    // the other bands use whole numbers.
                    SET_NUM(ref hoken_iTanzikan, R4SHA5NYU(236.6));
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_1);
                {
                    SET_NUM(ref hoken_iTanzikan, R4SHA5NYU(270.2));
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_2);
                {
                    SET_NUM(ref hoken_iTanzikan, R4SHA5NYU(324.1));
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_3);
                {
                    SET_NUM(ref hoken_iTanzikan, R4SHA5NYU(378.0));
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_4);
                {
                    SET_NUM(ref hoken_iTanzikan, R4SHA5NYU(431.9));
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_5);
                {
                    SET_NUM(ref hoken_iTanzikan, R4SHA5NYU(485.8));
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref errCode, SBDef.ERR_YOUKAIGO_KUBUN_MASHI);
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 3 && hoken[rec].SHOCHI_JIKAN() < 4);
            {
                ADD(ref kuDencd, 10);
                HOKEN_IF(youkaigo == SBDef.YOUKAIGO_SHIEN);
                {
                    SET_NUM(ref hoken_iTanzikan, 338);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_1);
                {
                    SET_NUM(ref hoken_iTanzikan, 386);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_2);
                {
                    SET_NUM(ref hoken_iTanzikan, 463);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_3);
                {
                    SET_NUM(ref hoken_iTanzikan, 540);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_4);
                {
                    SET_NUM(ref hoken_iTanzikan, 617);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_5);
                {
                    SET_NUM(ref hoken_iTanzikan, 694);
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref errCode, SBDef.ERR_YOUKAIGO_KUBUN_MASHI);
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 4 && hoken[rec].SHOCHI_JIKAN() < 6);
            {
                ADD(ref kuDencd, 20);
                HOKEN_IF(youkaigo == SBDef.YOUKAIGO_SHIEN);
                {
                    SET_NUM(ref hoken_iTanzikan, 447);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_1);
                {
                    SET_NUM(ref hoken_iTanzikan, 515);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_2);
                {
                    SET_NUM(ref hoken_iTanzikan, 625);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_3);
                {
                    SET_NUM(ref hoken_iTanzikan, 735);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_4);
                {
                    SET_NUM(ref hoken_iTanzikan, 845);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_5);
                {
                    SET_NUM(ref hoken_iTanzikan, 955);
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref errCode, SBDef.ERR_YOUKAIGO_KUBUN_MASHI);
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 6 && hoken[rec].SHOCHI_JIKAN() < 8);
            {
                ADD(ref kuDencd, 30);
                HOKEN_IF(youkaigo == SBDef.YOUKAIGO_SHIEN);
                {
                    SET_NUM(ref hoken_iTanzikan, 591);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_1);
                {
                    SET_NUM(ref hoken_iTanzikan, 688);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_2);
                {
                    SET_NUM(ref hoken_iTanzikan, 842);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_3);
                {
                    SET_NUM(ref hoken_iTanzikan, 995);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_4);
                {
                    SET_NUM(ref hoken_iTanzikan, 1149);
                }
                HOKEN_ELSE_IF(youkaigo == SBDef.YOUKAIGO_5);
                {
                    SET_NUM(ref hoken_iTanzikan, 1303);
                }
                HOKEN_ELSE();
                {
                    SET_NUM(ref errCode, SBDef.ERR_YOUKAIGO_KUBUN_MASHI);
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE();
            {
                SET_NUM(ref errCode, SBDef.ERR_JIKAN_RANGE_OVER);
            }
            HOKEN_END_IF();
            // searchRec is reused for later lookups, so this value matters only inside the next
            // block.
            searchRec = SBL_SEARCH_1_BY_LC(rec, 5478u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(searchRec) && hoken[rec].SHOCHI_JIKAN() >= 6 && hoken[rec].SHOCHI_JIKAN() < 8);
            {
                // The two SHOCHI_JIKAN values are added. For example, 7 + 2 = 9 gives +20 to the
                // code and 100 points, 6 + 2 = 8 gives +10 and 50, and a sum under 8 adds nothing.
                HOKEN_IF((hoken[rec].SHOCHI_JIKAN() + hoken[searchRec].SHOCHI_JIKAN() >= 9));
                {
                    ADD(ref kuDencd, 20);
                    SET_NUM(ref enchoTen, 100);
                }
                HOKEN_ELSE_IF((hoken[rec].SHOCHI_JIKAN() + hoken[searchRec].SHOCHI_JIKAN() >= 8));
                {
                    ADD(ref kuDencd, 10);
                    SET_NUM(ref enchoTen, 50);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            // These two lookups pass 4 where the others pass 5, and they set codes on the found
            // records, not on rec.
            searchRec = SBL_SEARCH_1_BY_LC(rec, 5651u, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            targetRec = SBL_SEARCH_1_BY_LC(rec, 5652u, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(searchRec));
            {
                SBL_SANTEI_CK(searchRec, 4, 0, 0, 0, 0, 1, 5651u, MASTER_TEN(searchRec));
                SET_HOKEN_KU_DENCD(searchRec, 165601);
                HOKEN_IF(HOKEN_EXIST(targetRec));
                {
                    SBL_SANTEI_CK(targetRec, 4, 0, 0, 0, 0, 1, 5652u, MASTER_TEN(targetRec));
                    // The 5652 record gets a code only while its ku_dencd is still 0, so an
                    // existing code is kept. A SHOCHI_NCODE of 1360 gives 165602 + 2 = 165604.
                    HOKEN_IF(hoken[targetRec].ku_dencd == 0u);
                    {
                        SET_HOKEN_KU_DENCD(targetRec, 165602 + (hoken[targetRec].SHOCHI_NCODE() - 1358));
                    }
                    HOKEN_END_IF();
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            targetRec = SBL_SEARCH_1_BY_LC(rec, 5479u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            hoken_iSyobyousocho = SBL_SEARCH_1_BY_LC(rec, 5480u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // 5479 is tested before 5480, so when both exist only the 8400 base applies. The
            // expression swaps the 1140 base and keeps the offsets: 1163 becomes 8423, or 9423 via
            // 5480. Points are multiplied by 0.7, so 735 * 0.7 = 514.5 goes to R4SHA5NYU.
            HOKEN_IF(HOKEN_EXIST(targetRec));
            {
                SET_NUM(ref kuDencd, kuDencd - 1140 + 8400);
                SET_NUM(ref hoken_iTanzikan, R4SHA5NYU(hoken_iTanzikan * 0.7));
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(hoken_iSyobyousocho));
            {
                SET_NUM(ref kuDencd, kuDencd - 1140 + 9400);
                SET_NUM(ref hoken_iTanzikan, R4SHA5NYU(hoken_iTanzikan * 0.7));
            }
            HOKEN_END_IF();
            // enchoTen is added after the 0.7 scaling, so that scaling never reduces it, but the
            // 0.9 step below does.
            ADD(ref hoken_iTanzikan, enchoTen);
            searchRec = SBL_SEARCH_1_BY_LC(rec, 6192u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // A 6192 record multiplies the running total, extension included, by 0.9 and adds 100
            // to the code.
            HOKEN_IF(HOKEN_EXIST(searchRec));
            {
                SET_NUM(ref hoken_iTanzikan, R4SHA5NYU(hoken_iTanzikan * 0.9));
                ADD(ref kuDencd, 100);
                // The braces after HOKEN_IF are an ordinary C# block, so the plain statements
                // inside run as written; the insert itself depends only on HO_FLAG() being true.
                HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5660u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                {
                    if (HO_FLAG())
                    {
                        // The insert takes rec and targetRec by ref, with targetRec starting at
                        // the record after rec; the call may change either one.
                        targetRec = rec + 1;
                        ((SailBoatLib.ISBLFunction)SBDef.SBLF).MI_SBL_INSERT(PHALGO_STRUCT(), ref rec, logic, ref targetRec, SHOCHI_ID3(rec), SHOCHI_NCODE(rec), (int)SBDef.ID3_KAIGO, 1355, 0);
                    }
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            // Both lookups are repeated because the insert step above may have reassigned
            // targetRec.
            targetRec = SBL_SEARCH_1_BY_LC(rec, 5479u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            hoken_iSyobyousocho = SBL_SEARCH_1_BY_LC(rec, 5480u, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // The offset is 200 or 400 when 5479 or 5480 exists, and 1000 or 2000 when neither
            // does. For example, code 8523 with recKasan1 and a 5479 record becomes 8723.
            HOKEN_IF(HOKEN_EXIST(recKasanNone));
            {
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(recKasan1));
            {
                HOKEN_IF(HOKEN_EXIST(targetRec) || HOKEN_EXIST(hoken_iSyobyousocho));
                {
                    ADD(ref kuDencd, 200);
                }
                HOKEN_ELSE();
                {
                    ADD(ref kuDencd, 1000);
                }
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(HOKEN_EXIST(recKasan2));
            {
                HOKEN_IF(HOKEN_EXIST(targetRec) || HOKEN_EXIST(hoken_iSyobyousocho));
                {
                    ADD(ref kuDencd, 400);
                }
                HOKEN_ELSE();
                {
                    ADD(ref kuDencd, 2000);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();
            // A nonzero total makes the final code 160000 plus the running code, so 8723 gives
            // 168723, and the total is passed to SBL_SANTEI_CK as the points.
            HOKEN_IF(hoken_iTanzikan != 0);
            {
                ADD(ref kuDencd, 160000);
                SET_HOKEN_KU_DENCD(rec, kuDencd);
                SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken_iTanzikan);
            }
            HOKEN_ELSE();
            {
                // A plain C# test of the Hoken7Mode flag, not a HOKEN_IF condition; without the
                // flag no warning is considered.
                if (SBLBase.HokenDefined.Hoken7Mode)
                {
                    // A warning needs HOKEN_GAI() of 0 and a logic result of 0, with the result
                    // taken as 0 when HO_FLAG() is false. It also needs the low byte of
                    // GET_NUM_hoken_mode(0) to equal 1.
                    HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && (HO_FLAG() ? ((SailBoatLib.ISBLFunction)SBDef.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 && (byte)GET_NUM_hoken_mode(0) == 1);
                    {
                        // The range error is set after the GET_YOUKAIGO_KUBUN checks, so an
                        // out-of-range SHOCHI_JIKAN selects tmpstr3c even when the other error
                        // also occurred.
                        HOKEN_IF(errCode == SBDef.ERR_JIKAN_RANGE_OVER);
                        {
                            SET_NUM(ref warningMsg, SBDef.halgo20_tmpstr3c);
                        }
                        HOKEN_ELSE();
                        {
                            SET_NUM(ref warningMsg, SBDef.halgo20_tmpstr4a);
                        }
                        HOKEN_END_IF();
                        OUT_WARNINGMSG(warningMsg);
                    }
                    HOKEN_END_IF();
                }
                // HO_MUKOU is applied whether or not a warning was shown.
                SBL_JYOUTAI_KETUSTEI(rec, logic, SBDef.HO_MUKOU);
            }
            HOKEN_END_IF();
        }

    }
}
