using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// Uses the same Guid as SBL14789HP_JALTAZO201804, so a change to one of the two class
    /// registrations affects both.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1E8CCE7B-8F30-452d-A3F1-5996B38E2E63")]
    [AutomationProxy(false)]
    public class SBL14789HP : SBLBaseHP, ISBLogicHP
    {
        /*******************************************************************
	14789	遠隔連携診療料	主治医以外が遠隔連携診療を行った場合
*******************************************************************/
        // 算定対象診療行為記載
        private string[] MyLogic = new string[]{
		"0-14789"
        };

        // 過去検索条件記載
        private string[] MyReadPast = new string[]{
		""
        };

        // SB本体のリリース面（0 or 1）：ロジックの所属する面
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14789HP()
            : base()
        {
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <param name="oVT"></param>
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

        /// <summary>
        /// 基本クラスの共通ロジックのみで問題が無い場合は省略可能です。
        /// </summary>
        /// <param name="AlgoHandle"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// Unlike the dated revisions, this version has no same-day preventive-test exclusion.
        /// </summary>
        protected override void CalcHP_Core()
        {
            //「初診時」「再診時」「再診時」「往診」「電話等」の場合
            MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN, logic, 992U, null, new UInt32[] { 
					logic, //REI_RE	0
					981, 989, 997, //初診時、再診時、再診時
					14801,
					0 }, new UInt32[] {
					1925, 	// IGNORECODE1	: このレセプトに入っていれば無効
					5895,
					logic,
					0		}
			);
        }
    }
}
