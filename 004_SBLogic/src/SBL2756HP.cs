/*
 * Links logic codes 2756 and 2757 through one past-read entry and, when calculated, runs
 * SBL_MUKOU_KO_LC on the current record with the parent logic and the logic after it. Every other
 * member either returns a field or forwards to SBLBaseHP, so CalcHP_Core is the only place this
 * class adds behaviour.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    //20200923 add
    [AutomationProxy(false)]
    [Guid("6e7b1a4c-1c2c-49ec-b9f8-fdf95c49f2ff")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL2756HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2756", "0-2757" };
        /// <summary>
        /// The second field is 日, where the other past-read entries in this group use 月.
        /// </summary>
        private string[] MyReadPast = { "2757,日,0,1,2756,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //コンストラクタ
        public SBL2756HP()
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
            // Apart from the record and the two logic values, 5 is the only non-zero argument.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
        }
    }
}
