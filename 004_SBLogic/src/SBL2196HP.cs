/*
 * Registers logic codes 2196 and 2197 and one past-read entry that names both, and on calculation
 * hands the current record, the parent logic and the logic after it to SBL_MUKOU_KO_LC with fixed
 * arguments. CalcHP forwards its four handles unchanged to the base class, and CalcHP_Core is the
 * protected hook it supplies. The date methods defer to the base, and SBPhase returns the default
 * phase.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

//////////////////////////////
//   外来栄養食事指導料-6か月 //
//////////////////////////////
namespace SBLogic
{
    //20200923 add
    [AutomationProxy(false)]
    [Guid("f5cd00ba-0563-4277-975e-0f4e56b4a03e")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SBL2196HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = { "0-2196", "0-2197" };
        /// <summary>
        /// ReadPast returns this array as is; the entry puts 2197 first and 2196 fifth, the same
        /// two codes MyLogic lists.
        /// </summary>
        private string[] MyReadPast = { "2197,月,1,0,2196,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        //コンストラクタ
        public SBL2196HP()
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
            // oya_logic and oya_logic + 1 are two adjacent logic values; the trailing numbers are
            // passed unchanged and differ from the sibling classes' calls.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 0, 1, 144, 0);
        }        
    }
}
