/*
 * Pairs logic codes 2216 and 2217 with a past-read entry linking them, then on calculation calls
 * SBL_MUKOU_KO_LC for the current record, the parent logic and its successor. CalcHP only forwards
 * to the base class, which is where the CalcHP_Core override comes in. Start and end dates come
 * from the base, and the phase is HokenDefined.SBPHASE_DEFAULT.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

//////////////////////////////
//       がん治療連携       //
//////////////////////////////
namespace SBLogic
{
    //20200923 add
    [AutomationProxy(false)]
    [Guid("f624e686-b9a9-4f41-a911-8a28541b45ba")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL2216HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2216", "0-2217" };
        /// <summary>
        /// The third and fourth fields read 0,1 here, where the 2196/2197 entry has 1,0; the other
        /// fields match it.
        /// </summary>
        private string[] MyReadPast = { "2217,月,0,1,2216,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //コンストラクタ
        public SBL2216HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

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
            // Same call shape as the 2196 logic, but with 80 and 96 where that one passes 0, 1 and
            // 144.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);
        }
    }
}
