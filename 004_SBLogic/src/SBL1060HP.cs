/*
 * Registers logic 1060 with no past-data requests and computes it in CalcHP_Core, which branches
 * on whether the record carries a 1912 item. Without one, the score starts from the master points
 * and may be replaced by a coded value. It is then posted through SBL_SANTEI, and may be
 * redirected to 1085, 1089 or 1104. With one, master points are posted only on zero logic results,
 * and a priority entry with 1912 may follow.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [Guid("79280d95-e764-4490-a539-74cf94023a76")]              // このクラスのGUID
    [ClassInterface(ClassInterfaceType.None)]                    // インターフェース定義はしない（後期バインディング用に ICLSNO の定義を生成しない＝Visual C++から直接呼びたい場合はtrueの方が良い）
    [AutomationProxy(false)]
    public class SBL1060HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1060" };
        private string[] MyReadPast = { };
        //指数0-1 過去指数0-6(過去→現状順）
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL1060HP() { }
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override String[] ReadPast()
        {
            return MyReadPast;
        }
        public override void Init(Object[] oVT)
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
        public override short SBPhase()
        {
            return MySBPhase;
        }

        // 計算部分本体
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int rec_shohou2;
            int shinresult = 0;

            // The early-return branch runs only when no 1912 item is found, so the SET_PRITY check
            // at the end is reached only when one exists.
            rec_shohou2 = SBL_SEARCH_1_BY_LC(rec, 1912, 6);
            if (HOKEN_NOT_EXIST(rec_shohou2))
            {
                SET_NUM(ref shinresult, hoken[rec].MASTER_TEN());
                int rec_syohou = SBL_SEARCH_1_BY_LC(rec, 16554, 8);
                // The braces are a plain C# block: the condition is handed to HOKEN_IF, and every
                // HOKEN_IF needs its HOKEN_END_IF.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2604_START_DATE,HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(rec_syohou));
                {
                    int shochienko = SBL_SEARCH_1_BY_LC(rec, 6325, 6);
                    HOKEN_IF(HOKEN_EXIST(shochienko));
                    {
                        SETDENCD_LOC(rec, 1);
                        SET_HOKEN_SEQ2(rec, 1);
                        // This replaces, rather than adds to, the master points set above.
                        SET_NUM(ref shinresult, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, 200));
                    }HOKEN_END_IF();
                }HOKEN_END_IF();
                SBL_SANTEI(rec, rec, logic, shinresult, 1);
                uint[] redirect_logics = { 1085, 1089, 1104 };
                foreach (uint redirect_logic in redirect_logics)
                {
                    int kekka = GETRONRIKEKKA(rec, redirect_logic);
                    // Example: a result of 1 for 1104, with id_sum equal to id_14, redirects 1060
                    // to 1104. A result of -1 or 0, or unequal ids, skips it. Each logic is
                    // checked on its own, so several redirects can happen.
                    if (kekka != -1 && kekka != 0 && hoken[rec].id_sum == hoken[rec].id_14)
                    {
                        RedirectLogicHP(PHALGO_STRUCT(), rec, 1060, (int)redirect_logic);
                    }
                }
                return;
            } else {
                // When HO_FLAG() is false the test compares 0, so master points are posted.
                // Otherwise they are posted only if logic 1912's result for the found record is 0.
                if ((HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec_shohou2, 1912) : 0) == 0)
                {
                    SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
                }else if(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,4932,6)) && ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) == 0)
                {
                    // This is the fallback when 1912's result is nonzero: it posts if a 4932 item
                    // exists and this logic's own result on rec is still 0.
                    SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
                }
            }
            if(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4932,6)) 
                || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4933,6))
                || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18112,6)))
            {
                uint[] yobi = { logic, 1912, 0 };
                SET_PRITY(yobi, 1, rec);      // Santei時の誘発因子登録
            }
            
        }
    }
}
