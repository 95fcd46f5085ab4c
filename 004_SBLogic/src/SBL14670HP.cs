/*
 * Logic 14670 plugs into the SBLBaseHP pipeline with no past-record conditions and the default
 * phase. Its only decision is whether IS_TAIIN_DAY holds for the current record. If it does,
 * SBL_SANTEI_CK computes with the record's master point value; otherwise the record is marked
 * HO_MUKOU. The overrides of Init, STARTDATE, ENDDATE and CalcHP add nothing of their own and
 * forward to the base.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SBLogic{
    /// <summary>
    /// ロジッククラス　１４６７０：保険を含まない病室０体系加算
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("33B29075-1A6A-4a87-9899-661AF4C2D23F")]
    [AutomationProxyAttribute(false)]
    public class SBL14670HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { 
                                     "0-14670", // ロジック
                                     };

        private string[] MyReadPast = { };
        /// <summary>
        /// SBPHASE_DEFAULT is handed back unchanged by SBPhase, as in the neighbouring logic
        /// classes.
        /// </summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }



        public SBL14670HP()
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
            this.HOKEN_IF(this.IS_TAIIN_DAY(rec)); // 保険を含まない体系で退院日
            // The numeric flags passed here (4, then four zeros, then 1) are what set this call
            // apart from the one in logic 14797, which passes 2, 0, 0, 1, 0, 1. Here the point
            // value comes from hoken[rec].MASTER_TEN().
            this.SBL_SANTEI_CK(rec,
                                        4,
                                        0,
                                        0,
                                        0,
                                        0,
                                        1,
                                        logic, hoken[rec].MASTER_TEN());
            this.HOKEN_ELSE();
            this.SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            this.HOKEN_END_IF();
        }


    }
}
