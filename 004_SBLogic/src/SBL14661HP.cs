/*
 * Works out one charge for the current record rec under logic 14661 or 14662. A code number is
 * built up from 5800. An offset is added for the care level from GET_YOUKAIGO_KUBUN and, inside
 * the calculation-date range, a second offset for the first related record found. tensu_sum takes
 * its points from KAIGO_GETTEN and is scaled or reduced to match. Related records from further LC
 * searches are charged at their own master points with a negative id_sum. A nonzero tensu_sum is
 * then charged under 530000 plus the built code; otherwise rec is marked HO_MUKOU.
 */
using SBLogic;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None means COM generates no class interface, so COM clients reach this
    /// class through ISBLogicHP; the Guid is its fixed COM class id.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(
        System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.Guid("26074EB3-5DBE-47cf-B754-89A5B9A57066")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    public class SBL14661HP : SBLBaseHP, ISBLogicHP
    {
        //ここから設定事項（禁忌等.iniファイル／仕様書Excelから情報を取り込み）------------------->>>>>-----
        private string[] MyLogic = { "0-14661", "0-14662" };
        //必ずこのロジックグループで算定されるレセプトを記述
        private string[] MyReadPast = { };
        //根拠とするSBの相（過去の異なった診療行為を引用して算定ロジックを構成する場合）
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;
        //----------------------------------------------------------<<<<<<-----ここまで設定事項

        public override uint[] GetLogicsHP()
        {
            // CalcHP_Core tells the two logics apart by comparing logic with 14661 and 14662, the
            // numbers listed in MyLogic, so both places change together.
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
            return (base.STARTDATE());
        }
        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }
        public override short SBPhase()
        {
            return MySBPhase;
        }
        /*-------------------------------------------------------
		処理概要：外部から呼び出される個別算定プログラム呼び出し用Interface
		-------------------------------------------------------*/
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);

        }
        /*-------------------------------------------------------
		処理概要：個別算定プログラム処理
		-------------------------------------------------------*/
        protected override void CalcHP_Core()
        {
            int rece_mei_count;
            int rece_kaigo_kensaki_count;
            int rece_kaigo_kensaki_dh_count;
            int rece_kaigo_jyotai_count;
            int rece_kaigo_syudan_count;
            int ReceRec;

            int tensu_sum = 0;
            int kensaki_ruikei_tensu = 0;
            int youkaigo_kubun;

            int taikyoku_kaigo_syudan;
            int taikyoku_kaigo_kensaki;
            int taikyoku_kensaki;
            int taikyoku_kaigo_jyotai;

            double youkaigo_4_5_dh2 = 0;
            double youkaigo_4_5_dh1 = 0;
            double youkaigo_jyotai_dh = 0;

            int iKeikaisochi = 0;
            string sTmp = null;

            int santeitoku = 0;

            // Read once for rec; every care-level branch below compares against this value.
            youkaigo_kubun = GET_YOUKAIGO_KUBUN(rec);

            // kensaki_ruikei_tensu is the code being built, not a point total: 5800, plus 1 to 10
            // for care level and logic, plus 28 to 78 for a reduction, plus 530000 before
            // charging, e.g. logic 14662 at YOUKAIGO_4 with a kaigo_jyotai record gives 5800 + 9 +
            // 58 + 530000 = 535867.
            SET_NUM(ref kensaki_ruikei_tensu, 5800);
            SET_NUM(ref tensu_sum, 0);

            // Branching here is made by HOKEN_IF, HOKEN_ELSE_IF and HOKEN_END_IF calls, not C# if
            // statements; the braces are plain blocks, and each HOKEN_IF in this method is closed
            // by a HOKEN_END_IF.
            HOKEN_IF(logic == 14661);
            {
                HOKEN_IF(youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_1);
                ADD(ref kensaki_ruikei_tensu, 1);
                // Only the last two table entries vary: the third is shared by both logics at the
                // same care level, while logic 14662 has a larger fourth entry, e.g. 853 against
                // 742 at YOUKAIGO_1.
                SET_NUM(ref tensu_sum, KAIGO_GETTEN(new int[] { -1, -1, 802, 742 }));
                HOKEN_ELSE_IF(youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_2);
                ADD(ref kensaki_ruikei_tensu, 2);
                SET_NUM(ref tensu_sum, KAIGO_GETTEN(new int[] { -1, -1, 912, 809 }));
                HOKEN_ELSE_IF(youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_3);
                ADD(ref kensaki_ruikei_tensu, 3);
                SET_NUM(ref tensu_sum, KAIGO_GETTEN(new int[] { -1, -1, 1150, 876 }));
                HOKEN_ELSE_IF(youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_4);
                ADD(ref kensaki_ruikei_tensu, 4);
                SET_NUM(ref tensu_sum, KAIGO_GETTEN(new int[] { -1, -1, 1251, 944 }));
                HOKEN_ELSE_IF(youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_5);
                ADD(ref kensaki_ruikei_tensu, 5);
                SET_NUM(ref tensu_sum, KAIGO_GETTEN(new int[] { -1, -1, 1342, 1011 }));
                // If youkaigo_kubun matches none of YOUKAIGO_1 to YOUKAIGO_5, no offset is added
                // and tensu_sum keeps the 0 set above, which later leads to the HO_MUKOU branch.
                HOKEN_END_IF();
            }
            HOKEN_ELSE_IF(logic == 14662);
            {
                HOKEN_IF(youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_1);
                ADD(ref kensaki_ruikei_tensu, 6);
                SET_NUM(ref tensu_sum, KAIGO_GETTEN(new int[] { -1, -1, 802, 853 }));
                HOKEN_ELSE_IF(youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_2);
                ADD(ref kensaki_ruikei_tensu, 7);
                SET_NUM(ref tensu_sum, KAIGO_GETTEN(new int[] { -1, -1, 912, 920 }));
                HOKEN_ELSE_IF(youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_3);
                ADD(ref kensaki_ruikei_tensu, 8);
                SET_NUM(ref tensu_sum, KAIGO_GETTEN(new int[] { -1, -1, 1150, 987 }));
                HOKEN_ELSE_IF(youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_4);
                ADD(ref kensaki_ruikei_tensu, 9);
                SET_NUM(ref tensu_sum, KAIGO_GETTEN(new int[] { -1, -1, 1251, 1055 }));
                HOKEN_ELSE_IF(youkaigo_kubun == SBLBase.HokenDefined.YOUKAIGO_5);
                ADD(ref kensaki_ruikei_tensu, 10);
                SET_NUM(ref tensu_sum, KAIGO_GETTEN(new int[] { -1, -1, 1342, 1122 }));
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Integer arithmetic runs before storing into double: for 5807, 5807 / 100 * 100 =
            // 5800, 5807 % 100 = 7 and 5807 % 10 = 7.
            SET_NUM(ref youkaigo_jyotai_dh, kensaki_ruikei_tensu / 100 * 100);
            SET_NUM(ref youkaigo_4_5_dh1, kensaki_ruikei_tensu % 100);
            SET_NUM(ref youkaigo_4_5_dh2, kensaki_ruikei_tensu % 10);


            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H15_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));

            // Six LC searches on rec with the same arguments apart from the LC number; the
            // HOKEN_ELSE_IF chain below tests them in this order and applies only the first one
            // found.
            rece_mei_count = SBL_SEARCH_1_BY_LC(rec, 5489, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            rece_kaigo_kensaki_count = SBL_SEARCH_1_BY_LC(rec, 5490, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            rece_kaigo_kensaki_dh_count = SBL_SEARCH_1_BY_LC(rec, 5491, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            rece_kaigo_jyotai_count = SBL_SEARCH_1_BY_LC(rec, 5492, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            rece_kaigo_syudan_count = SBL_SEARCH_1_BY_LC(rec, 5493, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            ReceRec = SBL_SEARCH_1_BY_LC(rec, 5494, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            HOKEN_IF(HOKEN_EXIST(rece_mei_count));

                HOKEN_IF(logic == 14661 || logic == 14662);

                    // Offsets 28, 38, 48, 58, 68 and 78 mark which related record caused the
                    // reduction, so each case yields its own code.
                    ADD(ref kensaki_ruikei_tensu, 28);
                    // tensu_sum is scaled in floating point and passed through R4SHA5NYU to get an
                    // int back, e.g. 1000 × 0.7 = 700.0; the first three cases use 0.7, the fourth
                    // and sixth 0.9, and the fifth subtracts a flat 12 instead.
                    SET_NUM(ref tensu_sum, R4SHA5NYU(tensu_sum * 0.7));

                HOKEN_END_IF();

            HOKEN_ELSE_IF(HOKEN_EXIST(rece_kaigo_kensaki_count));

                HOKEN_IF(logic == 14661 || logic == 14662);

                    ADD(ref kensaki_ruikei_tensu, 38);
                    SET_NUM(ref tensu_sum, R4SHA5NYU(tensu_sum * 0.7));

                HOKEN_END_IF();

            HOKEN_ELSE_IF(HOKEN_EXIST(rece_kaigo_kensaki_dh_count));

                HOKEN_IF(logic == 14661 || logic == 14662);

                    ADD(ref kensaki_ruikei_tensu, 48);
                    SET_NUM(ref tensu_sum, R4SHA5NYU(tensu_sum * 0.7));

                HOKEN_END_IF();

            HOKEN_ELSE_IF(HOKEN_EXIST(rece_kaigo_jyotai_count));

                HOKEN_IF(logic == 14661 || logic == 14662);

                    ADD(ref kensaki_ruikei_tensu, 58);
                    SET_NUM(ref tensu_sum, R4SHA5NYU(tensu_sum * 0.9));

                HOKEN_END_IF();

            HOKEN_ELSE_IF(HOKEN_EXIST(rece_kaigo_syudan_count));

                HOKEN_IF(logic == 14661 || logic == 14662);

                    ADD(ref kensaki_ruikei_tensu, 68);
                    SET_NUM(ref tensu_sum, tensu_sum - 12);

                HOKEN_END_IF();

            HOKEN_ELSE_IF(HOKEN_EXIST(ReceRec));

                HOKEN_IF(logic == 14661 || logic == 14662);

                    ADD(ref kensaki_ruikei_tensu, 78);
                    SET_NUM(ref tensu_sum, R4SHA5NYU(tensu_sum * 0.9));

                HOKEN_END_IF();

            HOKEN_END_IF();

            HOKEN_END_IF();


            //対象の診療がある時
            taikyoku_kaigo_syudan = SBL_SEARCH_1_BY_LC(rec, 5695, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // These searches run outside the calculation-date range check above; ReceRec is
            // reused, so the LC 5494 result is replaced by the LC 14551 result.
            taikyoku_kaigo_kensaki = SBL_SEARCH_1_BY_LC(rec, 5696, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            taikyoku_kensaki = SBL_SEARCH_1_BY_LC(rec, 5697, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            taikyoku_kaigo_jyotai = SBL_SEARCH_1_BY_LC(rec, 4437, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            ReceRec = SBL_SEARCH_1_BY_LC(rec, 14551, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // Only the first of these three found is charged, and the second and third also need
            // GET_KEISAN_DATE() to be below their cutoff constants; the kaigo_jyotai and ReceRec
            // checks below are separate and can be charged as well.
            HOKEN_IF(HOKEN_EXIST(taikyoku_kaigo_syudan));

                // Math.Abs makes the charged points positive whatever the sign of MASTER_TEN, and
                // id_sum then stores the negative: 50 or -50 gives santeitoku 50 and id_sum -50.
                SET_NUM(ref santeitoku, System.Math.Abs(MASTER_TEN(taikyoku_kaigo_syudan)));

                SET_HOKEN_KU_DENCD(taikyoku_kaigo_syudan, 532601);
                SBL_SANTEI(taikyoku_kaigo_syudan, rec, 5695, santeitoku, 1);
                hoken[taikyoku_kaigo_syudan].id_sum = (-(santeitoku));

            HOKEN_ELSE_IF(HOKEN_EXIST(taikyoku_kaigo_kensaki) && GET_KEISAN_DATE() < 20080401);    //計算日付が2008年4月より前

                SET_NUM(ref santeitoku, System.Math.Abs(MASTER_TEN(taikyoku_kaigo_kensaki)));

                SET_HOKEN_KU_DENCD(taikyoku_kaigo_kensaki, 532602);
                SBL_SANTEI(taikyoku_kaigo_kensaki, rec, 5696, santeitoku, 1);
                hoken[taikyoku_kaigo_kensaki].id_sum = (-(santeitoku));

            HOKEN_ELSE_IF(HOKEN_EXIST(taikyoku_kensaki) && GET_KEISAN_DATE() < 20070401);    //計算日付が2007年4月より前

                SET_NUM(ref santeitoku, System.Math.Abs(MASTER_TEN(taikyoku_kensaki)));

                SET_HOKEN_KU_DENCD(taikyoku_kensaki, 532603);
                SBL_SANTEI(taikyoku_kensaki, rec, 5697, santeitoku, 1);
                hoken[taikyoku_kensaki].id_sum = (-(santeitoku));

            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(taikyoku_kaigo_jyotai));

                SET_NUM(ref santeitoku, System.Math.Abs(MASTER_TEN(taikyoku_kaigo_jyotai)));

                SET_HOKEN_KU_DENCD(taikyoku_kaigo_jyotai, 532700);
                SBL_SANTEI(taikyoku_kaigo_jyotai, rec, 4437, santeitoku, 1);
                hoken[taikyoku_kaigo_jyotai].id_sum = (-(santeitoku));

            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(ReceRec));

                SET_NUM(ref santeitoku, System.Math.Abs(MASTER_TEN(ReceRec)));

                SET_HOKEN_KU_DENCD(ReceRec, 532834);
                SBL_SANTEI(ReceRec, rec, 14551, santeitoku, 1);
                hoken[ReceRec].id_sum = (-(santeitoku));

            HOKEN_END_IF();


            ADD(ref tensu_sum, iKeikaisochi);

            HOKEN_IF(tensu_sum != 0);

                // Turns the built code into the final code number, e.g. 5831 + 530000 = 535831,
                // which becomes rec's code before SBL_SANTEI_CK charges tensu_sum under logic.
                ADD(ref kensaki_ruikei_tensu, 530000);
                SET_HOKEN_KU_DENCD(rec, kensaki_ruikei_tensu);
                SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0,
                    1, logic, tensu_sum);

            HOKEN_ELSE();

                // Hoken7Mode is tested with a plain C# if when this line runs, not through the
                // HOKEN_IF chain.
                if (SBLBase.HokenDefined.Hoken7Mode)
                {
                    // The warning needs HOKEN_GAI() to be 0, the result for rec and logic to be 0
                    // and hoken mode 1; when HO_FLAG() is false, MI_SBL_GET_RONRI_KEKKA is not
                    // called and its result counts as 0.
                    HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 &&
                        (HO_FLAG() ? ((SailBoatLib.ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0 &&
                        (byte)GET_NUM_hoken_mode(0) == 1);

                        SET_NUM(ref sTmp, SBLBase.HokenDefined.halgo20_tmpstr4c);
                        OUT_WARNINGMSG(sTmp);

                    HOKEN_END_IF();
                }

                SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);

            HOKEN_END_IF();
        }
        //-----ここまで処理------------------------------------------------------------------------>>>>>-----
    }
}
