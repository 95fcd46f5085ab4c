/*
 * Computes the inpatient charge for logic 0-18198 on rec on top of SBLBaseHP_JALTAZO201804, then
 * runs a long chain of addition helpers. Under the HOKEN_IF on the 6314 search, ten starts as
 * MASTER_TEN(rec). It is then passed by ref through SBL_NYUIN_GENGAKU and three further helpers,
 * and raised by a period addition chosen from joui. SBL_SANTEI then charges the total. After
 * charging, a 6327 search can set HOKEN_SEQ3 to 21 within a date range. When cm_Gaihaku returns
 * false, each cm_..._Kasan helper is called with rec, logic and HO_FLAG().
 */
using System;

using SBLBase;

namespace SBLogic
{
	[global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL18198HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
	{
		private string[] MyLogic = new string[]
		{
			"0-18198",
		};

		private string[] MyReadPast = new string[]
		{
		};

		//施設基準Type のデフォルト
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL18198HP_JALTAZO201804()
		{
			//何もしない
		}

		public override uint[] GetLogicsHP()
		{
			return base.ParseMyLogic(this.MyLogic);
		}

		public override string[] ReadPast()
		{
			return this.MyReadPast;
		}

		public override void Init(object[] oVT)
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

        /// <summary>
        /// 算定ロジック呼出し口
        /// </summary>
        /// <param name="AlgoHandle"></param>
        /// <param name="AlgoRec"></param>
        /// <param name="Algologic"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // code starts at -1 and is first filled by SBL_KASAN_AND_SETLOC_STR, then overwritten
            // with the 6327 search result. The two values are not linked.
            int code = -1;
            int ten;
            int motoTen;
            int hosuu;
            int yuukou;
            int joui;

            // 入院期間を取得
            COUNT_NYUIN_KIKAN_NISUU(out hosuu,out yuukou,out joui);

            // R_MUKOU_MUSHI_REC is the only nonzero flag passed to this search. The charging and
            // the additions below sit inside this HOKEN_IF.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,6314,
                                 8, 
                                 0, 0, 0, 0,
                                 HokenDefined.R_MUKOU_MUSHI_REC,
                                 0, 0, 0, 0)
                                 ));

            ten = MASTER_TEN(rec);
            // motoTen keeps the master value, so it can be compared once SBL_NYUIN_GENGAKU has had
            // the chance to change ten through ref.
            motoTen = ten;
            SBL_NYUIN_GENGAKU(rec, ref ten, HokenDefined.TRUE, HokenDefined.TRUE, HokenDefined.FALSE, HokenDefined.FALSE);

            // When GS.SBL_NYUIN_GAIHAKU is 1 and ten did change, motoTen follows the changed
            // value.
            HOKEN_IF((HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1) && (motoTen != ten));
            SET_NUM(ref motoTen, ten);
            HOKEN_END_IF();

            // These three helpers take ten by ref in this order. The two that also take ten by
            // value receive its value at the moment of their call, after the previous helper's
            // change.
            cm_H14TokuteiNyuinGensan(rec, ref ten);
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref ten, ten);
            H30_NYUUIN_GENSAN(rec, HO_FLAG(), ref ten, ten);

            // 入院期間加算
            HOKEN_IF(joui <= 14);
            // joui picks the addition: 14 or less uses index 0, 15 to 30 uses index 1, and above
            // 30 nothing is added. For joui = 20, the sequence and DENCD location get 1 and index
            // 1's points are added.
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, 269, 0, ref code, "入院期間加算(特定一般病棟 14日以内)", ref rec);

            SET_HOKEN_SEQ(code, 0);
            SETDENCD_LOC(code, 0);
            // The addition goes into ten before SBL_SANTEI below, so the charged amount includes
            // it.
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, 269, 0, 0));


            HOKEN_ELSE_IF(joui <= 30);
            SBL_KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, 269, 0, ref code, "入院期間加算(特定一般病棟 15日-30日)", ref rec);
            SET_HOKEN_SEQ(code, 1);
            SETDENCD_LOC(code, 1);
            ADD(ref ten, GETTEN_CODE(HokenDefined.CM_KASAN, 269, 1, 0));

            HOKEN_END_IF();

            // rec may have been changed by ref in SBL_KASAN_AND_SETLOC_STR, and both this location
            // and the charge below use rec as it stands now.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

            SBL_SANTEI(rec, rec, logic, ten, 1);

            // code is reused here for the 6327 search result, replacing the addition code set
            // above.
            code = SBL_SEARCH_1_BY_LC(rec, 6327,
                                      5,
                                      0,
                                      0,
                                      0, 0, 0, 0, 0, 0, 0);

            // HOKEN_SEQ3 is set to 21 only when the calculation date falls between
            // H2404_START_DATE and H2604_START_DATE and the 6327 search found an entry.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(code));
            SET_HOKEN_SEQ3(rec, 21);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // 外泊期間は一般病棟の項目を算定不可として処理すること
            HOKEN_IF(cm_Gaihaku(rec, logic, HO_FLAG(), ten) == false);

            // 入院時医学管理加算
            cm_NyuinJiIgakuKanri_Kasan(rec, logic, HO_FLAG());

            // 在宅患者緊急入院診療加算
            cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());

            // 診療録管理体制加算
            cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());

            // 乳幼児加算及び幼児加算
            cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), HokenDefined.BYOINNYUIN_KASAN);

            // Each helper in this run gets HO_FLAG() evaluated at its own call, not a value
            // captured once before the chain.
            cm_NanByou_NiruiKansen_Kasan(rec, logic, HO_FLAG());

            // Unlike its neighbours, this helper takes a fixed extra argument, false. The nursing
            // helpers below take 0 in the same place.
            cm_ChouJyuushou_JyunChouJyushou_Kasan(rec, logic, HO_FLAG(), false);

            // 看護配置加算
            cm_KangoHaichi_Kasan(rec, logic, HO_FLAG(), 0);

            // 看護補助加算
            cm_KangoHojyo_Kasan(rec, logic, HO_FLAG(), 0);

            // 療養環境加算
            cm_RyouyouKankyo_Kasan(rec, logic, HO_FLAG());

            // ＨＩＶ感染症患者療養環境特別加算
            cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());

            // 重症患者療養環境特別加算
            cm_JyuuShouSha_Kasan(rec, logic, HO_FLAG());

            // 無菌治療室管理加算
            cm_MukinChiryouShitsu_Kasan(rec, logic, HO_FLAG());

            cm_HouShaSenChiryouByoushitsu_Kasan(rec, logic, HO_FLAG());

            // 小児療養環境特別加算
            cm_ShouniRyouyouKankyoTokubetu_Kasan(rec, logic, HO_FLAG());

            cm_KanwakeaShinryou_Kasan(rec, logic, HO_FLAG());

            // 臨床研修加算
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());

            cm_Ritou_Kasan(rec, logic, HO_FLAG());

            cm_GanShinryoRenkeiKyotenByoin_kasan(rec, logic, HO_FLAG());

            // 医療安全対策加算
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());

            cm_JyokusouHiRiskKanjaCare_kasan(rec, logic, HO_FLAG());

            cm_HiRiskBunbenKanri_kasan(rec, logic, HO_FLAG());

            cm_ChouKyuseikiNousocchuu_Kasan(rec, logic, HO_FLAG());

            cm_NinsanpuKinkyuHansoNyuin_Kasan(rec, logic, HO_FLAG());

            // 医師事務作業補助体制加算
            cm_IshiJimuSagyouHojoTaisei_Kasan(rec, logic, HO_FLAG());

            cm_NiruiKansenshouKanjaRyouyou_Kasan(rec, logic, HO_FLAG());

            cm_HiRiskNihshinKanri_Kasan(rec, logic, HO_FLAG());

            // 後期高齢者総合評価加算
            cm_KoukiSougouHyouka_Kasan(rec, logic, HO_FLAG());

            cm_KyoudoKoudouShougai_Kasan(rec, logic, HO_FLAG());

            // 重度アルコール依存症入院医療管理加算
            cm_JyuudoAlcholIzonshou_Kasan(rec, logic, HO_FLAG());

            // 摂食障害入院医療管理加算
            cm_SesshokuShougai_Kasan(rec, logic, HO_FLAG());

            // 救急患者連携搬送入院加算
            cm_KyukyuHansouShoukai_Kasan(rec, logic, HO_FLAG());

            // 呼吸ケアチーム加算
            cm_KokyuuCareTeam_Kasan(rec, logic, HO_FLAG());

            // This is the last helper in the chain that runs while cm_Gaihaku returns false.
            cm_KouhatsuShiyouTaisei_Kasan(rec, logic, HO_FLAG());

            HOKEN_END_IF();

            // 外泊期間は一般病棟の項目を算定不可
            HOKEN_ELSE();
            // rec's state for logic is set to HO_MUKOU through SBL_JYOUTAI_KETUSTEI.
            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }

	}
}
