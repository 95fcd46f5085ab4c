/*
 * Registers logic 1052 in its place and, in CalcHP_Core, sets the current record to the HO_MUKOU
 * state when two nested conditions hold: the calculation date passes a range check bounded by 0
 * and H14_START_DATE, and the record is outpatient and passes CK_INAI with R_1MONTH and
 * TAIIN_RAIIN_NO. The other overrides return the fixed fields below or pass straight to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
    /// <summary>
    /// 901037IOからの経過措置年数が1年以内である保険者
    /// </summary>
    [Guid("494adf03-2929-4411-8488-caabfd57e4d8")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
	public class SBL1042HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
        private string[] MyLogic = { "0-1042" };
        /// <summary>
        /// Both read specifications start with 1042 and differ only in the fifth field (2201,
        /// 4592).
        /// </summary>
        private string[] MyReadPast = { "1042,月,1,0,2201,0,0,0,1", "1042,月,1,0,4592,0,0,0,1" };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// コンストラクタ
		/// 何も書かないでください
		/// </summary>
		public SBL1042HP()
		{
		}
		
        /// <summary>
        /// 初期化用
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 過去データ読込用
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            // Returns the field itself, so a caller that changes the array changes it for later
            // calls too.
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
            return;
        }

        protected override void CalcHP_Core()
        {
            // Outer check on the calculation date; it stays open until the HOKEN_END_IF at the
            // end.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, SBLBase.HokenDefined.H14_START_DATE));
            {
                HOKEN_IF(hoken[rec].IS_GAIRAI() && CK_INAI(SBLBase.HokenDefined.R_1MONTH, SBLBase.HokenDefined.TAIIN_RAIIN_NO));
                {
                    //状態判定
                    SBL_JYOUTAI_KETUSTEI(rec, logic, SBLBase.HokenDefined.HO_MUKOU);
                }
                HOKEN_END_IF();
            }
            // Closes the date check. Calls are balanced inner first, so a new HOKEN_IF needs its
            // own HOKEN_END_IF in matching order.
            HOKEN_END_IF();
            return;
        }
    }
}
