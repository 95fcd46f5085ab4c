/*
 * Counts records under logic code 4873 with one SBL_SANTEI_CK call on the T14_1_shoubyoumei table,
 * with all four range arguments at 0. ReadPast supplies no lookup lines, and the remaining members
 * forward to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    [Guid("1b676169-ebd8-478d-a915-5115475dedf7")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4873HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-4873" };
        /// <summary>
        /// The array is empty rather than null, so callers that loop over ReadPast get zero
        /// entries.
        /// </summary>
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4873HP()
            : base()
        {
        }

        //判定するロジックコード
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        //当ロジック単独での参照テーブルを返す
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

        /*
        high-speed version entry
        */
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // The only check is in CalcHP_Core, which uses hoken[rec].MASTER_TEN() for the current
            // record.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /*
        high-speed version algorithm core
       */
        protected override void CalcHP_Core()
        {
            /**** 判定ロジック ***/
            SBL_SANTEI_CK(rec, (int)SBLBase.TABLEcode.T14_1_shoubyoumei, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            /******/
        }
    }
}
