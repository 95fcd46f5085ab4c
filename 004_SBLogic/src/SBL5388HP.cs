/*
 * Charges item 5388 on the first prescription record, with an age-based emergency addition, after
 * checking that a logic 18057 record exists. The price is the located item's master points, scaled
 * by 0.9 or 0.8 when record 6006 is present (depending on elderly or 70-plus welfare status) and
 * left unscaled otherwise. The located reference is then cleared when outside-stay days exceed 7
 * from H1804_START_DATE, or, before that date, when admission has not started. A cleared reference
 * skips both the charge and the addition.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [Guid("07816407-EF28-4ccf-B8EB-E637262E4BB2"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL5388HP : SBLBaseHP, ISBLogicHP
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

        public SBL5388HP()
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

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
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

            // 案内無効化1
            if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 18057, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
            {
                return;
            }
            // 案内本体参照
            annai = LOCATE_LC(R_1SHOHOU, 5388);

            // 自己負担率特定
            HOKEN_IF(HOKEN_EXIST(CHECK_LC(R_1SHOHOU, 6006))); // 患者負担割合=8割
            HOKEN_IF((ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)));
            // With master points of 1000, this arm gives 900 and the next arm gives 800. This arm
            // sets no infant addition amount.
            SET_NUM(ref santei_ten, MASTER_TEN(annai) * 0.9);
            HOKEN_ELSE();
            SET_NUM(ref santei_ten, MASTER_TEN(annai) * 0.8);
            SET_NUM(ref nyuyou_ten, GETTEN_CODE(CM_KASAN, CM_NYUYOU_KYUKYU, 0, TEN_NYUYOU_KYUKYU()) * 0.8);
            HOKEN_END_IF();
            HOKEN_ELSE();
            SET_NUM(ref santei_ten, MASTER_TEN(annai));
            SET_NUM(ref nyuyou_ten, GETTEN_CODE(CM_KASAN, CM_NYUYOU_KYUKYU, 0, TEN_NYUYOU_KYUKYU()));
            HOKEN_END_IF();

            // 入院外泊期間・入院日数・外泊日数カウント
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), H1804_START_DATE, KEISAN_END_DATE));
            COUNT_NYUIN_KIKAN_NISUU(out nyuin_kikan_nissuu, out nyuin_nissuu, out gaihaku_nissuu);
            HOKEN_IF(gaihaku_nissuu > 7);
            SET_NUM(ref annai, NOT_EXIST);
            HOKEN_END_IF();
            HOKEN_ELSE();
            HOKEN_IF(!IS_NYUIN_KAISHI(rec));
            SET_NUM(ref annai, NOT_EXIST);
            HOKEN_END_IF();
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(annai));
            SANTEI_LOC(5388, annai, santei_ten, 1);
            // Under 6 gets the infant addition using nyuyou_ten, 6 through 14 gets the child
            // addition at its own table points, and 15 or older gets no addition.
            HOKEN_IF(NENREI(rec) < 6);
            KASAN(CM_KASAN, CM_NYUYOU_KYUKYU, nyuyou_ten);
            HOKEN_ELSE_IF(NENREI(rec) >= 6 && NENREI(rec) < 15);
            KASAN(CM_KASAN, CM_SHOUNI_KYUKYU, GETTEN_CODE(CM_KASAN, CM_SHOUNI_KYUKYU, 0, 0));
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }
}
