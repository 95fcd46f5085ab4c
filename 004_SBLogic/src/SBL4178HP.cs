/*
 * A COM-exposed SBLBaseHP subclass for "0-4178". Inside a block for calculation dates from
 * H10_START_DATE to KEISAN_END_DATE, it applies SBL_SANTEI to a found code-5367 record when
 * NENREI() is under 6. It then passes its logic value to SET_PRITY_LC_INSHOHU with a count of 1.
 */
namespace SBLogic
{
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), GuidAttribute("f23e9ebf-1a35-498f-a72b-94c376ec0d4b")]
    public class SBL4178HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-4178" };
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


            int lc_id = 0;

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE));

            // The nine trailing zeros fill the long form of the search that other classes call
            // with three arguments.
            lc_id = SBL_SEARCH_1_BY_LC(rec, 5367, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);


            // Both tests are combined in C# before HOKEN_IF sees them, and && means NENREI() is
            // read only when HOKEN_EXIST is true.
            HOKEN_IF((HOKEN_EXIST(lc_id) && (hoken[rec].NENREI() < 6)));
            //新生児特定加算管理料

            SBL_SANTEI(lc_id, rec, 5367, hoken[lc_id].MASTER_TEN(), 1);


            HOKEN_END_IF();

            uint[] lc_work_buf = new uint[2];
            lc_work_buf[0] = logic;

            //保険優先取得
            SET_PRITY_LC_INSHOHU(lc_work_buf, 1);

            // Unlike in the other classes, the priority step lies inside the date block, before
            // this close.
            HOKEN_END_IF();



        }

    }


}
