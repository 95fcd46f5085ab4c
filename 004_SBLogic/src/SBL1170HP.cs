/*
 * Works out, for the current record of logic 1170, how many days lie between an onset date read
 * from a related record and the start of the treatment period packed into the current record. It
 * then either inserts a record carrying a replacement id_3_5, or defers to another logic and marks
 * a matching record with HO_MUKOU. CalcHP only forwards to the base class. CalcHP_Core works on
 * the rec, logic and hoken state inherited from SBLBaseHP, and it pairs each HOKEN_IF with a
 * HOKEN_END_IF on every exit path.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;
using HokenDefined = SBLBase.HokenDefined;
namespace SBLogic
{
    [
        ClassInterface(ClassInterfaceType.None),
        AutomationProxyAttribute(false),
        Guid("9ef4d4c9-498f-41c7-915e-4fa98718ebdd"),
    ]
    public class SBL1170HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// Turned into a numeric array by ParseMyLogic each time GetLogicsHP is called.
        /// </summary>
        private string[] MyLogic = { "0-1170" };
        /// <summary>
        /// Empty, so ReadPast returns an array with no entries for this logic.
        /// </summary>
        private string[] MyReadPast = { };
        private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

        //constructor
        public SBL1170HP()
            : base()
        {
        }
        #region ISBLogic メンバ

        //GetLogics 連動するロジック取得
        public override UInt32[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }
        public override String[] ReadPast()
        {
            return (MyReadPast);
        }

        /// <summary>
        /// Adds nothing to base initialisation; kept only as the interface override.
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override Int64 STARTDATE()
        {
            return (base.STARTDATE());
        }
        public override Int64 ENDDATE()
        {
            return (base.ENDDATE());
        }
        public override Int16 SBPhase() //処理フェーズ
        {
            return (MySBPhase);
        }

        
        /// <summary>
        /// Passes the handles straight to the base implementation unchanged.
        /// </summary>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        


        protected override void CalcHP_Core()
        {

            int i = 0, j = 0, k = 0;
            int[] year = { 0, 0, 0 };
            int[] year2 = { 0, 0, 0 };
            // Runs for every record before any of the checks below, so the base calculation
            // happens even when no change is made.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

            Int32 id_3_5 = 0;
            Int32 CHANGE_1170 = 0;
            UInt32 sinryouCode = 0;

            id_3_5 = (Int32)hoken[rec].id_3_5;
            #region  リハビリテーション実施計画書管理加算禁忌の種別でない場合
            // The whole adjustment is skipped unless this global flag is zero.
            if (HokenDefined.GS.SBL_REHABILITATION_NOINSERT == 0)            //リハビリテーション実施計画書管理加算禁忌の種別でない場合
            {
                // Only these six id_3_5 values enter the adjustment; any other value leaves the
                // method after SBL_SANTEI.
                switch (id_3_5)
                {
                    case 1101:
                    case 1103:
                    case 1113:
                    case 1115:
                    case 1121:
                    case 1123:
                        #region 数字週処置で対象者が存在するかチェック
                        // First looks for a record with code 5907 from rec; the later steps run
                        // only if it exists.
                        j = SBL_SEARCH_1_BY_LC(rec, 5907, 5, 0, 0, 0, 0, 0, 0, 0, 25, 25);
                        HOKEN_IF(HOKEN_EXIST(j));
                        // Then looks, under j, for a record with code ID_SUUJI_SHUSHOKU and the
                        // given search options.
                        i = SBL_SEARCH_1_BY_CODE(j, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                        HOKEN_IF(HOKEN_EXIST(i));

                        // Fills year with year, month and day, where the year is an offset from
                        // 1900; all three stay zero when no date is found.
                        HokenDefined.HC07.FI_cm_5907_25_ByoumeiKaishibi(PHALGO_STRUCT(), i, 1170, 1, year);
                        // Closes the inner HOKEN_IF. The outer one, on j, stays open until one of
                        // the later HOKEN_END_IF calls before a break or return.
                        HOKEN_END_IF();
                        #endregion
                        #region 算定が数字週処置であった場合
                        // A result of all zeros means no onset date, so the record is left as it
                        // is.
                        if (year[0] != 0 || year[1] != 0 || year[2] != 0)               //算定が数字週処置であった場合
                        {

                            // Turns the 1900-based year into a full year so that DateTime accepts
                            // it.
                            year[0] += 1900;
                            // 療養期間情報
                            UInt32 ryouyou = (uint)GET_NUM_HOKEN(rec, hokenLab.RYOUYOU);
                            // 療養期間開始
                            SET_NUM(ref year2[0], (double)(((ryouyou >> 8) / 12) + 1985));
                            // Bits 8 and up count months from January 1985, so a value of 25 there
                            // gives year offset 25/12 = 2 and month 25%12+1 = 2.
                            SET_NUM(ref year2[1], (double)(((ryouyou >> 8) % 12) + 1));
                            // Bits 3 to 7 hold the day, and the low three bits are dropped; a low
                            // byte of 0x78 gives day 15.
                            SET_NUM(ref year2[2], (double)((ryouyou & 0xff) >> 3));
                            // An out-of-range day would make the DateTime below throw, so the
                            // record is left unchanged here instead.
                            if (year2[2] < 1 || year2[2] > DateTime.DaysInMonth(year2[0], year2[1]))
                            {
                                // Closes the outer HOKEN_IF before leaving the switch early.
                                HOKEN_END_IF();
                                break;
                            }
                            // DateTime throws if the onset date is invalid, for instance a day
                            // of 0; the treatment-period date is checked above.
                            DateTime start = new DateTime(year[0], year[1], year[2]);
                            DateTime end = new DateTime(year2[0], year2[1], year2[2]);

                            // A negative span matches none of the bands below, so CHANGE_1170
                            // stays 0 and nothing is inserted.
                            TimeSpan span = end - start;
                            // Position just after the current record, passed by ref to the insert
                            // call below.
                            k = rec + 1;
                            // Band 0 to 13 days. Each id_3_5 pair maps to its own replacement
                            // value and its own code.
                            if (0 <= span.Days && span.Days < 14)
                            {
                                switch (id_3_5)
                                {
                                    case 1102:
                                    case 1114:
                                    case 1122:
                                        break;
                                    case 1101:
                                    case 1103:
                                        CHANGE_1170 = 1109;
                                        sinryouCode = 5450;
                                        break;
                                    case 1113:
                                    case 1115:
                                        CHANGE_1170 = 1117;
                                        sinryouCode = 5452;
                                        break;
                                    case 1121:
                                    case 1123:
                                        CHANGE_1170 = 1129;
                                        sinryouCode = 5500;
                                        break;
                                }
                            }
                            // Band 14 to 29 days; same codes, next replacement values.
                            if (14 <= span.Days && span.Days < 30)
                            {
                                switch (id_3_5)
                                {
                                    case 1102:
                                    case 1114:
                                    case 1122:
                                        break;
                                    case 1101:
                                    case 1103:
                                        CHANGE_1170 = 1110;
                                        sinryouCode = 5450;
                                        break;
                                    case 1113:
                                    case 1115:
                                        CHANGE_1170 = 1118;
                                        sinryouCode = 5452;
                                        break;
                                    case 1121:
                                    case 1123:
                                        CHANGE_1170 = 1130;
                                        sinryouCode = 5500;
                                        break;
                                }
                            }
                            // Band 30 to 89 days; same codes, next replacement values.
                            if (30 <= span.Days && span.Days < 90)
                            {
                                switch (id_3_5)
                                {
                                    case 1102:
                                    case 1114:
                                    case 1122:
                                        break;
                                    case 1101:
                                    case 1103:
                                        CHANGE_1170 = 1111;
                                        sinryouCode = 5450;
                                        break;
                                    case 1113:
                                    case 1115:
                                        CHANGE_1170 = 1119;
                                        sinryouCode = 5452;
                                        break;
                                    case 1121:
                                    case 1123:
                                        CHANGE_1170 = 1131;
                                        sinryouCode = 5500;
                                        break;
                                }
                            }
                            // At 90 days or more no replacement id_3_5 is set; logic 1170 instead
                            // defers a call to another logic that depends on the pair.
                            if (90 <= span.Days)
                            {
                                switch (id_3_5)
                                {
                                    case 1101:
                                    case 1103:
                                        sinryouCode = 5450;
                                        HokenDefined.HC07.DeferCall(PHALGO_STRUCT(), 1170, 4891, 1);
                                        break;
                                    case 1113:
                                    case 1115:
                                        HokenDefined.HC07.DeferCall(PHALGO_STRUCT(), 1170, 4896, 1);
                                        sinryouCode = 5452;
                                        break;
                                    case 1121:
                                    case 1123:
                                        HokenDefined.HC07.DeferCall(PHALGO_STRUCT(), 1170, 4901, 1);
                                        sinryouCode = 5500;
                                        break;
                                    case 1102:
                                    case 1114:
                                    case 1122:
                                        break;
                                }
                                #region 新:リハビリ対応
                                // Finds the record with the chosen code and, if it exists, sets
                                // its state to HO_MUKOU.
                                i = SBL_SEARCH_1_BY_LC(rec, sinryouCode, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                                HOKEN_IF(HOKEN_EXIST(i));
                                SBL_JYOUTAI_KETUSTEI(i, sinryouCode, HokenDefined.HO_MUKOU);
                                HOKEN_END_IF();
                                #endregion

                                // Closes the outer HOKEN_IF; the return skips the insertion step
                                // below.
                                HOKEN_END_IF();
                                return;
                            }

                            if (CHANGE_1170 != 0)
                            {
                                // No insertion is made when the current record is the first one.
                                if (rec != 0)
                                {
                                    i = SBL_SEARCH_1_BY_LC(rec, sinryouCode, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                                    // An insert is needed only if no record has the code yet, or
                                    // the one found carries a different id_3_5.
                                    if (!HOKEN_EXIST(i) || (long)hoken[i].id_3_5 != CHANGE_1170)
                                    {
                                        // If a record is found, it must also have id_6 equal to
                                        // zero. For example, a found record with id_3_5 1110 when
                                        // 1109 is wanted, and with id_6 0, leads to an insert.
                                        if (!HOKEN_EXIST(i) || hoken[i].id_6 == 0x00)
                                        {
                                            // Inserts a record at k with the current id_3 and
                                            // id_3_5 and the replacement value; rec and k are
                                            // passed by ref and may change.
                                            HokenDefined.SBLF.MI_SBL_INSERT(PHALGO_STRUCT(), ref rec, 1170, ref k, (Int32)hoken[rec].id_3, (Int32)hoken[rec].id_3_5, 102, CHANGE_1170, 0);
                                            // Stores the possibly updated rec back so that later
                                            // processing uses the shifted position.
                                            SET_ALGO_REC(rec);
                                        }
                                    }
                                }
                            }

                        }
                        #endregion


                        // Closes the outer HOKEN_IF for the paths that reach the end of the case.
                        HOKEN_END_IF();
                        break;
                }
            }
            #endregion
        }

        #endregion
    }
}
