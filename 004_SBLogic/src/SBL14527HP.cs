/*
 * Computes one charge line for logic 0-14527. The care-level class sets a base amount and a level
 * code, then five facility checks taken in priority order scale the amount and replace the code. A
 * separate Shien2 check can insert a companion entry when the 5688 search finds none, and it
 * applies a further 3% cut. A nonzero amount is recorded with its code; otherwise a warning may be
 * raised and the record is marked invalid. Conditions run through HOKEN_IF-style calls nested only
 * by call order, while HO_FLAG and Hoken7Mode gate the direct calls through real C# if statements.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4EAD1341-2FC2-4f6e-B3D5-A4A56EE7585B")]
    [AutomationProxy(false)]
    public class SBL14527HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Logic identifier text; GetLogicsHP converts it through ParseMyLogic, and ReadPast
        /// returns the empty array.
        /// </summary>
        private string[] MyLogic = { "0-14527" };
        private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14527HP() { }

        public override UInt32[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override String[] ReadPast()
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
            return this.MySBPhase;
        }

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int iCheck_Chiiki = 0;
            int iCheck_Kaigou = 0;
            int iCheck_Shokuin = 0;
            int iCheck_Toshoku = 0;
            int iCheck_Shokuin_Mihaichi = -1;
            int iJyouken = 0;

            int iHantei = 0;
            int iYobikanrangoukubun = 0;
            int iGetP_Kamei = 0;
            int iCheck_Shien2 = 0;
            
            double LevelScore_Kubun = 0;
            double Level_Kubun = 0;
            double Jyotai = 0;
            int iTen = 1;

            string strMessage = null;

            iGetP_Kamei = GET_YOUKAIGO_KUBUN(this.rec);

            // Base level code, to which each care class adds its own part; for example, YOUKAIGO_2
            // gives 4300 + 24 = 4324. A class matching none of the six cases keeps 4300 and an
            // amount of 0.
            iHantei = 4300;     //Ⅱ処遇レベル

            iJyouken = 0;

            // Each class pairs a code increment with what KAIGO_GETTEN returns for a table whose
            // first three entries are 0.
            HOKEN_IF(iGetP_Kamei == HokenDefined.YOUKAIGO_SHIEN);
            ADD(ref iHantei, 4);    //Ⅱ要支援Ⅱスコア基本分
            SET_NUM(ref iJyouken, KAIGO_GETTEN(new int[4] { 0, 0, 0, 857 }));

            HOKEN_ELSE_IF(iGetP_Kamei == HokenDefined.YOUKAIGO_1);
            ADD(ref iHantei, 14);    //Ⅱ要支援Ⅱスコア基本分
            SET_NUM(ref iJyouken, KAIGO_GETTEN(new int[4] { 0, 0, 0, 1111 }));

            HOKEN_ELSE_IF(iGetP_Kamei == HokenDefined.YOUKAIGO_2);
            ADD(ref iHantei, 24);    //Ⅱ要支援Ⅱスコア基本分
            SET_NUM(ref iJyouken, KAIGO_GETTEN(new int[4] { 0, 0, 0, 1182 }));

            HOKEN_ELSE_IF(iGetP_Kamei == HokenDefined.YOUKAIGO_3);
            ADD(ref iHantei, 34);    //Ⅱ要介護Ⅰスコア基本分
            SET_NUM(ref iJyouken, KAIGO_GETTEN(new int[4] { 0, 0, 0, 1252 }));

            HOKEN_ELSE_IF(iGetP_Kamei == HokenDefined.YOUKAIGO_4);
            ADD(ref iHantei, 44);    //Ⅱ要介護Ⅱスコア基本分
            SET_NUM(ref iJyouken, KAIGO_GETTEN(new int[4] { 0, 0, 0, 1323 }));

            HOKEN_ELSE_IF(iGetP_Kamei == HokenDefined.YOUKAIGO_5);
            ADD(ref iHantei, 54);    //Ⅱ要介護Ⅲスコア基本分
            SET_NUM(ref iJyouken, KAIGO_GETTEN(new int[4] { 0, 0, 0, 1393 }));

            HOKEN_END_IF();

            // Splits the code; for 4324 this gives 4300, 24 and 4. Level_Kubun offsets the
            // replacement codes set below.
            SET_NUM(ref LevelScore_Kubun, (iHantei / 100) * 100);
            SET_NUM(ref Level_Kubun, iHantei % 100);
            SET_NUM(ref Jyotai, iHantei % 10);

            //Ⅱ要介護認知症加算Ⅰ
            iCheck_Chiiki = SBL_SEARCH_1_BY_LC(this.rec, 5481, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);            //5481：【0014527】└（１）地域密着型特養あり
            iCheck_Kaigou = SBL_SEARCH_1_BY_LC(this.rec, 5482, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);            //5482：【0014527】└（２）介護老人福祉常勤１０以上あり（認知症加算Ⅰ）
            iCheck_Shokuin = SBL_SEARCH_1_BY_LC(this.rec, 5483, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);           //5483：【0014527】└（３）介護老人福祉常勤１０未満あり（認知症加算Ⅰ）
            iCheck_Toshoku = SBL_SEARCH_1_BY_LC(this.rec, 5484, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);           //5484：【0014527】└（４）介護職員等特定処遇改善加算(Ⅰ)のうち最高値を取得（認知症加算Ⅰ）
            iCheck_Shokuin_Mihaichi = SBL_SEARCH_1_BY_LC(this.rec, 5485, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);  //5485：【0014527】└（５）介護職員等未配置（健常）

            //要支援認知症加算
            iCheck_Shien2 = SBL_SEARCH_1_BY_LC(this.rec, 6206, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);            //6206【0016033】
            // Searched with 6 instead of 5 as the second argument. A hit here skips the insert in
            // every branch below; otherwise the branches store rec + 1 into this value before
            // inserting.
            var iDelOld_Flg = SBL_SEARCH_1_BY_LC(this.rec, 5688, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);            //5688【0016049】

            // The five facility checks form one priority chain in which the first hit wins, in the
            // order Chiiki, Kaigou, Shokuin, Toshoku, Shokuin_Mihaichi. The Shien2 branch at the
            // end applies only when none of them hits.
            HOKEN_IF(HOKEN_EXIST(iCheck_Chiiki) || HOKEN_EXIST(iCheck_Kaigou) || HOKEN_EXIST(iCheck_Shokuin)
                    || HOKEN_EXIST(iCheck_Toshoku) || HOKEN_EXIST(iCheck_Shokuin_Mihaichi));

            HOKEN_IF(HOKEN_EXIST(iCheck_Chiiki));
            // Each facility branch first scales the amount (by 0.7, 0.7, 0.9, minus 12 and 0.9 in
            // chain order), then picks a code from its own base plus the level offset.
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.7));                              //Ⅱ維持円数
            SET_NUM(ref iHantei, 0x1BA0 + (Level_Kubun / 10 * 10));                        //Ⅱ処遇（Ⅱ状態）の算定根拠
            // On a Shien2 hit, the branch applies a 3% cut on top of the already scaled amount,
            // for example 1000 × 0.7 = 700, then 700 × 0.97 = 679. It also switches to a second
            // code base and sets iTen to 6.
            HOKEN_IF(HOKEN_EXIST(iCheck_Shien2));
            HOKEN_IF(HOKEN_NOT_EXIST(iDelOld_Flg));
            // The companion entry is inserted only when the 5688 search found nothing, keyed by
            // rec + 1 passed by ref. With HO_FLAG false, only the value is set.
            SET_NUM(ref iDelOld_Flg, this.rec + 1);
            if (HO_FLAG())
            {
                // rec is passed by ref, so the later 1375 check, SET_HOKEN_KU_DENCD and
                // SBL_SANTEI_CK read this.rec as the insert leaves it.
                HokenDefined.SBLF.MI_SBL_INSERT(this.PHALGO_STRUCT(), ref this.rec, this.logic, ref iDelOld_Flg, SHOCHI_ID3(this.rec), SHOCHI_NCODE(this.rec), (Int32)HokenDefined.ID3_KAIGO, HokenDefined.NCODE_SHOKUIN_MIHAICHI, 0);
            }
            HOKEN_END_IF();
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.97));                              //増算後の計算方法
            SET_NUM(ref iHantei, 0x1E91 + (Level_Kubun / 10));
            SET_NUM(ref iTen, 6);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(iCheck_Kaigou));
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.7));
            SET_NUM(ref iHantei, 0x1C04 + (Level_Kubun / 10 * 10));              
            HOKEN_IF(HOKEN_EXIST(iCheck_Shien2));
            HOKEN_IF(HOKEN_NOT_EXIST(iDelOld_Flg));
            SET_NUM(ref iDelOld_Flg, this.rec + 1);
            if (HO_FLAG())
            {
                HokenDefined.SBLF.MI_SBL_INSERT(this.PHALGO_STRUCT(), ref this.rec, this.logic, ref iDelOld_Flg, SHOCHI_ID3(this.rec), SHOCHI_NCODE(this.rec), (Int32)HokenDefined.ID3_KAIGO, HokenDefined.NCODE_SHOKUIN_MIHAICHI, 0);
            }
            HOKEN_END_IF();
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.97));                              
            SET_NUM(ref iHantei, 0x1EA9 + (Level_Kubun / 10));                             
            SET_NUM(ref iTen, 6);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(iCheck_Shokuin));
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.9));
            SET_NUM(ref iHantei, 0x1C68 + (Level_Kubun / 10 * 10));              
            HOKEN_IF(HOKEN_EXIST(iCheck_Shien2));
            HOKEN_IF(HOKEN_NOT_EXIST(iDelOld_Flg));
            SET_NUM(ref iDelOld_Flg, this.rec + 1);
            if (HO_FLAG())
            {
                HokenDefined.SBLF.MI_SBL_INSERT(this.PHALGO_STRUCT(), ref this.rec, this.logic, ref iDelOld_Flg, SHOCHI_ID3(this.rec), SHOCHI_NCODE(this.rec), (Int32)HokenDefined.ID3_KAIGO, HokenDefined.NCODE_SHOKUIN_MIHAICHI, 0);
            }
            HOKEN_END_IF();
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.97));                              
            SET_NUM(ref iHantei, 0x1EC1 + (Level_Kubun / 10));                             
            SET_NUM(ref iTen, 6);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(iCheck_Toshoku));
            // Unlike the other branches, this one lowers the amount by a flat 12 before any 3%
            // cut.
            SET_NUM(ref iJyouken, iJyouken - 12);
            SET_NUM(ref iHantei, 0x1CCC + (Level_Kubun / 10 * 10));              
            HOKEN_IF(HOKEN_EXIST(iCheck_Shien2));
            HOKEN_IF(HOKEN_NOT_EXIST(iDelOld_Flg));
            SET_NUM(ref iDelOld_Flg, this.rec + 1);
            if (HO_FLAG())
            {
                HokenDefined.SBLF.MI_SBL_INSERT(this.PHALGO_STRUCT(), ref this.rec, this.logic, ref iDelOld_Flg, SHOCHI_ID3(this.rec), SHOCHI_NCODE(this.rec), (Int32)HokenDefined.ID3_KAIGO, HokenDefined.NCODE_SHOKUIN_MIHAICHI, 0);
            }
            HOKEN_END_IF();
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.97));                              
            SET_NUM(ref iHantei, 0x1ED9 + (Level_Kubun / 10));                             
            SET_NUM(ref iTen, 6);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(iCheck_Shokuin_Mihaichi));
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.9));
            SET_NUM(ref iHantei, 0x1D30 + (Level_Kubun / 10 * 10));              
            HOKEN_IF(HOKEN_EXIST(iCheck_Shien2));
            HOKEN_IF(HOKEN_NOT_EXIST(iDelOld_Flg));
            SET_NUM(ref iDelOld_Flg, this.rec + 1);
            if (HO_FLAG())
            {
                HokenDefined.SBLF.MI_SBL_INSERT(this.PHALGO_STRUCT(), ref this.rec, this.logic, ref iDelOld_Flg, SHOCHI_ID3(this.rec), SHOCHI_NCODE(this.rec), (Int32)HokenDefined.ID3_KAIGO, HokenDefined.NCODE_SHOKUIN_MIHAICHI, 0);
            }
            HOKEN_END_IF();
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.97));                              
            SET_NUM(ref iHantei, 0x1EF1 + (Level_Kubun / 10));                             
            SET_NUM(ref iTen, 6);
            HOKEN_END_IF();
            
            HOKEN_END_IF();
            //要支援認知症加算
            HOKEN_ELSE_IF(HOKEN_EXIST(iCheck_Shien2));
            // Reached only when no facility check hit. It applies the same insert and 3% cut but
            // keeps the level code, adding 3 (so 4324 becomes 4327), and leaves iTen at 1.
            HOKEN_IF(HOKEN_NOT_EXIST(iDelOld_Flg));
            SET_NUM(ref iDelOld_Flg, this.rec + 1);
            if (HO_FLAG())
            {
                HokenDefined.SBLF.MI_SBL_INSERT(this.PHALGO_STRUCT(), ref this.rec, this.logic, ref iDelOld_Flg, SHOCHI_ID3(this.rec), SHOCHI_NCODE(this.rec), (Int32)HokenDefined.ID3_KAIGO, HokenDefined.NCODE_SHOKUIN_MIHAICHI, 0);
            }
            HOKEN_END_IF();
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.97));                  
            ADD(ref iHantei, 3);
            HOKEN_END_IF();

            // For service code 1375 the code gains iTen, which is 1 normally and 6 when a facility
            // branch took the Shien2 path.
            HOKEN_IF(hoken[this.rec].SHOCHI_NCODE() == 1375);           //リバイス資料 施設サービス種類規模コードが特定施設
            ADD(ref iHantei, iTen);
            HOKEN_END_IF();

            ADD(ref iJyouken, iYobikanrangoukubun);                     //呼出可能範囲区分

            // Here iJyouken carries the amount and iHantei the code. A nonzero amount records code
            // + 230000, so 4327 becomes 234327.
            HOKEN_IF(!(iJyouken == 0));
            ADD(ref iHantei, 230000);
            SET_HOKEN_KU_DENCD(this.rec, iHantei);
            SBL_SANTEI_CK(this.rec, 5, 0, 0, 0, 0, 1, this.logic, iJyouken);

            HOKEN_ELSE();

            if (HokenDefined.Hoken7Mode)
            {
                // Warns only in Hoken7Mode when HOKEN_GAI is 0, the logic result read through
                // HO_FLAG is 0 and hoken mode 0 reads 1. The record is marked invalid either way.
                HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && ((HO_FLAG() ? HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(this.PHALGO_STRUCT(), this.rec, this.logic) : 0) == 0) && (byte)this.GET_NUM_hoken_mode(0) == 1);
                SET_NUM(ref strMessage, HokenDefined.halgo20_tmpstr4b);
                this.OUT_WARNINGMSG(strMessage);
                HOKEN_END_IF();
            }

            SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
