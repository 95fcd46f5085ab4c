/*
 * Computes one charge line for logic 0-14548. The care-level class sets a level code and an
 * amount, then six facility checks taken in priority order scale the amount and replace the code.
 * A nonzero amount is recorded with code + 530000, while a zero one marks the record invalid
 * without any warning. Branching uses HOKEN_IF-style calls nested only by call order. The
 * remaining overrides return the logic number, an empty past-read list and the default phase, or
 * forward to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E3E54964-8521-4d7e-98E6-BE4092CA913C")]
    [AutomationProxy(false)]
    public class SBL14548HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Logic identifier text that GetLogicsHP converts through ParseMyLogic.
        /// </summary>
        private string[] MyLogic = { "0-14548" };
        private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14548HP() { }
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
            int iCheck_Shokuin_Mikomi = 0;
            int iJyouken = 0;
            int iHantei = 0;
            //試算根拠の部位
            double LevelScore_Kubun = 0;
            double Level_Kubun = 0;
            double Jyotai = 0;
            int iGetP_Kamei = 0;

            iGetP_Kamei = GET_YOUKAIGO_KUBUN(this.rec);
            
            // Base level code; YOUKAIGO_1 to YOUKAIGO_5 add 10 to 50, so YOUKAIGO_3 gives 4234.
            // There is no YOUKAIGO_SHIEN case, so that class keeps 4204 and an amount of 0.
            iHantei = 4204;                                 //Ⅰ処遇レベル
            iJyouken = 0;

            HOKEN_IF(iGetP_Kamei == HokenDefined.YOUKAIGO_1);
            ADD(ref iHantei, 10);                               //Ⅰ要支援Ⅰスコア基本分
            // KAIGO_GETTEN gets a table whose first three entries are -1 and whose last entry
            // differs per class.
            SET_NUM(ref iJyouken, KAIGO_GETTEN(new int[4] { -1, -1, -1, 951 }));

            HOKEN_ELSE_IF(iGetP_Kamei == HokenDefined.YOUKAIGO_2);
            ADD(ref iHantei, 20);                               //Ⅰ要支援Ⅱスコア基本分
            SET_NUM(ref iJyouken, KAIGO_GETTEN(new int[4] { -1, -1, -1, 1018 }));

            HOKEN_ELSE_IF(iGetP_Kamei == HokenDefined.YOUKAIGO_3);
            ADD(ref iHantei, 30);                               //Ⅰ要介護Ⅰスコア基本分
            SET_NUM(ref iJyouken, KAIGO_GETTEN(new int[4] { -1, -1, -1, 1085 }));

            HOKEN_ELSE_IF(iGetP_Kamei == HokenDefined.YOUKAIGO_4);
            ADD(ref iHantei, 40);                               //Ⅰ要介護Ⅱスコア基本分
            SET_NUM(ref iJyouken, KAIGO_GETTEN(new int[4] { -1, -1, -1, 1153 }));

            HOKEN_ELSE_IF(iGetP_Kamei == HokenDefined.YOUKAIGO_5);
            ADD(ref iHantei, 50);                               //Ⅰ要介護Ⅲスコア基本分
            SET_NUM(ref iJyouken, KAIGO_GETTEN(new int[4] { -1, -1, -1, 1220 }));

            HOKEN_END_IF();

            // For 4234 these give 4200, 34 and 4, and Level_Kubun / 10 offsets the code chosen
            // below.
            SET_NUM(ref LevelScore_Kubun, (iHantei / 100) * 100);           //Ⅰ処遇レベルスコア
            SET_NUM(ref Level_Kubun, iHantei % 100);                        //Ⅰ処遇レベル
            SET_NUM(ref Jyotai, iHantei % 10);                              //Ⅰ状態区分

            //Ⅰ要介護認知症加算Ⅰ
            iCheck_Chiiki = SBL_SEARCH_1_BY_LC(this.rec, 5489, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);             //5489：【0014548】└（１）地域密着型特養あり
            
            iCheck_Kaigou = SBL_SEARCH_1_BY_LC(this.rec, 5490, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);            //5490：【0014548】└（２）介護老人福祉常勤１０以上あり（認知症加算Ⅰ）
            iCheck_Shokuin = SBL_SEARCH_1_BY_LC(this.rec, 5491, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);           //5491：【0014548】└（３）介護老人福祉常勤１０未満あり（認知症加算Ⅰ）
            iCheck_Toshoku = SBL_SEARCH_1_BY_LC(this.rec, 5492, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);           //5492：【0014548】└（４）介護職員等特定処遇改善加算(Ⅰ)のうち最高値を取得(認知症加算Ⅰ)
            iCheck_Shokuin_Mihaichi = SBL_SEARCH_1_BY_LC(this.rec, 5493, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);  //5493：【0014548】└（５）介職員等未配置（健常）
            iCheck_Shokuin_Mikomi = SBL_SEARCH_1_BY_LC(this.rec, 5494, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);    //5494：【0014548】└（６）介護職員等未配置（見込み）

            // The first hit wins, in the order Chiiki, Kaigou, Shokuin, Toshoku, Shokuin_Mihaichi,
            // Shokuin_Mikomi. The branches scale the amount by 0.7, 0.7, 0.9, minus 12, 0.9 and
            // 0.9 in that order, and each sets a code from its own base. With no hit, the amount
            // and level code from the class stay as they are.
            HOKEN_IF(HOKEN_EXIST(iCheck_Chiiki));
            // For example, an amount of 1000 becomes 700, and 1000 × 0.9 in the later branches
            // gives 900. The product passes through R4SHA5NYU before it is stored.
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.7));                //Ⅰ維持円数
            SET_NUM(ref iHantei, 0x20A3 + (Level_Kubun / 10));              //Ⅰ処遇（Ⅰ状態）の算定根拠

            HOKEN_ELSE_IF(HOKEN_EXIST(iCheck_Kaigou));
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.7));
            SET_NUM(ref iHantei, 0x1BE9 + (Level_Kubun / 10));

            HOKEN_ELSE_IF(HOKEN_EXIST(iCheck_Shokuin));
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.9));
            SET_NUM(ref iHantei, 0x1C4D + (Level_Kubun / 10));

            HOKEN_ELSE_IF(HOKEN_EXIST(iCheck_Toshoku));
            // This is the only branch that lowers the amount by a flat step instead of a factor.
            SET_NUM(ref iJyouken, iJyouken - 12);
            SET_NUM(ref iHantei, 0x1CB1 + (Level_Kubun / 10));

            HOKEN_ELSE_IF(HOKEN_EXIST(iCheck_Shokuin_Mihaichi));
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.9));
            SET_NUM(ref iHantei, 0x1D15 + (Level_Kubun / 10));

            HOKEN_ELSE_IF(HOKEN_EXIST(iCheck_Shokuin_Mikomi));
            SET_NUM(ref iJyouken, R4SHA5NYU(iJyouken * 0.9));
            SET_NUM(ref iHantei, 0x1D79 + (Level_Kubun / 10));
            
            HOKEN_END_IF();

            // Here iJyouken is the amount and iHantei the code. For example, 4234 with no facility
            // hit becomes 534234 when the amount is nonzero.
            HOKEN_IF(!(iJyouken == 0));
            ADD(ref iHantei, 530000);
            SET_HOKEN_KU_DENCD(this.rec, iHantei);
            SBL_SANTEI_CK(this.rec, 5, 0, 0, 0, 0, 1, this.logic, iJyouken);
            HOKEN_ELSE();
            // No Hoken7Mode warning is issued on this path; the record is only marked invalid.
            SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();

        }
    }
}
