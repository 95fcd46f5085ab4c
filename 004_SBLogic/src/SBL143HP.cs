/*
 * Builds one combined total record for the current record `rec` from its logic 143 and logic 150
 * items. It counts and sums both item groups and zeroes them under two exclusion checks. It then
 * renames or re-sequences the records found under code 16549 and can re-round a chisso portion. It
 * next branches on the parent ID range, then adds the base class's `dencd` handling for Rousai
 * records. The HOKEN_IF/HOKEN_ELSE/HOKEN_END_IF calls nest like block statements and must stay
 * balanced. Plain C# steps inside them are guarded separately by HO_FLAG().
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None), 
	Guid("65c848d0-f263-4b3d-9358-16f2dacde3b2"),
	AutomationProxy(false)]
	public class SBL143HP : SBLBaseHP,ISBLogicHP
	{
      /// <summary>
      /// Logic identifiers that GetLogicsHP hands to ParseMyLogic; this class totals both 143 and
      /// 150.
      /// </summary>
      private string[] MyLogic = new string[] { "0-143", "0-150" };
    	/// <summary>
    	/// No past records are requested, so ReadPast returns an empty array.
    	/// </summary>
    	private string[] MyReadPast = new string[] { };
 	    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
      public SBL143HP()
      {
      }      
      public override uint[] GetLogicsHP()
      {
         return ParseMyLogic(this.MyLogic);
      }

      public override string[] ReadPast()
      {
         return MyReadPast;
      }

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
      {
         return MySBPhase;
      }

      /// <summary>
      /// Forwards to the base class; the logic-specific work lives in the CalcHP_Core override
      /// below.
      /// </summary>
      public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
      {
         base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
      }


      /// <summary>
      /// ＳＢロジックＨＰ
      /// </summary>
      protected override void CalcHP_Core()
      {
         Array kasan = new int[5];
         Array tc_kiza = new int[50];
         int cjfcnt = 0;
         int cjfren = 0;
         int n_total_ten = 0;
         int total_ten = 0;
         decimal all10 = 0.0M, total_10 = 0.0M, total_sum = 0.0M, matome_10 = 0.0M;
         decimal dummy_10;
         decimal cjfCHU_10 = 0M;
         int totalRec = 0;
         string kuName, seqName, kuNameAll;
         byte oldSeq, nameFlag;
         decimal chisso_10, chisso_100;
         int oyaRec, subOyaRec, dencd;
         bool inRange;

         // Counts logic 143 items into cjfcnt and sums them into all10, passing 996 as a second
         // code list. Only the count and the first sum are kept; dummy_10 is discarded.
         SBL_COUNT_SUM_LC_DECIMAL_REIGAI(rec, new uint[] { 143, 0 }, new uint[] { 996, 0 }, 2, 6, 0, 0, 0, 0, 0, out cjfcnt, out all10, out dummy_10);
         // Same for logic 150: cjfren gets the count and cjfCHU_10 the sum. cjfren is later reused
         // as a search hit count.
         SBL_COUNT_SUM_LC_DECIMAL2(rec, new uint[] { 150, 0 }, 2, 6, 0, 0, 0, 0, 0, out cjfren, out cjfCHU_10, out dummy_10);

         // When cm_CheckHisanteiKotsuenKensa reports TRUE, both counts and sums are cleared, so no
         // total is produced from them.
         HOKEN_IF(cm_CheckHisanteiKotsuenKensa(rec) == HokenDefined.TRUE);
         SET_NUM(ref all10, 0M);
         SET_NUM(ref cjfcnt, 0);
         SET_NUM(ref cjfCHU_10, 0M);
         SET_NUM(ref cjfren, 0);
         HOKEN_END_IF();

         // A hit on code 4877 clears the same four values as the check above.
         HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4877u, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
         SET_NUM(ref all10, 0M);
         SET_NUM(ref cjfcnt, 0);
         SET_NUM(ref cjfCHU_10, 0M);
         SET_NUM(ref cjfren, 0);
         HOKEN_END_IF();

         // tc_kiza receives indices of matching records, and a -1 entry ends the list (see the
         // loop's break).
         n_total_ten = SBL_SEARCH_BY_LC(rec, 16549u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref tc_kiza);
         HOKEN_IF(n_total_ten > 0);
         if (HO_FLAG())
         {
            foreach (int i in tc_kiza)
            {
               if (i == -1) break;
               // Records with seq of 150 or more are relabelled instead of re-sequenced.
               if (hoken[i].seq >= 150)
               {
                  kuName = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), rec);
                  // For names starting with "[商品名]", seq is set to 1 just long enough to read a
                  // second name, then restored. Result: "name(seqName)".
                  if (kuName.StartsWith("[商品名]"))
                  {
                     oldSeq = hoken[i].seq;
                     hoken[i].seq = 1;
                     seqName = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), rec);
                     hoken[i].seq = oldSeq;
                     kuNameAll = kuName + "(" + seqName + ")";
                     // Field 28 picks the target field: nonzero writes the combined name to field
                     // 25, zero writes it to field 16.
                     nameFlag = (byte)((IMCINF07)HokenDefined.HC07).FI_GET_NUM_HOKEN(PHALGO_STRUCT(), rec, 28u);
                     if (nameFlag != 0)
                     {
                        ((IMCINF07)HokenDefined.HC07).FI_SET_NUM_HOKEN(PHALGO_STRUCT(), RET_HO_FLAG(), rec, 25u, kuNameAll);
                     }
                     else
                     {
                        ((IMCINF07)HokenDefined.HC07).FI_SET_NUM_HOKEN(PHALGO_STRUCT(), RET_HO_FLAG(), rec, 16u, kuNameAll);
                     }
                  }
               }
               else
               {
                  // Records below seq 150 are set to sequence 1.
                  SET_HOKEN_SEQ3(i, 1);
               }
            }
         }
         HOKEN_END_IF();

         HOKEN_IF(HokenDefined.GS.SBL_ZAIRYOU_CHISSO == 1);
         if (HO_FLAG())
         {
            chisso_10 = 0M;
            chisso_100 = 0M;
            // kasan collects indices of code 159/1863 records; their id_14 values are summed as
            // chisso_10.
            HOKEN_IF(SBL_SEARCH_BY_CODE(rec, 159, 1863, -1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref kasan) > 0);
            if (HO_FLAG())
            {
               foreach (int i in kasan)
               {
                  if (i == -1) break;
                  chisso_10 += CovDecimal(hoken[i].id_14);
               }
               // The chisso part is swapped only if it does not exceed all10. It is removed,
               // scaled by 10 through R4SHA5NYU, divided back through R4SHA5NYU, and added again.
               HOKEN_IF(chisso_10 <= all10);
               SET_NUM(ref all10, all10 - chisso_10);
               SET_NUM(ref chisso_100, (decimal)R4SHA5NYU(chisso_10 * 10M));
               SET_NUM(ref chisso_10, (decimal)R4SHA5NYU(chisso_100 / 10M));
               SET_NUM(ref all10, all10 + chisso_10);
               HOKEN_END_IF();
            }
            HOKEN_END_IF();
         }
         HOKEN_END_IF();

         // True when OYA_ID3 lies in any of the three inclusive ranges; this picks the branch that
         // ends at the HOKEN_ELSE further down.
         inRange = (HokenDefined.SHUJYUTUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.SHUJYUTUMAX)
            || (HokenDefined.YUKETUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.YUKETUMAX)
            || (HokenDefined.GIBUSUMIN <= hoken[rec].OYA_ID3() && hoken[rec].OYA_ID3() <= HokenDefined.GIBUSUMAX);

         HOKEN_IF(inRange);
         // Inside the date window the whole rounded all10 counts. Outside it only the part above
         // 500 counts, so a rounded value of 730 gives 230 and 480 gives 0.
         HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
         SET_NUM(ref total_ten, R4SHA5NYU(all10));
         HOKEN_ELSE();
         SET_NUM(ref total_ten, 0);
         HOKEN_IF(R4SHA5NYU(all10) > 500);
         SET_NUM(ref total_ten, R4SHA5NYU(all10) - 500);
         HOKEN_END_IF();
         HOKEN_END_IF();
         // The rounded logic 150 sum is added in either case.
         ADD(ref total_ten, R4SHA5NYU(cjfCHU_10));

         HOKEN_IF(HokenDefined.GS.SBL_ZAIRYOU_MATOME == 1);
         SET_NUM(ref matome_10, all10 + cjfCHU_10);
         // Finds CM_KASAN records of type TOTAL_CHU2_KIZA or TOTAL_CHU_KIZA. cjfren now holds the
         // hit count, and kasan holds their indices.
         cjfren = SBL_SEARCH_BY_CODE_ARRAY(rec,
            new int[] { HokenDefined.CM_KASAN, HokenDefined.CM_KASAN, 0 },
            new int[] { HokenDefined.TOTAL_CHU2_KIZA, HokenDefined.TOTAL_CHU_KIZA, 0 },
            new int[] { -1, -1, 0 },
            5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref kasan);
         HOKEN_IF(cjfren > 0);
         if (HO_FLAG())
         {
            oyaRec = hoken[rec].OYA_REC();
            for (int k = 0; k < cjfren; k++)
            {
               subOyaRec = hoken[(int)kasan.GetValue(k)].OYA_REC();
               // A hit counts if it has a different parent, or its parent has no logic 8 hit. Its
               // parent must also share SHOCHI_ID3 and SHOCHI_NCODE with this record's parent.
               if (oyaRec != subOyaRec || !HOKEN_EXIST(SBL_SEARCH_1_BY_LC(subOyaRec, logic, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
               {
                  if (hoken[oyaRec].SHOCHI_ID3() == hoken[subOyaRec].SHOCHI_ID3() && hoken[oyaRec].SHOCHI_NCODE() == hoken[subOyaRec].SHOCHI_NCODE())
                  {
                     total_10 += CovDecimal(hoken[(int)kasan.GetValue(k)].id_11);
                     total_sum += (decimal)hoken[(int)kasan.GetValue(k)].id_sum;
                  }
               }
            }
         }
         HOKEN_IF(total_10 > 0M);
         // Rebuilds the total from the combined sums. If R4SHA5NYU(total_10 + all10 + cjfCHU_10)
         // is 55, total_sum is 2 and R4SHA5NYU(cjfCHU_10) is 5, total_ten becomes 48.
         SET_NUM(ref total_ten, (int)((decimal)R4SHA5NYU(total_10 + all10 + cjfCHU_10) - total_sum - (decimal)R4SHA5NYU(cjfCHU_10)));
         if (HO_FLAG())
         {
            ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 18146, 1);
         }
         HOKEN_END_IF();
         HOKEN_END_IF();
         HOKEN_END_IF();

         HOKEN_IF(total_ten > 0);
         // Creates the total record for logics 143 and 150 with count cjfcnt, but only when
         // total_ten is positive.
         totalRec = MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 143, 150, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_CHU_KIZA, cjfcnt, total_ten);
         HOKEN_IF(HOKEN_EXIST(totalRec));
         if (HokenDefined.GS.SBL_ZAIRYOU_MATOME == 1 && HO_FLAG())
         {
            // With the matome setting on, id_11 of the new total carries the unrounded all10 +
            // cjfCHU_10.
            hoken[totalRec].id_11 = (float)matome_10;
         }
         HOKEN_END_IF();
         HOKEN_END_IF();

         // Out-of-range branch: same sibling merge, but the result replaces all10 instead of
         // total_ten.
         HOKEN_ELSE();

         HOKEN_IF(HokenDefined.GS.SBL_ZAIRYOU_MATOME == 1);
         SET_NUM(ref matome_10, all10 + cjfCHU_10);
         cjfren = SBL_SEARCH_BY_CODE_ARRAY(rec,
            new int[] { HokenDefined.CM_KASAN, HokenDefined.CM_KASAN, 0 },
            new int[] { HokenDefined.TOTAL_CHU2_KIZA, HokenDefined.TOTAL_CHU_KIZA, 0 },
            new int[] { -1, -1, 0 },
            5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref kasan);
         HOKEN_IF(cjfren > 0);
         if (HO_FLAG())
         {
            oyaRec = hoken[rec].OYA_REC();
            for (int k = 0; k < cjfren; k++)
            {
               subOyaRec = hoken[(int)kasan.GetValue(k)].OYA_REC();
               // Here the logic 8 search runs on the found record itself, not on its parent.
               if (oyaRec != subOyaRec || !HOKEN_EXIST(SBL_SEARCH_1_BY_LC((int)kasan.GetValue(k), logic, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
               {
                  if (hoken[oyaRec].SHOCHI_ID3() == hoken[subOyaRec].SHOCHI_ID3() && hoken[oyaRec].SHOCHI_NCODE() == hoken[subOyaRec].SHOCHI_NCODE())
                  {
                     total_10 += CovDecimal(hoken[(int)kasan.GetValue(k)].id_11);
                     total_sum += (decimal)hoken[(int)kasan.GetValue(k)].id_sum;
                  }
               }
            }
         }
         HOKEN_IF(total_10 > 0M);
         SET_NUM(ref all10, (decimal)R4SHA5NYU(total_10 + all10 + cjfCHU_10) - total_sum - (decimal)R4SHA5NYU(cjfCHU_10));
         if (HO_FLAG())
         {
            ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 18146, 1);
         }
         HOKEN_END_IF();
         HOKEN_END_IF();
         HOKEN_END_IF();

         // TouchTenteki may adjust all10 for logic 143 before it is rounded into the total.
         all10 = TouchTenteki(rec, all10, new uint[] { 143, 0 });
         // At parent ID SHOHOUSENMIN both sums are cleared, which skips the total below.
         HOKEN_IF(hoken[rec].OYA_ID3() == HokenDefined.SHOHOUSENMIN);
         SET_NUM(ref all10, 0.0M);
         SET_NUM(ref cjfCHU_10, 0.0M);
         HOKEN_END_IF();

         // A total is made only when the two rounded sums do not add to zero; negative sums are
         // not filtered here.
         HOKEN_IF(!(R4SHA5NYU(all10) + R4SHA5NYU(cjfCHU_10) == 0));
         totalRec = MAKE_TOTAL(HokenDefined.R_1SHOHOU, new uint[] { 143, 150, 0 }, HokenDefined.CM_KASAN, HokenDefined.TOTAL_CHU_KIZA, cjfcnt, R4SHA5NYU(all10) + R4SHA5NYU(cjfCHU_10));
         HOKEN_IF(HOKEN_EXIST(totalRec));
         if (HokenDefined.GS.SBL_ZAIRYOU_MATOME == 1 && HO_FLAG())
         {
            hoken[totalRec].id_11 = (float)matome_10;
         }
         HOKEN_END_IF();
         HOKEN_END_IF();
         HOKEN_END_IF();

         // For Rousai records, an existing `dencd` at position 149 is set again through
         // SETDENCD_LOC.
         if (HOKEN_HOUBETSU_isRousai(rec))
         {
            dencd = GETDENCD_LOC(rec, 149);
            if (dencd != 0)
            {
               SETDENCD_LOC(rec, 149);
            }
         }
      }		
	}
}
