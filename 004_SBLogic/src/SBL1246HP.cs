/*
 * A COM-exposed SBLBaseHP subclass for the MyLogic entry "0-1246". Apart from CalcHP_Core, every
 * override either returns a field or forwards to the base class. The only rule step is a single
 * SBL_SANTEI_CK call on the current record.
 */
namespace SBLogic
{
    using System.Runtime.InteropServices;
    using SBLBase;

    /// <summary>
    /// The fixed GUID is this class's COM identity, and each class here carries its own, so reusing
    /// one in a new class would clash with an existing registration.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), GuidAttribute("bbb8c93a-0955-4f80-a934-3ef4421f3884")]
    public class SBL1246HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-1246" };
        private string[] MyReadPast = { "1246,日,0,1,1246,0,0,0,1" };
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

            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());

        }


    }


}
