/*
 * Registers logic 1436. On calculation it first calls SBL_SANTEI for the current record under its
 * own logic at that record's MASTER_TEN. It then searches for a record by code 5233 and, only when
 * one is found, calls SBL_SANTEI again for it.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SBLogic
{
    [Guid("1c36bbda-5fc4-40d2-a423-aa5855e1d46c")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1436HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1436" };
        private string[] MyReadPast = new string[] { };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        public SBL1436HP()
        { }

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
            int rec_Kensa = 0;

            // Runs outside any HOKEN_IF block, so the current record goes to SBL_SANTEI whether or
            // not the 5233 search below finds anything.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);

            //過去存在
            rec_Kensa = SBL_SEARCH_1_BY_LC(rec, 5233, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

            // HOKEN_IF is an ordinary method call, so C# still executes the next line; whether
            // that call takes effect is left to the base class, and each HOKEN_IF must stay paired
            // with its HOKEN_END_IF.
            HOKEN_IF(HOKEN_EXIST(rec_Kensa));
            // Differs from the first call by passing the found record, the fixed code 5233 and
            // that record's own MASTER_TEN, while the second argument stays rec.
            SBL_SANTEI(rec_Kensa, rec, 5233, hoken[rec_Kensa].MASTER_TEN(), 1);
            HOKEN_END_IF();
        }
    }
}
