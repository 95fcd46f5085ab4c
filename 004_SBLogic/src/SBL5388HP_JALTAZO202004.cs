/*
 * Charges item 5388 on SBLBaseHP_JALTAZO202004 with an age-based emergency addition. Charging is
 * cancelled once outside-stay days pass a limit that starts at 7. From a fixed calculation date, a
 * logic 19155 record both allows the charge without the 18057 record and sets the limit to 90
 * minus its clamped count. A sick-kind 8211 match with id_3_5 of 1343 or 1635 then sets the limit
 * to 14. Pricing scales the master points by 0.9, 0.8 or 1 by payer status, and a cleared annai
 * reference skips the charge and the addition.
 */
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL5388HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        string[] MyLogic = {
            "0-5388"
        };

        string[] MyReadPast = {
        };

        Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        // 漢字検索定数
        readonly int CM_NYUYOU_KYUKYU = 169; // 乳幼児救急医療
        readonly int CM_SHOUNI_KYUKYU = 264; // 小児救急医療

        public SBL5388HP_JALTAZO202004()
            :
            base()
        { }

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
            // 変数定義
            int annai; // 案内体への参照
            int santei_ten = 0; // 算定料金保持変数
            int nyuyou_ten = 0; // 乳幼児救急医療加算料金
            int nyuin_kikan_nissuu; // 外泊分を含んだ入院期間
            int nyuin_nissuu; // (参考)実際の入院日数
            int gaihaku_nissuu; // (参考)外泊日数
            //
            int IKKAGETU_SANTEI_CHK; // 一箇月算定チェック
            // This is the default limit of outside-stay days; the 19155 branch or the 14-day rule
            // below can replace it.
            IKKAGETU_SANTEI_CHK = 7;

            int IsNyuyouKyukyu = 0;
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20220122, KEISAN_END_DATE))
            {
                int FuruId198091 = SBL_SEARCH_1_BY_LC(rec, 19155, 6, 0, 0, 0, 0, R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                if (HOKEN_EXIST(FuruId198091))
                {
                    // id_14 is clamped to 0 through 90 before it is subtracted from 90. For
                    // example, 30 gives a limit of 60, -5 becomes 0 and gives 90, and 120 becomes
                    // 90 and gives 0.
                    int IsNyuyouCnt = (int)hoken[FuruId198091].id_14;
                    if (IsNyuyouCnt < 0)
                    {
                        IsNyuyouCnt = 0;
                    }
                    if (IsNyuyouCnt > 90)
                    {
                        IsNyuyouCnt = 90;
                    }
                    // This SET_NUM sits inside a C# if, so it runs only when the 19155 record was
                    // found in the date window.
                    SET_NUM(ref IKKAGETU_SANTEI_CHK, 90 - IsNyuyouCnt);
                    IsNyuyouKyukyu = 1;
                }
            }

            // The method returns early only when the 19155 branch did not run and no 18057 record
            // exists.
            if ((IsNyuyouKyukyu == 0) && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 18057, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                return;
            }

            // 案内本体参照
            annai = LOCATE_LC(R_1SHOHOU, 5388);

            // 自己負担率特定
            HOKEN_IF(HOKEN_EXIST(CHECK_LC(R_1SHOHOU, 6006))); // 患者負担割合=8割
            HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)));
            // With master points of 1000, this arm charges 900 and the next arm charges 800; only
            // the 0.8 and unscaled arms set nyuyou_ten.
            SET_NUM(ref santei_ten, MASTER_TEN(annai) * 0.9);
            HOKEN_ELSE();
            SET_NUM(ref santei_ten, MASTER_TEN(annai) * 0.8);
            SET_NUM(ref nyuyou_ten, GETTEN_CODE(CM_KASAN, CM_NYUYOU_KYUKYU, 0, TEN_NYUYOU_KYUKYU()) * 0.8);
            HOKEN_END_IF();
            HOKEN_ELSE();
            SET_NUM(ref santei_ten, MASTER_TEN(annai));
            SET_NUM(ref nyuyou_ten, GETTEN_CODE(CM_KASAN, CM_NYUYOU_KYUKYU, 0, TEN_NYUYOU_KYUKYU()));
            HOKEN_END_IF();

            // When this test passes, 14 replaces whatever limit was set earlier, including a
            // 19155-based value.
            HOKEN_IF(COUNT_SICK_KIND(0, 8211, 0, (int)hoken[rec].comeh_no) > 0 && (hoken[rec].id_3_5 == 1343 || hoken[rec].id_3_5 == 1635));
            SET_NUM(ref IKKAGETU_SANTEI_CHK, 14);
            HOKEN_END_IF();

            // 入院外泊期間・入院日数・外泊日数カウント
            COUNT_NYUIN_KIKAN_NISUU(out nyuin_kikan_nissuu, out nyuin_nissuu, out gaihaku_nissuu);
            // The comparison is strict: with a limit of 14, 15 outside-stay days cancels the
            // charge and 14 keeps it.
            HOKEN_IF(gaihaku_nissuu > IKKAGETU_SANTEI_CHK);
            SET_NUM(ref annai, NOT_EXIST);
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(annai));
            SANTEI_LOC(5388, annai, santei_ten, 1);
            // Under 6 gets the infant addition from nyuyou_ten, and 6 through 14 gets the child
            // addition at table points. No addition is made from 15 upward.
            HOKEN_IF(NENREI(rec) < 6);
            KASAN(CM_KASAN, CM_NYUYOU_KYUKYU, nyuyou_ten);
            HOKEN_ELSE_IF(NENREI(rec) >= 6 && NENREI(rec) < 15);
            KASAN(CM_KASAN, CM_SHOUNI_KYUKYU, GETTEN_CODE(CM_KASAN, CM_SHOUNI_KYUKYU, 0, 0));
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
