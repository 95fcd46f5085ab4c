/*
 * Logic 14400 follows the same SBLBaseHP pattern as the other logic classes, but asks for no past
 * records. Its CalcHP_Core runs two searches around the current record and checks the patient's
 * age. It then either computes the charge with the master point value or marks the record
 * HO_MUKOU. Init, STARTDATE, ENDDATE and CalcHP only forward to the base.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SBLogic{
    /// <summary>
    /// ロジッククラス　１４４００：栄養サポートチーム加算
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("212FCD47-1FE6-4317-A936-7ADAF6B04464")]
    [AutomationProxyAttribute(false)]

    public class SBL14400HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { 
                                     "0-14400", // ロジック
                                     };

        /// <summary>
        /// Empty, so ReadPast hands the host nothing to prefetch for this logic.
        /// </summary>
        private string[] MyReadPast = { };

        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }



        public SBL14400HP()
            : base()
        {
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
            int MukouMushiRec;
            int i;

            // Both searches run before the test and keep their results in locals for HOKEN_EXIST.
            // The first uses the R_MUKOU_MUSHI_REC mode and the second uses R_SAME_SHINRYOUKA.
            MukouMushiRec = this.SBL_SEARCH_1_BY_LC(rec, 6017, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            i = this.SBL_SEARCH_1_BY_LC(rec, 1000, 5, 0, 0, 0, 0, SBLBase.HokenDefined.R_SAME_SHINRYOUKA, 0, 0, 0, 0);

            // All three conditions must hold: both searches found something, and NENREI() is below
            // 3. So an age of 2 is computed, while 3 falls to the HO_MUKOU branch.
            this.HOKEN_IF(this.HOKEN_EXIST(MukouMushiRec) && this.HOKEN_EXIST(i) && hoken[rec].NENREI() < 3);
            // The current record is passed as both the first and second argument, with the point
            // value taken from its own MASTER_TEN().
            this.SBL_SANTEI(rec,
                                        rec,
                                        logic, hoken[rec].MASTER_TEN(),
                                        1); // 同一月に複数回算定できない

            this.HOKEN_ELSE();
            this.SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            this.HOKEN_END_IF();
        }
    }
}
