/*
 * Registers the points for logic 1334 or 1335 as the record's master points times a factor. The
 * factor is 1.2 for a ShinJibai record unless code 6144 is found, and 1 otherwise. From
 * H1804_START_DATE on, logic 1335 counts up to 3, reduced by the code 16729 hits from
 * H2804_START_DATE on, and may set the record to HO_MUKOU. Other members return fixed fields or
 * forward to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using SBLBase;
using System.Runtime.InteropServices;
using SailBoatLib;
namespace SBLogic
{

   [System.Runtime.InteropServices.Guid("b9277fef-27d4-4bd8-bfbf-99507f7a685e")]
   [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
   [System.Runtime.InteropServices.AutomationProxy(false)]
   public class SBL1334HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
   {
      /// <summary>
      /// Two logic entries share this class; the logic value 1335 selects the multi-count path.
      /// </summary>
      private string[] MyLogic = { "0-1334", "0-1335" };
      private string[] MyReadPast = { };  //過去データ
      private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

      public SBL1334HP()
         : base()
      {
      }
      public override string[] ReadPast()
      {
         return MyReadPast;
      }

      public override uint[] GetLogicsHP()
      {
         return ParseMyLogic(MyLogic);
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
      public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
      {
         base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
      }

      protected override void CalcHP_Core()
      {
           // Ten-int buffer passed by ref to both searches; only their returned counts are read
           // here.
           System.Array kekka = new int[10];
           int gaitouCount;
           int jogaiCount;
           double bairitsu;

           bairitsu = 1d;

           // 自賠責の場合は１．２倍
           HOKEN_IF(HOKEN_HOUBETSU_IsShinJibai(rec));
           // For example, master points of 101 give (int)(101 * 1.2) = 121, because the int cast
           // drops the .2.
           SET_NUM(ref bairitsu, 1.2);
           // Finding code 6144 sets the factor back to 1.
           HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6144, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
           SET_NUM(ref bairitsu, 1d);
           HOKEN_END_IF();
           HOKEN_END_IF();

           HOKEN_IF(logic == 1335 && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
           uint[] codes = new uint[] { 4069, 14029, 0 };
           gaitouCount = SBL_SEARCH_BY_LC_ARRAY(rec, codes, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref kekka);
           jogaiCount = SBL_SEARCH_BY_LC(rec, 16729, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref kekka);
           HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
           HOKEN_IF(jogaiCount > 0);
           // Equal counts, or a jogaiCount of 3 whatever gaitouCount is, set the record to
           // HO_MUKOU instead of counting.
           HOKEN_IF(gaitouCount == jogaiCount || jogaiCount == 3);
           SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
           HOKEN_ELSE();
           // gaitouCount 5 and jogaiCount 1 give Math.Min(3, 4) = 3; gaitouCount 2 and jogaiCount
           // 1 give 1.
           SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, Math.Min(3, gaitouCount - jogaiCount), logic, (int)(hoken[rec].MASTER_TEN() * bairitsu));
           HOKEN_END_IF();
           HOKEN_ELSE();
           // No code 16729 found: a fixed count of 3.
           SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 3, logic, (int)(hoken[rec].MASTER_TEN() * bairitsu));
           HOKEN_END_IF();
           HOKEN_ELSE();
           // Before H2804_START_DATE the code 16729 count is ignored and the count is 3.
           SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 3, logic, (int)(hoken[rec].MASTER_TEN() * bairitsu));
           HOKEN_END_IF();
           // Still inside the 1335 branch, after counting: SETDENCD_LOC(rec, 1) runs when code 981
           // is found.
           HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 981, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
           SETDENCD_LOC(rec, 1);
           HOKEN_END_IF();
           HOKEN_ELSE();
           // Logic 1334, or 1335 before H1804_START_DATE, counts once.
           SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, (int)(hoken[rec].MASTER_TEN() * bairitsu));
           HOKEN_END_IF();
      }
   }
}
