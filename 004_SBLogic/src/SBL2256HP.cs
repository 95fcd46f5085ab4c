/*
 * A COM-exposed SBLBaseHP subclass registered with two MyLogic entries. Its rule is a single
 * SBL_MUKOU_KO_LC call on the current record.
 */
namespace SBLogic
{
    using System.Runtime.InteropServices;
    using SBLBase;

    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), GuidAttribute("4111a43c-dfe5-4236-9106-4a8764d494e6")]
    public class SBL2256HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Two consecutive codes, 2256 and 2257; GetLogicsHP parses both through the inherited
        /// ParseMyLogic.
        /// </summary>
        private string[] MyLogic = { "0-2256", "0-2257" };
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
            // The call passes oya_logic and the code right after it, the same one-apart spacing as
            // the two MyLogic entries; the trailing 5 is passed as is.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5);

        }

    }


}
