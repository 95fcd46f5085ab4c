/*
 * A COM-exposed SBLBaseHP subclass for "0-1754". Its rule looks up a code-5242 record and applies
 * SBL_SANTEI to it when found. Inside a HOKEN_IF on calculation dates from 0 to H14_START_DATE, it
 * does the same for code 5243. It ends by handing its logic value to SET_PRITY_LC_INSHOHU with a
 * count of 1.
 */
namespace SBLogic
{
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), GuidAttribute("62a524f0-08a7-44fd-80a6-ab5080cf3f98")]
    public class SBL1754HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1754" };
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


            // Shared by both lookups; after the second search it holds the code-5243 result, no
            // longer the 5242 one.
            int ii = 0;

            //新生児用
            ii = SBL_SEARCH_1_BY_LC(rec, 5242, 6); //取得保険特定

            HOKEN_IF(HOKEN_EXIST(ii));
            SBL_SANTEI(ii, rec, 5242, hoken[ii].MASTER_TEN(), 1);
            HOKEN_END_IF();

            //新生児加算用
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H14_START_DATE));
            // The result overwrites ii just before the inner HOKEN_EXIST test, so that test and
            // SBL_SANTEI refer to the 5243 record.
            ii = SBL_SEARCH_1_BY_LC(rec, 5243, 6); //取得保険特定

            HOKEN_IF(HOKEN_EXIST(ii));
            SBL_SANTEI(ii, rec, 5243, hoken[ii].MASTER_TEN(), 1);
            HOKEN_END_IF();

            // Closes the date block; the priority step below sits outside it.
            HOKEN_END_IF();

            uint[] lc_work_buf = new uint[2];
            lc_work_buf[0] = logic;

            SET_PRITY_LC_INSHOHU(lc_work_buf, 1);


        }


    }


}
