/*
 * A COM-exposed SBLBaseHP subclass for "0-14462" with no ReadPast entries. Its whole rule is one
 * SBL_YUKOU_HI_TEN_LC call on the current record.
 */
namespace SBLogic
{
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), GuidAttribute("9E5FA95D-656F-4680-97B8-C28E61543183")]
    public class SBL14462HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-14462" };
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


        /// <summary>
        /// Fixed at SBPHASE_DEFAULT by the field initializer; nothing in this class changes it.
        /// </summary>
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

            // The last argument ORs the value 1 with the HALGO_NO_ID_CHECK bit so both travel in
            // one int; removing the flag would pass only 1.
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1 | HokenDefined.HALGO_NO_ID_CHECK);

        }


    }


}
