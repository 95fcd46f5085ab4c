/*
 * Implements logic 18198 on the JALTAZO202304 base. When a logic-6314 record exists, CalcHP_Core
 * starts from rec's MASTER_TEN and runs it through a chain of point-adjusting helpers. It then
 * adds a CM_KASAN 269 entry chosen by the day count n and passes the final points to SBL_SANTEI.
 * Last, it runs the long list of add-on helpers unless cm_Gaihaku returns true. Without the 6314
 * record, rec gets HO_MUKOU status.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using SBLBase;

namespace SBLogic
{
	#region SBL Source Code
  [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
  public class SBL18198HP_JALTAZO202304 : SBLBaseHP_JALTAZO202304, ISBLogicHP
  {
    private string[] MyLogic = new string[] { "0-18198" };
    private string[] MyReadPast = new string[0];
    private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

    public override uint[] GetLogicsHP()
    {
      return ParseMyLogic(MyLogic);
    }
    public override string[] ReadPast()
    {
      return MyReadPast;
    }

    public override void Init(Object[] oVT)
    {
      base.Init(oVT);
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
      int cfLogic_putData = -1;

      int i;
      int nTempend = 0;
      int nTempstart = 0;
      int n = 0;
      // n supplies the day count that picks the CM_KASAN 269 tier further down.
      COUNT_NYUIN_KIKAN_NISUU(out nTempstart, out nTempend, out n);

      HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,6314,8,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)));
      nTempstart = MASTER_TEN(rec);  //入院料比較用
      // i keeps the points as they stood before SBL_NYUIN_GENGAKU adjusts nTempstart by reference,
      // so the next test can tell whether that call changed them.
      i = nTempstart;
      SBL_NYUIN_GENGAKU(rec,ref nTempstart,HokenDefined.TRUE,HokenDefined.TRUE,HokenDefined.FALSE,HokenDefined.FALSE);  /* 入院初日生活療養計算をする */
      HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && !(i == nTempstart)); /* 20190621　外泊期間中に過大な減額される場合があるため */
      SET_NUM(ref i, nTempstart);    /* 20190621　生活療養減額前（原点）の入院料点数を退避しておく　入院料が０円になるときには、診療情報開示に使用する */
      HOKEN_END_IF();  /* 20190621　外泊期間中に過大な減額される場合があるため */
      // Each helper receives nTempstart by reference and sees the result of the one before, so
      // reordering these calls can change the points passed to SBL_SANTEI.
      cm_H14TokuteiNyuinGensan(rec,ref nTempstart); /*特定入院　減算*/ 
      // C# evaluates the by-value nTempstart argument at the call, so the helper gets the points
      // as they stood before this call alongside a reference it can change.
      cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref nTempstart,nTempstart);  /*特定入院　減算*/

      H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref nTempstart, nTempstart);  //入院初日の０円処理　平成30年改定対応

      // Tier by day count: n = 10 takes the first branch with HOKEN_SEQ 0 and GETTEN_CODE sub 0; n
      // = 20 takes the second with sequence and sub 1; n = 31 adds no entry.
      HOKEN_IF(n <= 14);

      SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, 269, 0, ref cfLogic_putData, "入院期間加算(特定一般病棟 14日以内)", ref rec);
      SET_HOKEN_SEQ(cfLogic_putData, 0);     //HOKEN_SEQ　０を入れる	
      SETDENCD_LOC(cfLogic_putData, 0); 	  //特定入院加算診療情報オンライン請求項目セットする
      ADD(ref nTempstart, GETTEN_CODE(HokenDefined.CM_KASAN, 269, 0, 0));
      HOKEN_ELSE_IF(n <= 30);

      SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, 269, 0, ref cfLogic_putData, "入院期間加算(特定一般病棟 15日-30日)", ref rec);
      SET_HOKEN_SEQ(cfLogic_putData, 1);     //HOKEN_SEQ　1を入れる	
      SETDENCD_LOC(cfLogic_putData, 1); 	  //特定入院加算診療情報オンライン請求項目セットする
      ADD(ref nTempstart, GETTEN_CODE(HokenDefined.CM_KASAN, 269, 1, 0));
      HOKEN_END_IF();

      //Algo_Hoken登録
      SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
      // SBL_SANTEI receives nTempstart after every adjustment and any tier points, so it has to
      // stay after the tier block.
      SBL_SANTEI(rec, rec,logic, nTempstart,1);

      cfLogic_putData = SBL_SEARCH_1_BY_LC(rec,6327,5,0,0,0,0,0,0,0,0,0);
      // Within the H2404 to H2604 window, a logic-6327 record found for rec sets rec's HOKEN_SEQ3
      // to 21.
      HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2404_START_DATE,HokenDefined.H2604_START_DATE));
      HOKEN_IF(HOKEN_EXIST(cfLogic_putData));
      	SET_HOKEN_SEQ3(rec,21);
      HOKEN_END_IF();
      HOKEN_END_IF();

	  // The add-on helpers run only when cm_Gaihaku returns false; each one calls HO_FLAG() afresh
	  // rather than sharing one result.
	  HOKEN_IF(!cm_Gaihaku(rec,logic,HO_FLAG(),nTempstart));
      cm_NyuinJiIgakuKanri_Kasan(rec, logic, HO_FLAG());
      cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());     
      cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());
      cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), HokenDefined.BYOINNYUIN_KASAN);
      cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG());
      cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), false);
      cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(),0);
      cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), 0);
      cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());
      cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG()); 
      cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());
      cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());
      cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());
      cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());
      cm_KanwakeaShinryou_Kasan(rec, logic, HO_FLAG());
      cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());
      cm_Ritou_Kasan(rec, logic, HO_FLAG());
      cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());
      cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());
      cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());
      cm_HiRiskBunbenKanri_kasan(rec, logic, HO_FLAG());
      cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());
      cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());
      cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());
      cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());
      cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());
      cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());
      cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());
      cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());
      cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());
      cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());
      cm_KokyuuCareTeam_Kasan(rec, logic, HO_FLAG());
      cm_KouhatsuShiyouTaisei_Kasan202304(rec, logic, HO_FLAG());
      HOKEN_END_IF();

      // This pairs with the logic-6314 test at the top.
      HOKEN_ELSE();
      SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);  //非算定
      HOKEN_END_IF();
    }
  }
}
	#endregion
