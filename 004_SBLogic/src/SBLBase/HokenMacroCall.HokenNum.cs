/*
 * Wraps calls into the HC07 component so callers can read and write numbered fields on records and
 * run checks and calculations on them. Most methods follow the same path: fetch the handle with
 * PHALGO_STRUCT(), often also the current record with REC() and the flag with RET_HO_FLAG(),
 * convert arguments (narrowing casts, bool to 1 or 0, arrays passed through InsertZeroUint), then
 * forward everything to one HC07 call. Several methods first test HO_FLAG() and return early, or
 * return 0, when it is false. The cm_ names and the enum overloads delegate to another method in
 * the class instead of calling HC07 themselves. The SET_HOKEN_SEQ methods build on one another,
 * with SEQ3 variants adding a lookup gate in front of SEQ2.
 */
using System;

using SailBoatLib;

namespace SBLBase
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public abstract partial class HokenMacroCall : HokenDefined
    {
        /// <summary>
        /// Takes HANI as int and forwards it unchanged; otherwise it pads and forwards exactly as
        /// the Int64 overload below does. The padded arrays are stored back into the parameters,
        /// which changes only this method's references, not the caller's variables.
        /// </summary>
        public void cm_lion_hogosha_hani(int iREC, int HANI, UInt32 OYA_LOC, UInt32 KO_LOC, UInt32[] REIGAI_LOC,
            UInt32[] JOUKEN_SHOHOU_LOC, UInt32[] JOUKEN_ID3, UInt32[] JOUKEN_ID1, int RONRI, int MAX,
            UInt32[] REIGAI_SHOHOU_LOC)
        {
            REIGAI_LOC = InsertZeroUint(REIGAI_LOC);
            JOUKEN_SHOHOU_LOC = InsertZeroUint(JOUKEN_SHOHOU_LOC);
            JOUKEN_ID3 = InsertZeroUint(JOUKEN_ID3);
            JOUKEN_ID1 = InsertZeroUint(JOUKEN_ID1);
            REIGAI_SHOHOU_LOC = InsertZeroUint(REIGAI_SHOHOU_LOC);

            // RONRI and MAX go through as given; only the five array arguments were padded.
            CM_LION_HOGOSHA_HANI(iREC, HANI, OYA_LOC, KO_LOC, REIGAI_LOC, JOUKEN_SHOHOU_LOC, JOUKEN_ID3, JOUKEN_ID1, RONRI, MAX, REIGAI_SHOHOU_LOC);
        }
        /// <summary>
        /// The Int64 overload pads the arrays and then calls the component directly, so each
        /// array reaches the component with one leading zero. HANI is
        /// narrowed with an unchecked cast, so values above int.MaxValue wrap.
        /// </summary>
        public void cm_lion_hogosha_hani(int iREC, Int64 HANI, UInt32 OYA_LOC, UInt32 KO_LOC, UInt32[] REIGAI_LOC,
            UInt32[] JOUKEN_SHOHOU_LOC, UInt32[] JOUKEN_ID3, UInt32[] JOUKEN_ID1, int RONRI, int MAX,
            UInt32[] REIGAI_SHOHOU_LOC)
        {
            REIGAI_LOC = InsertZeroUint(REIGAI_LOC);
            JOUKEN_SHOHOU_LOC = InsertZeroUint(JOUKEN_SHOHOU_LOC);
            JOUKEN_ID3 = InsertZeroUint(JOUKEN_ID3);
            JOUKEN_ID1 = InsertZeroUint(JOUKEN_ID1);
            REIGAI_SHOHOU_LOC = InsertZeroUint(REIGAI_SHOHOU_LOC);

            CM_LION_HOGOSHA_HANI(iREC, (int)HANI, OYA_LOC, KO_LOC, REIGAI_LOC, JOUKEN_SHOHOU_LOC, JOUKEN_ID3, JOUKEN_ID1, RONRI, MAX, REIGAI_SHOHOU_LOC);
        }
        /// <summary>
        /// Writes field PropMember of record iREC and, unlike the getter, also passes
        /// RET_HO_FLAG(). val goes through as a boxed object, so its runtime type is whatever the
        /// caller supplied: an int for ho_seq, a float for ho_genka, or a string for the name
        /// fields in the methods below.
        /// </summary>
        public void SET_NUM_HOKEN(int iREC, int PropMember, object val)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            int _RET_HO_FLAG = RET_HO_FLAG();
            HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, iREC, (UInt32)PropMember, val);
        }

        /// <summary>
        /// hokenLab is cast to int here, then to UInt32 in the int overload, so both overloads
        /// reach the same component call.
        /// </summary>
        public void SET_NUM_HOKEN(int iRec, hokenLab PropMember, object val)
        {
            SET_NUM_HOKEN(iRec, (int)PropMember, val);
        }

        /// <summary>
        /// Any exception from the component is caught and turned into null, so callers that cast
        /// the result must allow for null. The typed getters further down call the component
        /// directly and do not get this protection.
        /// </summary>
        public object GET_NUM_HOKEN(int iREC, int PropMember)
        {
            int _PH = PHALGO_STRUCT();
            try
            {
                return HC07.FI_GET_NUM_HOKEN(_PH, iREC, (UInt32)PropMember);
            }
            catch (Exception )
            {
                return null;
            }
        }

        public object GET_NUM_HOKEN(int iRec, hokenLab PropMember)
        {
            return GET_NUM_HOKEN(iRec, (int)PropMember);
        }

        /// <summary>
        /// Each of these category checks uses the explicit record index iREC rather than REC(), and
        /// returns the component's int result without interpreting it.
        /// </summary>
        public int HOKEN_HOUBETSU_IsJihi(int iREC)
        {
            return HC07.FI_HOKEN_HOUBETSU_IsJihi(PHALGO_STRUCT(), iREC);
        }

        public int HOKEN_HOUBETSU_IsShinJibai(int iREC)
        {
            return HC07.FI_HOKEN_HOUBETSU_IsShinJibai(PHALGO_STRUCT(), iREC);
        }

        public int HOKEN_HOUBETSU_IsShuhoken(int iREC)
        {
            return HC07.FI_HOKEN_HOUBETSU_IsShuhoken(PHALGO_STRUCT(), iREC);
        }

        public int HOKEN_HOUBETSU_IsKouhi(int iREC)
        {
            return HC07.FI_HOKEN_HOUBETSU_IsKouhi(PHALGO_STRUCT(), iREC);
        }

        public int HOKEN_HOUBETSU_IsKenKouhi(int iREC)
        {
            return HC07.FI_HOKEN_HOUBETSU_IsKenKouhi(PHALGO_STRUCT(), iREC);
        }

        public int HOKEN_HOUBETSU_IsKaigo(int iREC)
        {
            return HC07.FI_HOKEN_HOUBETSU_IsKaigo(PHALGO_STRUCT(), iREC);
        }

        public int HOKEN_HOUBETSU_IsShougaiFukushi(int iREC)
        {
            return HC07.FI_HOKEN_HOUBETSU_IsShougaiFukushi(PHALGO_STRUCT(), iREC);
        }

        /// <summary>
        /// Uses the current record from REC(); both point values are passed straight through.
        /// </summary>
        public int KAIGO_TEN(int H1204_TEN, int H1504_TEN)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            return HC07.MI_KAIGO_TEN(_PH, _REC, H1204_TEN, H1504_TEN);
        }

        /// <summary>
        /// Reads from the current record REC(). PropMember is cast to UInt32, so a negative value
        /// wraps in an unchecked context, for example -1 becomes 4294967295.
        /// </summary>
        public object GET_NUM_ho_kidou_mode(int PropMember)
          {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            return HC07.FI_GET_NUM_ho_kidou_mode(_PH, _REC, (UInt32)PropMember);
        }

        /// <summary>
        /// Same record and cast rules as the getter above; val is passed as an int, not boxed.
        /// </summary>
        public void SET_NUM_ho_kidou_mode( int PropMember, int val)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            HC07.FI_SET_NUM_ho_kidou_mode(_PH, _REC, (UInt32)PropMember, val);
        }

        public object GET_NUM_ho_check_flag(int PropMember)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            return HC07.FI_GET_NUM_ho_check_flag(_PH, _REC, (UInt32)PropMember);
        }

        public void SET_NUM_ho_check_flag( int PropMember, int val)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            HC07.FI_SET_NUM_ho_check_flag(_PH, _REC, (UInt32)PropMember, val);
        }

        public object GET_NUM_hoken_mode(int PropMember)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            return HC07.FI_GET_NUM_hoken_mode(_PH, _REC, (UInt32)PropMember);
        }

        /// <summary>
        /// Unlike KAIGO_TEN, this takes the record index from the caller instead of REC().
        /// </summary>
        public int H8YAKKYOKU_CHOUKI_MODE(int iREC)
        {
            int _PH = PHALGO_STRUCT();
            return HC07.MI_H8YAKKYOKU_CHOUKI_MODE(_PH, iREC);
        }

        //  KASAN_JIKASEIZAI_ETC と cm_Kasan_Jikaseizai_etc は同一です。
        public int KASAN_JIKASEIZAI_ETC(int iREC, int ho_flag, int LOC,
            int id3, int ncode, Int64 ten, int orgno,
            int flag, string str, int id3_2, int ncode_2, Int64 ten_2)
        {
            // ho_flag, id3 and id3_2 are narrowed to byte and ten and ten_2 to int. In an
            // unchecked context only the low bits survive, for example an id3 of 300 becomes 44.
            int _PH = PHALGO_STRUCT();
            return HC07.FI_KASAN_JIKASEIZAI_ETC(_PH, iREC,
                (byte)ho_flag, LOC,
                 (byte)id3, ncode, (int)ten, orgno,
                flag, str, (byte)id3_2,
                ncode_2, (int)ten_2);
        }

        /// <summary>
        /// Forwards every argument unchanged to KASAN_JIKASEIZAI_ETC, so both names give identical
        /// results.
        /// </summary>
        public int cm_Kasan_Jikaseizai_etc(int iREC, int ho_flag, int LOC,
            int id3, int ncode, Int64 ten, int orgno,
            int flag, string str, int id3_2, int ncode_2, Int64 ten_2)
        {
            return KASAN_JIKASEIZAI_ETC(iREC, ho_flag, LOC, id3,
                ncode, ten, orgno, flag, str, id3_2, ncode_2, ten_2);
        }

        /// <summary>
        /// Passes the handle and the current record along with the value; CovDouble2 further down
        /// passes only the value.
        /// </summary>
        public double CovDouble(double fnum)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            return HC07.FI_CovDouble(_PH, _REC, fnum);
        }

        public double R4SHA5NYUshosuu(double dnum, int loc)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            return HC07.MI_R4SHA5NYUshosuu(_PH, _REC, dnum, loc);
        }

        /// <summary>
        /// Passes both the current record from REC() and the caller's rec, plus loc, and returns
        /// the component's float.
        /// </summary>
        public float CM_SUM_YUKETU_YAKU_CC_1SHOHOU(int rec, int loc)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            return HC07.FI_CM_SUM_YUKETU_YAKU_CC_1SHOHOU(_PH, _REC, rec, loc);
        }

        public int G_CHOUKIKASAN()
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            RET_HO_FLAG();

            //長期算定対象ブロックかチェック
            return HC07.MI_G_CHOUKIKASAN(_PH, _REC);
        }

        /// <summary>
        /// In this overload pCount, pCOMEHNOCT and pDAYSCT are value parameters, so what the
        /// component writes back through ref stays in this method; only COUNT and SUM reach the
        /// caller.
        /// </summary>
        public void COUNT_SUM_LC_1(int REC, int HANI, int FLAG, UInt32[] LOC,
            UInt32[] REIGAI_LOC, ref int COUNT, ref float SUM, int SANZAI_KONGOU,
            UInt32[] TANNI, UInt32[] REIGAI_LOC2, UInt32[] REIGAI_LOC3, int pCount,
            float KIJYUNTEN, UInt32[] POKA_ID3, UInt32[] POKA_NCODE, int pCOMEHNOCT,
            int pDAYSCT, int STA_C, int END_C)
        {
            int _PH = PHALGO_STRUCT();
            LOC = InsertZeroUint(LOC);
            REIGAI_LOC = InsertZeroUint(REIGAI_LOC);
            TANNI = InsertZeroUint(TANNI);
            REIGAI_LOC2 = InsertZeroUint(REIGAI_LOC2);
            POKA_ID3 = InsertZeroUint(POKA_ID3);
            POKA_NCODE = InsertZeroUint(POKA_NCODE);

            // REIGAI_LOC3 is passed without InsertZeroUint, unlike the other arrays. SANZAI_KONGOU
            // is narrowed to byte, and STA_C and END_C are cast to uint, so -1 arrives as
            // 4294967295 in an unchecked context.
            HC07.FI_COUNT_SUM_LC(_PH, REC, HANI, FLAG, LOC,
                REIGAI_LOC, ref COUNT, ref SUM, (byte)SANZAI_KONGOU, TANNI,
                REIGAI_LOC2, REIGAI_LOC3, ref pCount, KIJYUNTEN,
                POKA_ID3, POKA_NCODE, ref pCOMEHNOCT, ref pDAYSCT,
                (uint)STA_C, (uint)END_C);
        }

        /// <summary>
        /// Same as the overload above except that pCount, pCOMEHNOCT and pDAYSCT are ref, so the
        /// component's counts flow back to the caller.
        /// </summary>
        public void COUNT_SUM_LC_1(int REC, int HANI, int FLAG, UInt32[] LOC,
            UInt32[] REIGAI_LOC, ref int COUNT, ref float SUM, int SANZAI_KONGOU,
            UInt32[] TANNI, UInt32[] REIGAI_LOC2, UInt32[] REIGAI_LOC3, ref int pCount,
            float KIJYUNTEN, UInt32[] POKA_ID3, UInt32[] POKA_NCODE, ref int pCOMEHNOCT,
            ref int pDAYSCT, int STA_C, int END_C)
        {
            int _PH = PHALGO_STRUCT();
            LOC = InsertZeroUint(LOC);
            REIGAI_LOC = InsertZeroUint(REIGAI_LOC);
            TANNI = InsertZeroUint(TANNI);
            REIGAI_LOC2 = InsertZeroUint(REIGAI_LOC2);
            POKA_ID3 = InsertZeroUint(POKA_ID3);
            POKA_NCODE = InsertZeroUint(POKA_NCODE);

            HC07.FI_COUNT_SUM_LC(_PH, REC, HANI, FLAG, LOC,
                REIGAI_LOC, ref COUNT, ref SUM, (byte)SANZAI_KONGOU, TANNI,
                REIGAI_LOC2, REIGAI_LOC3, ref pCount, KIJYUNTEN,
                POKA_ID3, POKA_NCODE, ref pCOMEHNOCT, ref pDAYSCT,
                (uint)STA_C, (uint)END_C);
        }


        /// <summary>
        /// Double variant: SUM is a double and the call goes to FI_COUNT_SUM_LC_DOUBLE. The three
        /// counters are value parameters here too, so their updates are not returned.
        /// </summary>
        public void COUNT_SUM_LC_1_DOUBLE(int REC, int HANI, int FLAG, UInt32[] LOC,
            UInt32[] REIGAI_LOC, ref int COUNT, ref double SUM, int SANZAI_KONGOU,
            UInt32[] TANNI, UInt32[] REIGAI_LOC2, UInt32[] REIGAI_LOC3, int pCount,
            float KIJYUNTEN, UInt32[] POKA_ID3, UInt32[] POKA_NCODE, int pCOMEHNOCT,
            int pDAYSCT, int STA_C, int END_C)
        {
            int _PH = PHALGO_STRUCT();
            LOC = InsertZeroUint(LOC);
            REIGAI_LOC = InsertZeroUint(REIGAI_LOC);
            TANNI = InsertZeroUint(TANNI);
            REIGAI_LOC2 = InsertZeroUint(REIGAI_LOC2);
            POKA_ID3 = InsertZeroUint(POKA_ID3);
            POKA_NCODE = InsertZeroUint(POKA_NCODE);

            HC07.FI_COUNT_SUM_LC_DOUBLE(_PH, REC, HANI, FLAG, LOC,
                REIGAI_LOC, ref COUNT, ref SUM, (byte)SANZAI_KONGOU, TANNI,
                REIGAI_LOC2, REIGAI_LOC3, ref pCount, KIJYUNTEN,
                POKA_ID3, POKA_NCODE, ref pCOMEHNOCT, ref pDAYSCT,
                (uint)STA_C, (uint)END_C);
        }

        /// <summary>
        /// Matches the ref overload of COUNT_SUM_LC_1, including the unpadded REIGAI_LOC3, but
        /// fetches the handle inline in the call.
        /// </summary>
        public void cm_count_sum_lc(int REC, int HANI, int FLAG, UInt32[] LOC,
            UInt32[] REIGAI_LOC, ref int COUNT, ref float SUM, int SANZAI_KONGOU,
            UInt32[] TANNI, UInt32[] REIGAI_LOC2, UInt32[] REIGAI_LOC3, ref int pCount,
            float KIJYUNTEN, UInt32[] POKA_ID3, UInt32[] POKA_NCODE, ref int pCOMEHNOCT,
            ref int pDAYSCT, int STA_C, int END_C)
        {
            // The arrays are padded here once, so each reaches the component with one leading
            // zero.
            LOC = InsertZeroUint(LOC);
            REIGAI_LOC = InsertZeroUint(REIGAI_LOC);
            TANNI = InsertZeroUint(TANNI);
            REIGAI_LOC2 = InsertZeroUint(REIGAI_LOC2);
            POKA_ID3 = InsertZeroUint(POKA_ID3);
            POKA_NCODE = InsertZeroUint(POKA_NCODE);

            HC07.FI_COUNT_SUM_LC(PHALGO_STRUCT(), REC, HANI, FLAG, LOC,
                REIGAI_LOC, ref COUNT, ref SUM, (byte)SANZAI_KONGOU, TANNI,
                REIGAI_LOC2, REIGAI_LOC3, ref pCount, KIJYUNTEN,
                POKA_ID3, POKA_NCODE, ref pCOMEHNOCT, ref pDAYSCT,
                (uint)STA_C, (uint)END_C);
        }

        /// <summary>
        /// Writes to the current record from REC(), with no flag check.
        /// </summary>
        public void SET_HOKEN_TEN_GA_KINGAKU(int loc, int val)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            HC07.MI_SET_HOKEN_TEN_GA_KINGAKU(_PH, _REC, loc, val);
        }

        /// <summary>
        /// Skips the write when RET_HO_FLAG() returns 0; any nonzero value lets it through.
        /// </summary>
        public void SETNUM_HOKEN_TEN_GA_KINGAKU(int loc, int val)
        {
            if (RET_HO_FLAG() != 0)
            {
                SET_HOKEN_TEN_GA_KINGAKU(loc, val);
            }
        }

        /// <summary>
        /// Any nonzero component result counts as true, for example 2 gives true and 0 gives false.
        /// </summary>
        public bool CHECK_HISANTEI_KOTSUEN_KENSA(int rec)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            
            if (HC07.FI_CHECK_HISANTEI_KOTSUEN_KENSA(_PH, _REC, rec) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Forwards rec unchanged to CHECK_HISANTEI_KOTSUEN_KENSA.
        /// </summary>
        public bool cm_CheckHisanteiKotsuenKensa(int rec)
        {
            return CHECK_HISANTEI_KOTSUEN_KENSA(rec);
        }

        /// <summary>
        /// Uses the current record and RET_HO_FLAG(). TEN and DENCD are narrowed from Int64 to int,
        /// so values above int.MaxValue wrap in an unchecked context.
        /// </summary>
        public void SANTEI_CK_DENCD( int HANI, int COUNT,
	UInt32[] loc,
	Int64 TEN,       //ho_kansa_ten
	Int64 DENCD )     //ho_dencd
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            int _HO_FLAG = RET_HO_FLAG();

            loc =InsertZeroUint(loc);

            HC07.MI_SANTEI_CK_DENCD(_PH, _REC, _HO_FLAG, HANI, COUNT, loc, (int)TEN, (int)DENCD);
        }

        public void SANTEI_CK_DENCD(int HANI, int COUNT,
	UInt32[] loc,
	double TEN,       //ho_kansa_ten
	Int64 DENCD)     //ho_dencd
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            int _HO_FLAG = RET_HO_FLAG();

            loc = InsertZeroUint(loc);

            // The double TEN is truncated toward zero by the int cast, for example 12.9 becomes 12
            // and -0.5 becomes 0.
            HC07.MI_SANTEI_CK_DENCD(_PH, _REC, _HO_FLAG, HANI, COUNT, loc, (int)TEN, (int)DENCD);
        }

        public int COUNT_SICK_KIND(int SICK_KIND, int BY_LOGIC,
                    int WITH_UTAGI, int iCOMEHNO)
        {
            // When HO_FLAG() is false the method returns 0 without calling the component, so a 0
            // result can mean either "gated off" or a real count of 0.
            if (!HO_FLAG())
            {
                return 0;
            }

            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            int _RET_HO_FLAG = RET_HO_FLAG();

            // iCOMEHNO is cast to UInt32, so a negative value wraps in an unchecked context.
            return HC07.MI_COUNT_SICK_KIND(_PH, _REC, _RET_HO_FLAG,
                SICK_KIND, BY_LOGIC, WITH_UTAGI, (UInt32)iCOMEHNO);
        }

        public void YUKOU_KO_LC_REIS(int HANI, UInt32 iOYA_LOGIC, UInt32 KO_LOGIC,
            UInt32[] REI_SHO)
        {
            // When HO_FLAG() is false the method returns before padding REI_SHO, so nothing
            // reaches the component.
            if (!HO_FLAG())
            {
                return;
            }
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            int _RET_HO_FLAG = RET_HO_FLAG();

            REI_SHO = InsertZeroUint(REI_SHO);

            HC07.MI_YUKOU_KO_LC_REIS(_PH, _REC, _RET_HO_FLAG, HANI, iOYA_LOGIC,
                KO_LOGIC, REI_SHO);
        }

        public void GET_SHOUNIKA_JIKAN_KUBUN(int rec, UInt32 logic, out int shounika_under6age_jikankubun)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            // logic is cast from uint to int, so values above int.MaxValue arrive negative in an
            // unchecked context.
            shounika_under6age_jikankubun = HC07.FI_GET_SHOUNIKA_JIKAN_KUBUN(_PH, _REC, rec, (int)logic);
        }

        public void cm_GetShounikaJikanKubun(int rec, uint logic, out int shounika_under6age_jikankubun)
        {
            // Takes the component's result first; the checks below may only replace a result of 0.
            GET_SHOUNIKA_JIKAN_KUBUN(rec, logic, out shounika_under6age_jikankubun);

            // The && chain short-circuits, so NENREI and the search run only when the component
            // returned 0. The fallback applies only to records with an age below 6 where the
            // search result passes HOKEN_EXIST.
            if (shounika_under6age_jikankubun == 0 && NENREI(rec) < 6 && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6328u, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                // The order sets the priority: JIKANGAI wins over KYUJITU, and KYUJITU over
                // SHINYA. If none of the three matches, the result stays 0.
                if (IS_JIKANGAI(rec))
                {
                    shounika_under6age_jikankubun = HokenDefined.JIKANGAI;
                }
                else if (IS_KYUJITU(rec))
                {
                    shounika_under6age_jikankubun = HokenDefined.KYUJITU;
                }
                else if (IS_SHINYA(rec))
                {
                    shounika_under6age_jikankubun = HokenDefined.SHINYA;
                }
            }
        }

        public int RIN_SHOU_KENSHUU_KASAN(int rec, uint logic, bool ho_flag)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            // The bool is passed as 1 for true and 0 for false; logic is cast to int.
            return HC07.FI_RIN_SHOU_KENSHUU_KASAN(_PH, _REC, rec, (int)logic, (ho_flag ? 1 : 0));
        }

        public int cm_RinShouKenshuu_Kasan(int rec, uint logic, bool renewFlagOn)
        {
            // The cm_ name forwards to RIN_SHOU_KENSHUU_KASAN; renewFlagOn becomes the ho_flag
            // argument.
            return RIN_SHOU_KENSHUU_KASAN(rec, logic, renewFlagOn);
        }

        public int RITOU_KASAN(int rec, uint logic, bool ho_flag)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            // Same conversions as RIN_SHOU_KENSHUU_KASAN: bool to 1 or 0, logic to int.
            return HC07.FI_RITOU_KASAN(_PH, _REC, rec, (int)logic, (ho_flag ? 1 : 0));
        }

        public int cm_Ritou_Kasan(int rec, uint logic, bool renewFlagOn)
        {
            return RITOU_KASAN(rec, logic, renewFlagOn);
        }

        public void SET_TEIGENFLAG(uint[] iLOGIC, int iF_TEIGEN, int iREC)
        {
            // When HO_FLAG() is false the method returns before iLOGIC is padded, so the component
            // is not called.
            if (!HO_FLAG())
            {
                return;
            }

            int _PH = PHALGO_STRUCT();
            // The second argument to MI_SET_TEIGENFLAG is taken from RET_HO_FLAG(), not from
            // REC(); the caller's iREC is passed separately at the end.
            int _REC = RET_HO_FLAG();
            iLOGIC = InsertZeroUint(iLOGIC);
            HC07.MI_SET_TEIGENFLAG(_PH, _REC, iLOGIC, iF_TEIGEN, iREC);
        }

        public int cm_HiTeikeiKouSeisinByouYaku_Kasan(int rec, uint logic, bool ho_flag)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            // When CHECK_KEISAN_HANNI returns true for the calculation date against
            // H2404_START_DATE and KEISAN_END_DATE, the method returns 0 and skips the component.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                return 0;
            }

            int ret = HC07.FI_HiTeikeiKouSeisinByouYaku_Kasan(_PH, _REC, rec, (int)logic, (ho_flag ? 1 : 0));
            return ret;
        }

        public void SAKUJYO_KASANTOTAL_REC(int kasan_loc)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            int _LOGIC = LOGIC();
            int _RET_HO_FLAG = RET_HO_FLAG();

            // Uses the current record, the current LOGIC() and RET_HO_FLAG(); only kasan_loc comes
            // from the caller.
            HC07.MI_SAKUJYO_KASANTOTAL_REC(_PH, _REC, _LOGIC, _RET_HO_FLAG, kasan_loc);
        }

        public void SET_HOKEN_SEQ(int rec, int Value)
        {
            int _PH = PHALGO_STRUCT();
            int _RET_HO_FLAG = RET_HO_FLAG();

            // A rec of -1 skips both the field write and the MI_SETDENCD_LOC call, so nothing
            // changes.
            if (rec != -1)
            {
                HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_seq, Value);
                // Value is narrowed to byte for this call, for example 300 becomes 44 in an
                // unchecked context, while the field write above received the full int.
                HC07.MI_SETDENCD_LOC(_PH, REC(), _RET_HO_FLAG, rec, (byte)Value);
            }
        }

        public void SET_HOKEN_SEQ2(int rec, int Value)
        {
            // Everything below is gated on HO_FLAG(); SET_HOKEN_SEQ above has no such check.
            if (!HO_FLAG())
            {
                return;
            }

            int _PH = PHALGO_STRUCT();
            int _RET_HO_FLAG = RET_HO_FLAG();

            HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_seq, Value);
            // The KU_NAME string is read after ho_seq has been written, and it goes into one of
            // two name fields depending on ho_koufurei.
            string stt = HC07.GetKU_NAME(_PH, rec);
            // The cast unboxes the returned object, so the component must return a boxed byte
            // here; a null or any other boxed type throws.
            byte ho_koufurei = (byte)HC07.FI_GET_NUM_HOKEN(_PH, rec, (UInt32)hokenLab.ho_koufurei);
            if (ho_koufurei != 0)
            {
                HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_00hoken_name, stt);
            }
            else
            {
                HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_hokenja_name, stt);
            }

            // Only this call is skipped for rec -1; the ho_seq and name writes above have already
            // run.
            if (rec != -1)
            {
                HC07.MI_SETDENCD_LOC(_PH, REC(), _RET_HO_FLAG, rec, (byte)Value);
            }
        }

        public void SET_HOKEN_SEQ3(int rec, int Value)
        {
            if (!HO_FLAG())
            {
                return;
            }

            // GETTEN_LOC's result is cast to int, and -1 is the only value that stops
            // SET_HOKEN_SEQ2 from running.
            int tenLoc = (int)GETTEN_LOC(rec, Value, -1.0f);
            if (tenLoc == -1)
            {
                return;
            }

            SET_HOKEN_SEQ2(rec, Value);
        }

        public void SET_HOKEN_SEQ3_GETDENCD(int rec, int Value)
        {
            if (!HO_FLAG())
            {
                return;
            }

            // Here a location of 0 stops the call, unlike SET_HOKEN_SEQ3, which stops on -1.
            int loc = GETDENCD_LOC(rec, Value);
            if (loc == 0)
            {
                return;
            }

            SET_HOKEN_SEQ2(rec, Value);
        }

        public void SET_HOKEN_SEQ2_STR(int rec, int Value, string pstr)
        {
            // A null or empty pstr falls back to SET_HOKEN_SEQ2, which runs its own HO_FLAG()
            // check, so the result matches the plain method.
            if (pstr == null || pstr == "")
            {
                SET_HOKEN_SEQ2(rec, Value);
                return;
            }

            if (!HO_FLAG())
            {
                return;
            }

            int _PH = PHALGO_STRUCT();
            int _RET_HO_FLAG = RET_HO_FLAG();

            HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_seq, Value);
            // The suffix is joined with one space, for example a KU_NAME of "A" and a pstr of "b"
            // give "A b".
            string stt = HC07.GetKU_NAME(_PH, rec) + " " + pstr;
            byte ho_koufurei = (byte)HC07.FI_GET_NUM_HOKEN(_PH, rec, (UInt32)hokenLab.ho_koufurei);
            if (ho_koufurei != 0)
            {
                HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_00hoken_name, stt);
            }
            else
            {
                HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_hokenja_name, stt);
            }

            if (rec != -1)
            {
                HC07.MI_SETDENCD_LOC(_PH, REC(), _RET_HO_FLAG, rec, (byte)Value);
            }
        }

        public void SET_HOKEN_SEQ3_STR(int rec, int Value, string pstr)
        {
            if (!HO_FLAG())
            {
                return;
            }

            // Same -1 gate as SET_HOKEN_SEQ3, then forwards pstr so the name written carries the
            // suffix.
            int tenLoc = (int)GETTEN_LOC(rec, Value, -1.0f);
            if (tenLoc == -1)
            {
                return;
            }

            SET_HOKEN_SEQ2_STR(rec, Value, pstr);
        }

        public int GET_HOKEN_SEQ(int rec)
        {
            int _PH = PHALGO_STRUCT();
            // Calls the component directly, so a failure throws instead of becoming null. The cast
            // is an unbox, so the stored value must be a boxed byte, and the result always falls
            // in 0–255.
            return (byte)HC07.FI_GET_NUM_HOKEN(_PH, rec, (UInt32)hokenLab.ho_seq);
        }

        public void SET_HOKEN_SUM(int rec, int Value)
        {
            int _PH = PHALGO_STRUCT();
            int _RET_HO_FLAG = RET_HO_FLAG();

            // Value is boxed as an int, which matches the int unbox in GET_HOKEN_SUM.
            HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_sum, Value);
        }

        public int GET_HOKEN_SUM(int rec)
        {
            int _PH = PHALGO_STRUCT();
            // Unboxes to int, so the field must come back as a boxed int; a null result throws.
            return (int)HC07.FI_GET_NUM_HOKEN(_PH, rec, (UInt32)hokenLab.ho_sum);
        }

        public void SET_HOKEN_GENKA(int rec, float Value)
        {
            int _PH = PHALGO_STRUCT();
            int _RET_HO_FLAG = RET_HO_FLAG();

            // Value is boxed as a float, which is the type GET_HOKEN_GENKA unboxes.
            HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_genka, Value);
        }

        public float GET_HOKEN_GENKA(int rec)
        {
            int _PH = PHALGO_STRUCT();
            // Like the other typed getters, this is an unbox and must match the stored type
            // exactly.
            return (float)HC07.FI_GET_NUM_HOKEN(_PH, rec, (UInt32)hokenLab.ho_genka);
        }

        public void SET_HOKEN_ID14(int rec, float Value)
        {
            int _PH = PHALGO_STRUCT();
            int _RET_HO_FLAG = RET_HO_FLAG();

            // The ID14 pair reads and writes ho_kyufu_sa, the ID11 pair ho_zougen and the ID12
            // pair ho_genmen, each stored as a float.
            HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_kyufu_sa, Value);
        }

        public float GET_HOKEN_ID14(int rec)
        {
            int _PH = PHALGO_STRUCT();
            return (float)HC07.FI_GET_NUM_HOKEN(_PH, rec, (UInt32)hokenLab.ho_kyufu_sa);
        }

        public void SET_HOKEN_ID11(int rec, float Value)
        {
            int _PH = PHALGO_STRUCT();
            int _RET_HO_FLAG = RET_HO_FLAG();

            HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_zougen, (float)Value);
        }

        public float GET_HOKEN_ID11(int rec)
        {
            int _PH = PHALGO_STRUCT();
            return (float)HC07.FI_GET_NUM_HOKEN(_PH, rec, (UInt32)hokenLab.ho_zougen);
        }

        public void SET_HOKEN_ID12(int rec, float Value)
        {
            int _PH = PHALGO_STRUCT();
            int _RET_HO_FLAG = RET_HO_FLAG();

            HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_genmen, (float)Value);
        }

        public float GET_HOKEN_ID12(int rec)
        {
            int _PH = PHALGO_STRUCT();
            return (float)HC07.FI_GET_NUM_HOKEN(_PH, rec, (UInt32)hokenLab.ho_genmen);
        }

        /// <summary>
        /// SET_ID7 writes ho_heihou for the record index rec, boxed as an int.
        /// </summary>
        public void SET_ID7(int rec, int Value)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            int _RET_HO_FLAG = RET_HO_FLAG();

            HC07.FI_SET_NUM_HOKEN(_PH, _RET_HO_FLAG, rec, (UInt32)hokenLab.ho_heihou, Value);
        }

        public int GET_HOKEN_REC(int rec)
        {
            int _PH = PHALGO_STRUCT();
            return HC07.MI_GET_HOKEN_REC(_PH, rec);
        }

        /// <summary>
        /// Needs no handle or record; the value is the only input.
        /// </summary>
        public double CovDouble2(double fnum)
        {
            return HC07.MI_CovDouble2(fnum);
        }

        public void KASAN_CK_STR_AND_SETLOC(int HANI,    // 範囲
                int CT,          // child_table
                int ID3,         // id3
                int NCODE,       // ncode
                string STR,      // 漢字文字列
                double TEN,      // ten
                ref int LOC)     // 格納先
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            int _RET_HO_FLAG = RET_HO_FLAG();
            int _LOGIC = LOGIC();
            int _HOKEN_LOC = HOKEN_LOC();

            // _REC is passed by ref, so the component may change the current record index, and LOC
            // returns the chosen storage position to the caller. CT and ID3 are narrowed to byte,
            // NCODE to uint, and TEN is truncated to int.
            HC07.MI_KASAN_CK_STR_AND_SETLOC(_PH, ref _REC, _LOGIC, _RET_HO_FLAG, _HOKEN_LOC, HANI,
                (byte)CT, (byte)ID3, (uint)NCODE, STR, (int)TEN, ref LOC);

            // Writes the possibly changed record index back, so that later REC() calls see what
            // the component chose; skipping this step would leave the old index in place.
            SET_ALGO_REC(_REC);
        }

        public void RedirectLogic(int AlgoHandle, int AlgoRec, int Algologic, int logic, int type)
        {
            HC07.RedirectLogic(AlgoHandle, AlgoRec, Algologic, logic, type);
            // CHokenElement and CPerson are re-initialised with this object after the redirect, so
            // they pick up the state the component now holds.
            CHokenElement.Init(this);
            CPerson.Init(this);
        }

        public void RedirectLogicHP(int AlgoHandle, int AlgoRec, int Algologic, int logic)
        {
            // Always passes type 1 to RedirectLogic.
            RedirectLogic(AlgoHandle, AlgoRec, Algologic, logic, 1);
        }

        public void RedirectLogicHPWHOFLAG(int Rec, int logic)  /*" 保険者番号判定条件付 "*/
        {
            // The current handle is used as AlgoHandle and the current LOGIC() as Algologic, and
            // the redirect happens only when HO_FLAG() is true.
            int _PH = PHALGO_STRUCT();
            int _LOGIC = LOGIC();

            if (HO_FLAG())
            {
                RedirectLogicHP(_PH, Rec, _LOGIC, logic);
            }
        }

        public int GET_kanjya_futanritu(int loc)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            // Both this getter and GET_kanjya_futan below read from the current record REC() at
            // position loc.
            return HC07.MI_GET_kanjya_futanritu(_PH, _REC, loc);
        }

        public int GET_kanjya_futan(int loc)
        {
            int _PH = PHALGO_STRUCT();
            int _REC = REC();
            return HC07.MI_GET_kanjya_futan(_PH, _REC, loc);
        }

        /// <summary>
        /// 明細の入替
        /// </summary>
        /// <param name="rec">明細</param>
        /// <param name="ID3">ID3</param>
        /// <param name="NCODE">NCODE</param>
        /// <param name="SEQ">SEQ</param>
        public void ReplaceItem(int rec, int ID3, int NCODE, int SEQ)
        {
            int _PH = PHALGO_STRUCT();
            int _LOGIC = LOGIC();
            int _RET_HO_FLAG = RET_HO_FLAG();

            // rec is passed by ref, but it is this method's own copy, so any change the component
            // makes is not returned to the caller.
            HC07.ReplaceItem(_PH, ref rec, _LOGIC, _RET_HO_FLAG, ID3, NCODE, SEQ);
        }
    }
}
