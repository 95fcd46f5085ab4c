/*
 * A COM-exposed SBLBaseHP subclass for "0-1257". Its rule looks for a record matched by code 5298
 * and applies SBL_SANTEI to it when one exists. It then passes this class's own logic value to
 * SET_PRITY_LC_INSHOHU with a count of 1. All other overrides return fixed fields or forward to
 * the base class.
 */
namespace SBLogic
{
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), GuidAttribute("4ba2c2bd-0e88-4bc6-afdc-fbb171978c9c")]
    public class SBL1257HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1257" };
        /// <summary>
        /// Empty, so ReadPast hands back an array with no entries.
        /// </summary>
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

            int t_lc_rec = 0;

            // The search result replaces the 0 placeholder. It is tested by HOKEN_EXIST and then
            // reused as the record index and source of MASTER_TEN() in the SBL_SANTEI call.
            t_lc_rec = SBL_SEARCH_1_BY_LC(rec, (uint)5298, 6);
            HOKEN_IF(HOKEN_EXIST(t_lc_rec));
            SBL_SANTEI(t_lc_rec, rec, (uint)5298, hoken[t_lc_rec].MASTER_TEN(), 1);
            HOKEN_END_IF();

            uint[] lc_work_buf = new uint[2];
            lc_work_buf[0] = logic;

            SET_PRITY_LC_INSHOHU(lc_work_buf, 1);


        }


    }


}
