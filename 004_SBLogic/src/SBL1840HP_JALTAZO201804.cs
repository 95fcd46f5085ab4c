/*
 * Calculates logic 0-1840 for the current record from STARTDATE_201804 on by handing its
 * MASTER_TEN to SBL_SANTEI_CK_WITH_BUI. Init, ENDDATE and CalcHP only forward to the base class,
 * so the date range and this one call are all that set it apart.
 */
namespace SBLogic
{
    using System.Runtime.InteropServices;
    using SailBoatLib;
    using SBLBase;
	/// <summary>1840ロジックの説明</summary>
	/// <remarks>:
	/// ▼▼1840ロジック▼▼
	/// 診療所労災入院時医学管理料(特定内科医学管理)：短期滞在手術等基本料3の患者の場合は、自動で算定しない
	/// 20170310	HYJYU-5804対応
	/// 
	///▼▼1840ロジック▼▼</remarks>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1840HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        /// <summary>自ロジック反映対象</summary>
        string[] MyLogic = new string[] { "0-1840" };
        /// <summary>自ロジック読み込み対象日付</summary>
        string[] MyReadPast =new string[] {};

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

 
        public override uint[] GetLogicsHP() {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast() {
            return MyReadPast;
        }
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        /// <summary>
        /// Replaces the base start date with STARTDATE_201804, while ENDDATE keeps the base value.
        /// </summary>
        public override long STARTDATE() {
            return STARTDATE_201804;
        }
        public override long ENDDATE() {
            return base.ENDDATE();
        }

        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
 	        base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // The numeric arguments are passed as they stand under the 医科入院評価 label. Any check and
            // the actual calculation happen inside the base helper, which receives the current
            // logic and the record's own point value.
            SBL_SANTEI_CK_WITH_BUI(rec,
                2, 0, 80, 0, 96, 2,  // 医科入院評価
                logic, hoken[rec].MASTER_TEN());
        }
    }
}
