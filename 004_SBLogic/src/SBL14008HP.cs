/*
 * Computes a daily inpatient basic fee for the six logic numbers 14008 to 14013, together with the
 * surcharges tied to it. The logic number and record index rec come from the base class, and
 * CalcHP_Core takes point from the master points through the outing deduction, percentage
 * reductions, the HOKEN_HOUBETSU_isRousai scaling and the 180-day step. SANTEI then records point,
 * and the code adds either the standard surcharges or one extra logic when cm_Gaihaku reports an
 * outing. Branching is written as paired HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF
 * calls. gairaku carries a separate outing-day amount beside point.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F7B42971-F173-440a-807D-0B118A515831")]
    [AutomationProxy(false)]
    public class SBL14008HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP turns each entry into a logic number through ParseMyLogic, and the six
        /// numbers are exactly the cases CalcHP_Core switches on.
        /// </summary>
        string[] MyLogic = { "0-14008", "0-14009", "0-14010", "0-14011", "0-14012", "0-14013" };
        /// <summary>
        /// ReadPast returns this array unchanged. It holds two groups of six that pair each logic
        /// number with 981 and then with 4592, the same codes searched for in the calculation.
        /// </summary>
        string[] MyReadPast = {"14008,日,1,0,981,0,0,0,1"
		  ,"14009,日,1,0,981,0,0,0,1"
		  ,"14010,日,1,0,981,0,0,0,1"
		  ,"14011,日,1,0,981,0,0,0,1"
		  ,"14012,日,1,0,981,0,0,0,1"
		  ,"14013,日,1,0,981,0,0,0,1"
		  ,"14008,日,14,0,4592,0,0,0,1"
		  ,"14009,日,14,0,4592,0,0,0,1"
		  ,"14010,日,14,0,4592,0,0,0,1"
		  ,"14011,日,14,0,4592,0,0,0,1"
		  ,"14012,日,14,0,4592,0,0,0,1"
		  ,"14013,日,14,0,4592,0,0,0,1"};

        /// <summary>
        /// SBPhase reports this value, and nothing in this class changes it.
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14008HP() { }
        public override UInt32[] GetLogicsHP()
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
        /// 入院情報欄診療報酬算定
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // Only passes the arguments to the base class. All fee rules of this class are in
            // CalcHP_Core.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            int ikansanteisu_1;
            int nyuinkihonryou = 0;
            int rec2;
            int nyuyoujiryouyouseikatsutyousei;
            int point = 0;
            int result_ok;
            string nyuin_str_add = "";
            int gairaku = 0;
            int gairaku_nissuu;

            // Default kind of infant surcharge used near the end. Only logic 14013 swaps it, along
            // with choosing the other basic-fee constant.
            nyuyoujiryouyouseikatsutyousei = HokenDefined.BYOINNYUIN_KASAN;
            // A logic value outside 14008 to 14013 leaves nyuinkihonryou at 0.
            switch (logic)
            {
                case 14008:
                    nyuinkihonryou = (int)HokenDefined.NYUINKIHONRYO_1;
                    break;
                case 14009:
                    nyuinkihonryou = (int)HokenDefined.NYUINKIHONRYO_2;
                    break;
                case 14010:
                    nyuinkihonryou = (int)HokenDefined.NYUINKIHONRYO_3;
                    break;
                case 14011:
                    nyuinkihonryou = (int)HokenDefined.NYUINKIHONRYO_4;
                    break;
                case 14012:
                    nyuinkihonryou = (int)HokenDefined.NYUINKIHONRYO_5;
                    break;
                case 14013:
                    nyuinkihonryou = (int)HokenDefined.NYUINKIHONRYO_SONOTA;
                    nyuyoujiryouyouseikatsutyousei = HokenDefined.BYOINTOKUBETSU_NYUIN_KASAN;
                    break;
            }
            //療養病棟療養環境加算
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5424, 4, 0, 0, 0, 0, 0, 0, 0, 0 , 0)));
            {
                HOKEN_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1SHOHOU, 7123)));
                {
                    KASAN_CK_STR(HokenDefined.R_1DAY, 1, 113, 1364, "入院加算 療養病棟療養環境加算1", GETTEN_CODE(113, 1364, 0, 132.0));
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1SHOHOU, 7124)));
                {
                    KASAN_CK_STR(HokenDefined.R_1DAY, 1, 113, 1365, "入院加算 療養病棟療養環境加算2", GETTEN_CODE(113, 1365, 0, 115.0));
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1SHOHOU, 7125)));
                {
                    KASAN_CK_STR(HokenDefined.R_1DAY, 1, 113, 1366, "入院加算 療養病棟療養環境加算3", GETTEN_CODE(113, 1366, 0, 90.0));
                }
                HOKEN_ELSE_IF(HOKEN_EXIST(CHECK_LC(HokenDefined.R_1SHOHOU, 7127)));
                {
                    KASAN_CK_STR(HokenDefined.R_1DAY, 1, 113, 1425, "入院加算 療養病棟療養環境加算4", GETTEN_CODE(113, 1425, 0, 30.0));
                }
                HOKEN_END_IF();
                HOKEN_END_IF();
            }

            // point is the running fee from here on, and each later step adjusts it.
            SET_NUM(ref point, MASTER_TEN(rec));

            // rec2 and result_ok are looked up once and reused by the branch chain below.
            rec2 = SBL_SEARCH_1_BY_LC(rec, 981, 4, 0, 0, 0, 0, 0, 0, 0, 0 , 0);
            result_ok = SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 1308, 1309, 4656 }, 5, 0, 0, 0, 0, 0, 0, 0, 0 , 0);

            // Tried in order. From H2604 a 981 record recomputes point with GETTEN_LOC from point
            // minus 14. From H1810 it only subtracts 14, so 900 becomes 886. Otherwise an outing
            // on a basic-fee record lowers only gairaku, and point stays whole.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(rec2));
            SET_NUM(ref point, GETTEN_LOC(rec, 1, point - 14));
            SET_HOKEN_SEQ2(rec, 1);
            SETDENCD_LOC(rec, 1);
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1810_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(rec2));
            SUB(ref point, 14);
            SET_HOKEN_SEQ2(rec, 1);
            SETDENCD_LOC(rec, 1);

            HOKEN_ELSE_IF(HOKEN_EXIST(result_ok) && CheckGaihakuSeikatu(rec)); //外泊
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(rec2));
            SET_NUM(ref gairaku, GETTEN_LOC(rec, 1, point - 14));
            HOKEN_ELSE();
            SET_NUM(ref gairaku, point - 14);  //総合点数から14点引く
            HOKEN_END_IF();
            SET_HOKEN_SEQ2(rec, 1);
            SETDENCD_LOC(rec, 1);
            HOKEN_END_IF();

            // Zero means no outing amount was set, so gairaku takes the full point. A master value
            // of 14 in the outing branch also yields 0 and is reset here to 14.
            HOKEN_IF(gairaku == 0);
            SET_NUM(ref gairaku, point);
            HOKEN_END_IF();

            // Floor for the 70 percent reduction below: 586, or 572 when the record's insurance
            // sequence is 1.
            int hsubuffer = 586;
            if (GET_HOKEN_SEQ(rec) == 1)
            {
                hsubuffer = 572;
            }
            // The two reductions are separate IFs, so a record with 6398, 6399 and 16723 gets both
            // in turn. With point 800 the 0.7 product is 560, which is below 586, so the floor is
            // kept. With point 1000 the product is 700.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6398, 6, 0, 0, 0, 0, 0, 0, 0, 0 , 0)) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16723, 6, 0, 0, 0, 0, 0, 0, 0, 0 , 0)));
            SET_NUM(ref point, System.Math.Max(R4SHA5NYU(point * 0.7), hsubuffer));
            HOKEN_END_IF();
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 6399, 6, 0, 0, 0, 0, 0, 0, 0, 0 , 0)) && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16723, 6, 0, 0, 0, 0, 0, 0, 0, 0 , 0)));
            SET_NUM(ref point, R4SHA5NYU(point * 0.95));
            HOKEN_END_IF();

            H26_YAKIN_CHOUKA_GENZAN(rec, HO_FLAG(), GET_HOKEN_SEQ(rec) == 1, ref point);

            SBL_NYUIN_GENGAKU(rec, ref point, HokenDefined.TRUE);

            // After the reductions, gairaku is brought in line with point when the global outing
            // setting is 1, so outing days use the reduced fee.
            HOKEN_IF(HokenDefined.GS.SBL_NYUIN_GAIHAKU == 1 && point != gairaku);
            SET_NUM(ref gairaku, point);
            HOKEN_END_IF();

            cm_H14NyuinGensan(rec, ref point);
            int HospDays;
            int tentouDays;
            // Only gairaku_nissuu is used later, in the 14-day tests of the rousai and 18025
            // steps.
            COUNT_NYUIN_KIKAN_NISUU(out HospDays, out tentouDays, out gairaku_nissuu);
            cm_H14TokuteiNyuinRyouTouGensan(rec, HO_FLAG(), ref point, gairaku);

            // With an 18290 record, the current point is stored in id_12 when HO_FLAG is set, and
            // point is not scaled. Otherwise point is scaled by 1.3 up to day 14 and by 1.01 from
            // day 15, and the matching code is added. For example, 1000 gives 1300 or 1010 before
            // R4SHA5NYU.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18290, 8, 0, 0, 0, 0, 0, 0, 0, 0 , 0)));
            if (HO_FLAG())
            {
                hoken[rec].id_12 = point;
            }
            HOKEN_ELSE();
            HOKEN_IF(gairaku_nissuu <= 14); //14日以下
            SET_NUM(ref point, R4SHA5NYU(point * 1.3));
            KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN13, logic);
            HOKEN_ELSE();                 //15日以上
            SET_NUM(ref point, R4SHA5NYU(point * 1.01));
            KasanRousaiCode(ref rec, HokenDefined.CM_KASAN, HokenDefined.NCODE_KASAN_ROUSAI_NYUIN101, logic);
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Applies only to dates up to H2404_START_DATE with HO_FLAG set. An existing 18025
            // record is charged at its master points within 14 days or when IsTentouIn14Days
            // holds. Otherwise it is marked HO_MUKOU.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2404_START_DATE));
            if (HO_FLAG())
            {
                ikansanteisu_1 = SBL_SEARCH_1_BY_LC(rec, 18025, 6, 0, 0, 0, 0, 0, 0, 0, 0 , 0);
                HOKEN_IF(HOKEN_EXIST(ikansanteisu_1));
                HOKEN_IF(gairaku_nissuu <= 14 || IsTentouIn14Days(rec));
                SBL_SANTEI(ikansanteisu_1, rec, 18025, MASTER_TEN(ikansanteisu_1), 1); //14日以内
                SETDENCD_LOC(ikansanteisu_1, 1);
                HOKEN_ELSE(); //削除
                SBL_JYOUTAI_KETUSTEI(ikansanteisu_1, 18025, HokenDefined.HO_MUKOU);
                HOKEN_END_IF();
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // rec is overwritten here; point goes in as built up above, and SANTEI records it with
            // the 180-day reduction applied.
            cm_H14_Over180DaysNyuinGengaku(out rec, logic, HO_FLAG(), ref point, gairaku);
            SANTEI(point);

            // Searches from the rec returned by the 180-day step. Between H2404 and H2604, a 6327
            // record raises the third sequence to seq plus 21.
            ikansanteisu_1 = SBL_SEARCH_1_BY_LC(rec, 6327, 5, 0, 0, 0, 0, 0, 0, 0, 0 , 0);
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2604_START_DATE));
            HOKEN_IF(HOKEN_EXIST(ikansanteisu_1));
            SET_HOKEN_SEQ3(rec, hoken[rec].seq + 21);
            HOKEN_END_IF();
            HOKEN_END_IF();

            cm_AppendNyuinKikanStrToKoumokuMei(rec, nyuin_str_add);

            HOKEN_IF(!cm_Gaihaku(rec, logic, HO_FLAG(), gairaku, HokenDefined.TRUE)); // 外泊が発生していない場合のみ以下の処理を実行
            cm_ChiikiIryouSienByouin_Kasan(rec, logic, HO_FLAG()); // 地域医療支援病院加算
            cm_RinShouKenshuu_Kasan(rec, logic, HO_FLAG());                         // 臨床研修病院加算
            cm_ZaitakuKanjyaOukyu_Kasan(rec, logic, HO_FLAG());             // 在宅患者緊急入院診療加算
            cm_ShinRyouroku_Kasan(rec, logic, HO_FLAG());                           // 診療録管理体制加算
            HOKEN_IF(!ROUJIN_HOKEN_REC(rec) && !SEIHO_AGE70OVER_REC(rec));    // 老人保険・生保７０以上は以下算定不可
            cm_NyuYouji_Youji_Kasan(rec, logic, HO_FLAG(), nyuyoujiryouyouseikatsutyousei); // 乳幼児加算・幼児加算
            cm_ShinseiJi_NyuuJi_Kasan(rec, logic, HO_FLAG(), nyuinkihonryou);   // 新生児・幼児・乳児加算
            HOKEN_END_IF();
            cm_Chiiki_Kasan(rec, logic, HO_FLAG());                                     // 地域加算
            cm_Ritou_Kasan(rec, logic, HO_FLAG());                                      // 離島加算
            cm_HIVKansenSha_Kasan(rec, logic, HO_FLAG());                       // HIV感染者療養環境特別加算			
            cm_RyouyouByoutou_Kasan(rec, logic, HO_FLAG());                     // 療養病床療養環境加算
            cm_JyuuShouHifuKaiyou_Kasan(rec, logic, HO_FLAG());                 // 重症皮膚潰瘍管理加算
            cm_RyouyouNyuin_Kasan(rec, logic, HO_FLAG());
            cm_EiyouKanriJisshi_kasan(rec, logic, HO_FLAG());               // 栄養管理実施加算
            cm_IryouAnzzenTaisakuJisshi_kasan(rec, logic, HO_FLAG());   // 医療安全対策加算
            cm_JyokusouKanjaKanri_kasan(rec, logic, HO_FLAG());             // 褥瘡患者管理加算
            cm_TaiinShienKeikakuSakusei_Kasan(rec, logic, HO_FLAG());   // 退院支援計画書作成加算
            cm_Taiin_Kasan_i(rec, logic, HO_FLAG());

            // This surcharge applies only to calculation dates up to H2204_START_DATE.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0L, (long)HokenDefined.H2204_START_DATE));
            cm_KoukiGairaiKinkyuNyuinShinryo_Kasan(rec, logic, HO_FLAG());
            HOKEN_END_IF();

            // Outing branch: none of the surcharges above are added. Instead, with a 4712 or 14868
            // record found and HO_FLAG set, logic 19095 is attached to the record.
            HOKEN_ELSE();
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC_ARRAY(rec, new UInt32[] { 4712, 14868, 0 }, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0 , 0)));
            {
                if (HO_FLAG())
                {
                    ADD_LOGIC_TO_HOKEN_STRUCT(rec, 19095);
                }
            }
            HOKEN_END_IF();
            HOKEN_END_IF();
        }

        // 対象入院基本料の算定に入っているか確認する（外泊日以外）
        private bool CheckGaihakuSeikatu(int rec)
        {
            int KihonLoop;
            int KingakuLoop;
           
            // If no basic-fee record is found, the 981 search below starts from rec itself.
            KingakuLoop = rec;

            //入院をさかのぼって、最初の外泊以外の
            //入院基本料を探す
            for (KihonLoop = (int)SBL_SEARCH_1_BY_LC_ARRAY(rec, new uint[] { 1308, 1309, 4656 }, 4, -1, 0, 0, 144, 0, 0, 0, 0, 0);
                 HOKEN_EXIST(KihonLoop);
                 KihonLoop = (int)SBL_SEARCH_1_BY_LC_ARRAY(KihonLoop, new uint[] { 1308, 1309, 4656 }, 4, -1, 0, 0, 144, 0, 0, 0, 0, 0))
            {

                // Each search starts from the previous hit. The loop therefore walks the chain of
                // 1308, 1309 and 4656 records and ends on the last one reached.
                KingakuLoop = KihonLoop;
            }
            // Returns true only when a 981 record is found from that last record, using the same
            // search options as the loop.
            int result_find_res = SBL_SEARCH_1_BY_LC(KingakuLoop, 981, 4, -1, 0, 0, 144, 0, 0, 0, 0 , 0);
            return HOKEN_EXIST(result_find_res);
        }

        private bool IsTentouIn14Days(int rec)
        {
            int tmpByouinNo = (int)hoken[rec].byouin_no;
            // Without a 7011 record on rec there is nothing to match, so false is returned before
            // the array search.
            if(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                return false;
            }
            Array rec_array = new int[30];
            // The returned count bounds the loop below. rec_array has 30 slots for the records
            // found for the current logic or 4592.
            var nyuinkihonryou_ = SBL_SEARCH_BY_LC_ARRAY(rec, new uint[] { logic, 4592, 0 }, 4, -14, 0, 0, 144, 0, 0, 0, 0, 0, ref rec_array);
            for (int j = 0; j < nyuinkihonryou_; j++)
            {
                int before_rec = (int)rec_array.GetValue(j);
                // The first collected record that has a 7010 entry makes the result true. If none
                // has one, the method returns false.
                if(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(before_rec, 7010, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
