/*
 * Serves 25 logic numbers with one calculation, which hands rec's MASTER_TEN value unchanged to
 * SBL_SANTEI_CK. Start and end dates are left to the base class, and no past data is read.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;
/////////////////// 自動生成 ///////////////////

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), Guid("151ff117-6da1-4c0c-90f6-2b4362d76c8a")]
    [AutomationProxy(false)]
    public class SBL4438HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Every entry goes through ParseMyLogic in GetLogicsHP, so each number listed here is part
        /// of what this class reports.
        /// </summary>
        private string[] MyLogic = { "0-4438", "0-4440", "0-4443", "0-4445", "0-4451", "0-4453", "0-4456", "0-4458", "0-4464", "0-4466", "0-4469", "0-4471", "0-4477", "0-4479", "0-4482", "0-4484", "0-4832", "0-4834", "0-4836", "0-4838", "0-4840", "0-4842", "0-4844", "0-4846", "0-4848" };		//担当するロジック番号
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;	//フェーズ
        public SBL4438HP()
        {
        }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        //読込過去データを返す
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
            return base.STARTDATE();	//次ロジック
        }
        public override long ENDDATE()
        {
            return base.ENDDATE();		//次ロジック
        }
        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
		// The points are rec's stored master value with no code change or adjustment, and the
		// second argument here is 4, where the other calculations pass 5.
		SBL_SANTEI_CK(rec,4,0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());

        }

    }
}
