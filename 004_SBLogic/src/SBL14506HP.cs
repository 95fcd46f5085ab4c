/*
 * Computes one charge line for logic 0-14506 on the current record. Treatment time picks a base
 * amount and a code, and two search checks may swap the code and cut the amount. A nonzero amount
 * is then recorded, while a zero one marks the record invalid. Branching runs through HOKEN_IF,
 * HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls rather than C# if, so nesting rests only on
 * their call order. The other overrides return fixed values or forward to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C0033893-3332-417b-BE27-59DC495468A1")]
    [AutomationProxy(false)]
    public class SBL14506HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-14506" };
        private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14506HP() { }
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
            int iCheck_Toshoku = 0;
            int iCheck_Shokuin_Mihaichi = 0;
            int iJyouken = 0;

            int iHantei = 0;
            int iYobikanrangoukubun = 0;

            string strMessage = null;

            GET_YOUKAIGO_KUBUN(this.rec);

  
            iJyouken = 0;

            // The bands are half-open, so a time of exactly 6.0 falls into the second band. A time
            // below 3.0, or of 8.0 or more, leaves iHantei and iJyouken at 0 and flags
            // ERR_JIKAN_RANGE_OVER for the warning below.
            HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 3.0 && hoken[rec].SHOCHI_JIKAN() < 6.0);
            SET_NUM(ref iHantei, 1000);
            SET_NUM(ref iJyouken, 4140);

            HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 6.0 && hoken[rec].SHOCHI_JIKAN() < 8.0);
            SET_NUM(ref iHantei, 1500);          
            SET_NUM(ref iJyouken, 4141);

            HOKEN_ELSE();
            SET_NUM(ref iYobikanrangoukubun, HokenDefined.ERR_JIKAN_RANGE_OVER);

            HOKEN_END_IF();

            //認知症加算
            iCheck_Chiiki = SBL_SEARCH_1_BY_LC(this.rec, 5476, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);            //└（１）地域密着型特養あり
            iCheck_Toshoku = SBL_SEARCH_1_BY_LC(this.rec, 5477, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);           //└（２）介護職員等配置特定処遇改善加算取得

            // Chiiki is tested before Toshoku, so when both hit only the 8700 series is used. The
            // offset keeps the band: 4140 becomes 8700 and 4141 becomes 8701. The amount drops to
            // 70%, so 1000 becomes 700 and 1500 becomes 1050.
            HOKEN_IF(HOKEN_EXIST(iCheck_Chiiki));
            SET_NUM(ref iJyouken, 8700 + (iJyouken - 4140));
            SET_NUM(ref iHantei, R4SHA5NYU(iHantei * 0.7));
        

            HOKEN_ELSE_IF(HOKEN_EXIST(iCheck_Toshoku));
            SET_NUM(ref iJyouken, 9700 + (iJyouken - 4140));                  
            SET_NUM(ref iHantei, R4SHA5NYU(iHantei * 0.7));
          

            HOKEN_ELSE();
            ADD(ref iHantei, iCheck_Shokuin_Mihaichi);

            HOKEN_END_IF();

            // Here iHantei carries the amount and iJyouken the code. An out-of-range time leaves
            // iHantei at 0, and 0 × 0.7 stays 0, so this test fails even after a search hit.
            // Otherwise, for example, code 8700 plus 150000 gives 158700.
            HOKEN_IF(!(iHantei == 0));
            ADD(ref iJyouken, 150000);
            SET_HOKEN_KU_DENCD(this.rec, iJyouken);
            SBL_SANTEI_CK(this.rec, 5, 0, 0, 0, 0, 1, this.logic, (Int32)(iHantei));
            HOKEN_ELSE();

            if (HokenDefined.Hoken7Mode)
            {
                HOKEN_IF(hoken[rec].HOKEN_GAI() == 0 && ((HO_FLAG() ? HokenDefined.SBLF.MI_SBL_GET_RONRI_KEKKA(this.PHALGO_STRUCT(), this.rec, this.logic) : 0) == 0) && (byte)this.GET_NUM_hoken_mode(0) == 1);

                // The out-of-range case gets its own message, and any other zero amount gets the
                // general one.
                HOKEN_IF(iYobikanrangoukubun == HokenDefined.ERR_JIKAN_RANGE_OVER);
                SET_NUM(ref strMessage, HokenDefined.halgo20_tmpstr3b);
                HOKEN_ELSE();
                SET_NUM(ref strMessage, HokenDefined.halgo20_tmpstr4);
                HOKEN_END_IF();

                this.OUT_WARNINGMSG(strMessage);
                HOKEN_END_IF();
            }

            // Runs on every zero-amount path, whether or not a warning was emitted.
            SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();
        }
    }
}
