/*
 * A COM-exposed SBLBaseHP subclass for "0-5745". When a code-14827 record is found, its rule
 * applies SBL_SANTEI to the current record with its own logic value. It then registers code 14827
 * with SET_PRITY_LC_INSHOHU.
 */
namespace SBLogic
{
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), GuidAttribute("89A4F989-0F99-42ec-B385-32779D8BAAD8")]
    public class SBL5745HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-5745" };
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

            int lc_chk = SBL_SEARCH_1_BY_LC(rec, 14827, 6);

            HOKEN_IF(HOKEN_EXIST(lc_chk));
            // The found record serves only as a condition; the amount comes from rec's own
            // MASTER_TEN(), and rec is both source and target.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            HOKEN_END_IF();

            uint[] lc_work_buf = new uint[2];
            // The buffer carries the fixed code 14827 rather than logic, as the other classes use;
            // lc_work_buf[1] keeps its default of 0.
            lc_work_buf[0] = 14827;

            SET_PRITY_LC_INSHOHU(lc_work_buf, 1);


        }


    }


}
