/*
 * Two logic 1104 handlers share this file. SBL1104HP runs in the default phase and picks a kasan
 * code and rate from IS_KYUJITU(), IS_SHINYA(), IS_JIKANGAI() and IS_NYUIN(). It then nets out
 * kasan records already present, adds the kasan, may add an ID_SUUJI_SHUSHOKU entry, and ends with
 * a GENNGAKU(0.9, 3) test. SBL1104ErrCheck runs in the SBPHASE_ERRCHECK phase and reports a
 * message when one of four CM_NAISHIKYOU codes is found together with a logic 5821 record.
 * HOKEN_IF is an ordinary call, so plain C# blocks here are wrapped in HO_FLAG() checks.
 */
using SailBoatLib;
using SBLBase;
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace SBLogic
{
  [Guid("3dfa2162-43db-4321-9360-3405b05cb15e"), AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
  public class SBL1104HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
  {
    private readonly string[] MyLogic = new[] {
      "0-1104"
    };
    private readonly string[] MyReadPast = new[] {
      "1104,月,0,1,1104,0,0,0,1"
    };
    private readonly short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
    public override uint[] GetLogicsHP()
    {
      return this.ParseMyLogic(MyLogic);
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
      long dateRet = base.STARTDATE();
      return dateRet;
    }
    public override long ENDDATE()
    {
      long dateRet = base.ENDDATE();
      return dateRet;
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
      int srec = 0;
      int i = 0;
      int LnRet = 0;
      int suujiRec = 0;
      int CODEcnt = 0;
      int KasanMayBe = 0;
      double KasanRate = 0.0;
      System.Array AryOld = new int[5];
      srec = SBL_SEARCH_1_BY_CODE(base.rec, base.hoken[base.rec].SHOCHI_ID3(), base.hoken[base.rec].SHOCHI_NCODE(), -1, 2, 0, 80, 0, 208, 0, 0, 0, 0, 0);
      i = HokenDefined.NOT_EXIST;
      HOKEN_IF(HOKEN_NOT_EXIST(i));
      if (base.HO_FLAG())
      {
        int kasanCode = 0;
        int kasanTen = 0;
        // KasanMayBe starts as SUM_SHOTEI_TEN(1). With 1000, a 0.8 rate gives R4SHA5NYU(800.0) and
        // 0.4 gives R4SHA5NYU(400.0).
        KasanMayBe = SUM_SHOTEI_TEN(1);
        HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE));

        // Applies for dates from H2604_START_DATE to KEISAN_END_DATE when a logic 6003 record
        // exists and one of IS_JIKANGAI(), IS_KYUJITU() or IS_SHINYA() holds. IS_KYUJITU() is
        // tested first, then IS_SHINYA(), and records that are not IS_NYUIN() get
        // CM_NAISHIKYOU_YASOU at 0.4.
        HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(base.rec, 6003, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && (base.hoken[base.rec].IS_JIKANGAI() || base.hoken[base.rec].IS_KYUJITU() || base.hoken[base.rec].IS_SHINYA()));
        
        HOKEN_IF(base.hoken[base.rec].IS_KYUJITU());
        SET_NUM(ref kasanCode, HokenDefined.CM_NAISHIKYOU_KYU);
        SET_NUM(ref kasanTen, R4SHA5NYU(KasanMayBe * 0.8));
        SET_NUM(ref KasanRate, 0.8);
        HOKEN_ELSE_IF(base.hoken[base.rec].IS_SHINYA());
        SET_NUM(ref kasanCode, HokenDefined.CM_NAISHIKYOU_SIN);
        SET_NUM(ref kasanTen, R4SHA5NYU(KasanMayBe * 0.8));
        SET_NUM(ref KasanRate, 0.8);
        HOKEN_ELSE_IF(!base.hoken[base.rec].IS_NYUIN());
        SET_NUM(ref kasanCode, HokenDefined.CM_NAISHIKYOU_YASOU);
        SET_NUM(ref kasanTen, R4SHA5NYU(KasanMayBe * 0.4));
        SET_NUM(ref KasanRate, 0.4);
        HOKEN_END_IF();

        // In the other branch, out-of-hours is tested before late night.
        HOKEN_ELSE();

        HOKEN_IF(base.hoken[base.rec].IS_KYUJITU());
        SET_NUM(ref kasanCode, HokenDefined.CM_NAISHIKYOU_KYU);
        SET_NUM(ref kasanTen, R4SHA5NYU(KasanMayBe * 0.8));
        SET_NUM(ref KasanRate, 0.8);
        // An IS_JIKANGAI() record that is IS_NYUIN() gets no GAI code here and falls through to
        // the IS_SHINYA() test.
        HOKEN_ELSE_IF(base.hoken[base.rec].IS_JIKANGAI() && !base.hoken[base.rec].IS_NYUIN());
        SET_NUM(ref kasanCode, HokenDefined.CM_NAISHIKYOU_GAI);
        SET_NUM(ref kasanTen, R4SHA5NYU(KasanMayBe * 0.4));
        SET_NUM(ref KasanRate, 0.4);
        HOKEN_ELSE_IF(base.hoken[base.rec].IS_SHINYA());
        SET_NUM(ref kasanCode, HokenDefined.CM_NAISHIKYOU_SIN);
        SET_NUM(ref kasanTen, R4SHA5NYU(KasanMayBe * 0.8));
        SET_NUM(ref KasanRate, 0.8);
        HOKEN_END_IF();

        HOKEN_END_IF();
        // Finds kasan records already carrying kasanCode. The loop below takes each one's id_sum
        // off KasanMayBe and recomputes kasanTen from the remainder.
        CODEcnt = SBL_SEARCH_BY_CODE(base.rec, HokenDefined.CM_KASAN, kasanCode, -1, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref AryOld);
        HOKEN_IF((CODEcnt > 0));

        if (base.HO_FLAG())
        {
          for (int k = 0; k <= CODEcnt - 1; k += 1)
          {
            LnRet = (int)AryOld.GetValue(k);
            KasanMayBe -= (int)base.hoken[LnRet].id_sum;
          }
          // Example: KasanMayBe 1000, one found record with id_sum 200 and KasanRate 0.8 give
          // R4SHA5NYU(640.0).
          kasanTen = R4SHA5NYU(KasanMayBe * KasanRate);
        }

        HOKEN_END_IF();

        // kasanCode starts at 0, so this skips adding a kasan when no SET_NUM branch above gave it
        // a code.
        HOKEN_IF(!(kasanCode == 0));

        if (base.HO_FLAG())
        {
          // rec is passed by reference and may be moved by the call; it is reassigned from REC()
          // before the searches below use it.
          SBL_KASAN_CK_AND_SETLOC(HokenDefined.R_1SHOHOU, 1, HokenDefined.CM_KASAN, kasanCode, kasanTen, ref LnRet, ref base.rec);

          if (base.HO_FLAG())
          {
            base.rec = base.REC();
          }
        }

        HOKEN_END_IF();
        // The ID_SUUJI_SHUSHOKU entry, labelled 検査開始時刻, is added only when none exists and
        // Hoken7Mode is on. SBL_NAISHIKYO_TIME_NOPOPUP must also be 0, or 2 with one of
        // IS_JIKANGAI(), IS_KYUJITU() or IS_SHINYA() true; any other value skips it.
        suujiRec = SBL_SEARCH_1_BY_CODE(base.rec, HokenDefined.ID_SUUJI_SHUSHOKU, 2, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
        HOKEN_IF(HOKEN_NOT_EXIST(suujiRec) && (HokenDefined.GS.SBL_NAISHIKYO_TIME_NOPOPUP == 0 || (HokenDefined.GS.SBL_NAISHIKYO_TIME_NOPOPUP == 2 && (base.hoken[base.rec].IS_JIKANGAI() || base.hoken[base.rec].IS_KYUJITU() || base.hoken[base.rec].IS_SHINYA()))) && HokenDefined.Hoken7Mode);
        if (base.HO_FLAG())
        {
          SBL_KASAN_AND_SETLOC(HokenDefined.ID_SUUJI_SHUSHOKU, 2, 0, ref suujiRec, ref base.rec);
          SET_SUUJI_SHUSHOKU(suujiRec, HokenDefined.TANNI_JIKOKU2, "検査開始時刻");
        }

        HOKEN_END_IF();

        HOKEN_END_IF();
        i = SBL_SEARCH_1_BY_LC(base.rec, 1912, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
        // GENNGAKU(0.9, 3) needs srec to exist and differ from rec, and no logic 1912 or 5867
        // record. It also needs an id_sum of zero or less, or of at least MASTER_TEN, so id_sum
        // 300 against 500 blocks it.
        HOKEN_IF(HOKEN_EXIST(srec) && HOKEN_NOT_EXIST(i) && srec != base.rec && (base.hoken[base.rec].id_sum <= 0 || base.hoken[base.rec].id_sum >= base.MASTER_TEN(base.rec)) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(base.rec, 5867, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));

        GENNGAKU(0.9, 3);

        HOKEN_END_IF();
      }

      HOKEN_END_IF();
    }
  }
  [Guid("C229199A-7CD0-4c06-A6FB-8491530192CF"), AutomationProxy(false), ClassInterface(ClassInterfaceType.None)]
  public class SBL1104ErrCheck : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
  {
    private readonly string[] MyLogic = new[] {
      "0-1104"
    };
    private readonly string[] MyReadPast = new string[] { };
    private readonly short MySBPhase = HokenDefined.SBPHASE_ERRCHECK;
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
      base.Init(oVT);
    }
    public override long STARTDATE()
    {
      long dateRet = base.STARTDATE();
      return dateRet;
    }
    public override long ENDDATE()
    {
      long dateRet = base.ENDDATE();
      return dateRet;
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
      // Calculation dates in the range 0 to H2604_START_DATE end the check at once.
      if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2604_START_DATE))
      {
        return;
      }

      int startRec = base.rec;
      // id3List and codes run in parallel: four 255 entries beside the four CM_NAISHIKYOU codes,
      // then 0 in the last slot of each.
      int[] id3List = new[] { 255, 255, 255, 255, 0 };
      int oyaRec = 0;
      string kuName;
      int[] codes = new int[5];
      int errOyaRec;
      string errKuName, errMsg;
      codes[0] = HokenDefined.CM_NAISHIKYOU_YASOU;
      codes[1] = HokenDefined.CM_NAISHIKYOU_GAI;
      codes[2] = HokenDefined.CM_NAISHIKYOU_KYU;
      codes[3] = HokenDefined.CM_NAISHIKYOU_SIN;

      if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE_ARRAY(startRec, id3List, codes, new[] { -1, -1, -1, -1, -1, 0 }, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
      {
        return;
      }
      /* 検査情報が付随していれば何もしない 2004.11より */
      if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(base.rec, 1104, 6, 0, 0, 0, 208, 0, 0, 0, 0, 0)))
      {
        return;
      }

      // With a logic 5821 record present, Hoken7Mode gives a warning naming the parent record's
      // KU_NAME and stops. Otherwise an error is raised with the GETU7:240 prefix and the parent
      // record's date.
      if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(base.rec, 5821, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
      {
        if (HokenDefined.Hoken7Mode)
        {
          oyaRec = OYA_REC(base.rec);
          kuName = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(base.PHALGO_STRUCT(), oyaRec);
          // The second string is not interpolated, so {5821} and {21} reach the message with their
          // braces.
          var msg = $"「{kuName}」の処方に" + "時間外・休日・深夜加算が算定されているのに、{5821}または{21}コメントが入力されています。入力が正しいか確認してください。";
          OUT_WARNINGMSG(msg);
          return;
        }

        errOyaRec = OYA_REC(base.rec);
        errKuName = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(base.PHALGO_STRUCT(), errOyaRec);
       
        // The year field has 1900 added before printing.
        errMsg = $"GETU7:240 {base.hoken[errOyaRec].year + 1900}年{base.hoken[errOyaRec].month}月{base.hoken[errOyaRec].day}日の「{errKuName}」の処方に" + "時間外・休日・深夜加算が算定されているのに、{5821}または{21}コメントが入力されています。入力が正しいか確認してください。";
        OUT_ERRMSG(errMsg);
      }
    }
  }
}
