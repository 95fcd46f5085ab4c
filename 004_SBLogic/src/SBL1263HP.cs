/*
 * Logic 1263 is wired into the shared SBLBase.SBLBaseHP pipeline. The host reads its logic number
 * through GetLogicsHP and its past-record conditions through ReadPast, then calls CalcHP, which
 * only forwards to the base. The one rule here, in CalcHP_Core, marks the current record with
 * HO_MUKOU when it is an inpatient record or when CK_INAI matches within R_1MONTH.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SBLogic{
    /// <summary>
    /// ロジッククラス　１２６３：費用２（加算）
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5c2edf66-3a91-4e33-83e1-a0dabef31ede")]
    [AutomationProxyAttribute(false)]
    public class SBL1263HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { 
                                     "0-1263", // ロジック
                                     };

        /// <summary>
        /// Two comma-separated conditions ask for past records. Each starts with this logic's own
        /// number, and they differ only in the fifth field.
        /// </summary>
        private string[] MyReadPast = { 
                                     "1263,月,1,0,2201,0,0,0,1", // 診療行為取得条件
                                     "1263,月,1,0,4592,0,0,0,1"
                                     };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


        public override uint[] GetLogicsHP()
        {
            // ParseMyLogic turns the "0-1263" text into the numeric logic list the host uses.
            return this.ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            // Returns the field itself, not a copy, so every caller shares the same array
            // instance.
            return MyReadPast;
        }



        public SBL1263HP()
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
            // Either test is enough: IS_NYUIN() on the current record, or CK_INAI with R_1MONTH
            // and TAIIN_RAIIN_NO. There is no HOKEN_ELSE, so a record that fails both keeps its
            // state unchanged here.
            this.HOKEN_IF(hoken[rec].IS_NYUIN() || this.CK_INAI(SBLBase.HokenDefined.R_1MONTH, SBLBase.HokenDefined.TAIIN_RAIIN_NO));

            this.SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
            this.HOKEN_END_IF();
        }
    }
}
