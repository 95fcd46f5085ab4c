/*
 * Works out the current record for NENREI() under 1, split by calculation date. From
 * H1804_START_DATE on, it writes HO_MUKOU or calls SET_HOKEN_SEQ2. Before that date, it recomputes
 * the amount at 70% or 105% and may add a CM_KASAN entry. Searches for codes 6123, 5468 and 6159
 * feed the conditions, and the method ends with a count of 2 to SET_PRITY_LC_INSHOHU.
 */
namespace SBLogic
{
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), GuidAttribute("56dbd0fb-896d-4616-8bcc-712da3d406c1")]
    public class SBL4189HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4189" };
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


        //共通情報を初期化する
        public override uint[] GetLogicsHP()
        {

            return ParseMyLogic(MyLogic);

        }


        //前期取得情報を定義する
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


            int t_MasterOK_rec = 0;
            int t_YukoshaRoujin_rec = 0;
            int ii = 0;
            // The working amount is an int; each scaled value passes through R4SHA5NYU before
            // SET_NUM stores it back.
            int zaito = 0;


            //時刻マスター加算関連
            t_MasterOK_rec = SBL_SEARCH_1_BY_LC(rec, (uint)6123, 6);  //マスター特定
            t_YukoshaRoujin_rec = SBL_SEARCH_1_BY_LC(rec, (uint)5468, 6);  //有功者特定

            //点数
            ii = HokenDefined.NOT_EXIST;

            // ii starts as NOT_EXIST and is set through SET_NUM only inside this date block, so
            // earlier dates leave it as a missing code-6159 result.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_NUM(ref ii, SBL_SEARCH_1_BY_LC(rec, (uint)6159, 6)); //適用特定
            HOKEN_END_IF();

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
            HOKEN_IF(hoken[rec].NENREI() < 1);

            // C# binds && before ||, so this reads as (no 6123 record and no ii record) or a 5468
            // record exists; a 5468 record alone satisfies it.
            HOKEN_IF(HOKEN_NOT_EXIST(t_MasterOK_rec) && (HOKEN_NOT_EXIST(ii)) || HOKEN_EXIST(t_YukoshaRoujin_rec));

            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

            HOKEN_ELSE();

            // Within the H1804 block, SET_HOKEN_SEQ2 is reached only for dates outside the
            // H2804_START_DATE to KEISAN_END_DATE range.
            HOKEN_IF(!CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            SET_HOKEN_SEQ2(rec, 1);
            HOKEN_END_IF();

            HOKEN_END_IF();
            HOKEN_END_IF();

            // Else branch for dates before H1804_START_DATE.
            HOKEN_ELSE();


            HOKEN_IF(hoken[rec].NENREI() < 1);

            HOKEN_IF(HOKEN_NOT_EXIST(t_MasterOK_rec) && (HOKEN_NOT_EXIST(ii)) || HOKEN_EXIST(t_YukoshaRoujin_rec));

            //点数料判定
            HOKEN_IF(hoken[rec].HOKEN_KEISAN_KEKKA());
            SET_NUM(ref zaito, hoken[rec].HOKEN_KEISAN_KEKKA());
            HOKEN_ELSE();
            SET_NUM(ref zaito, hoken[rec].MASTER_TEN());
            HOKEN_END_IF();


            // Example: an amount of 100 becomes 70 before SBL_SANTEI records it on rec.
            SET_NUM(ref zaito, R4SHA5NYU(zaito * 0.7));
            SBL_SANTEI(rec, rec, logic, zaito);


            HOKEN_IF(HOKEN_EXIST(t_YukoshaRoujin_rec));
            // The 5468 record is passed an amount of 0.
            SBL_SANTEI(t_YukoshaRoujin_rec, rec, 5468, 0);
            HOKEN_END_IF();



            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_OPE_FUTEKIGOU_70TEIGEN) != 0);

            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_OPE_FUTEKIGOU_70TEIGEN);
            if (HO_FLAG())
            {
                // rec is reassigned to REC() here, so any later use of rec in this method reads
                // the new value.
                rec = REC();
            }

            HOKEN_END_IF();


            HOKEN_ELSE();


            HOKEN_IF(HOKEN_EXIST(ii));

            //点数料判定
            HOKEN_IF(hoken[rec].HOKEN_KEISAN_KEKKA());
            SET_NUM(ref zaito, hoken[rec].HOKEN_KEISAN_KEKKA());
            HOKEN_ELSE();
            SET_NUM(ref zaito, hoken[rec].MASTER_TEN());
            HOKEN_END_IF();
            // Example: 100 becomes 105, and 250 gives 262.5 before R4SHA5NYU.
            SET_NUM(ref zaito, R4SHA5NYU(zaito * 1.05));
            SBL_SANTEI(rec, rec, logic, zaito);

            HOKEN_IF(GETDENCD_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_OPE_TEKIGOU_5KASAN) != 0);

            KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_OPE_TEKIGOU_5KASAN);
            if (HO_FLAG())
            {
                rec = REC();
            }

            HOKEN_END_IF();

            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            // The last four closes unwind the ii, condition, age and date blocks, in that order.
            HOKEN_END_IF();


            uint[] lc_work_buf = new uint[2];
            lc_work_buf[0] = logic;
            // Runs after every block is closed, with a count of 2 where the other classes pass 1.
            SET_PRITY_LC_INSHOHU(lc_work_buf, 2);


        }


    }


}
