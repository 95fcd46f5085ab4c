/*
 * Logic for code 14789 built on SBLBaseHP_JALTAZO201804. MyLogic holds the literal "0-14789", not
 * a constant, and MyReadPast has a single element. Init, STARTDATE, ENDDATE and CalcHP delegate to
 * the base class. CalcHP_Core makes one MUKOU_KO_LC_ID1_REI_REIS call with R_1RAIIN, logic and
 * 992U, passing two code arrays that each end in 0.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E05F91E5-826A-4897-BC23-10BA216DA88C")]
    [AutomationProxy(false)]
    public class SBL14789HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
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

        public SBL14789HP_JALTAZO201804()
            : base()
        {
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            // The literal "0-14789" is parsed the same way as the "0-" + constant entries in the
            // other classes.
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
        /// The first array starts with logic and holds 981, 989, 997, 14801 and
        /// LogicPair.GetLogic(1938, 16715). Its inline comment says a same-day preventive test
        /// voids this code. The second array holds 1925, 5895 and logic, and any code added to
        /// either array belongs before the closing 0.
        /// </summary>
        protected override void CalcHP_Core()
        {
            //「初診時」「再診時」「再診時」「往診」「電話等」の場合
            MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN, logic, 992U, null, new UInt32[]{ 
					logic, //REI_RE	0
					981, 989, 997, //初診時、再診時、再診時
					14801,
					LogicPair.GetLogic(1938, 16715), //予防検査を同日算定している場合は、受けた場合であっても、無効とする
					0 }, 
				new UInt32[]{ 
					1925, 	// IGNORECODE1	: このレセプトに入っていれば無効
					5895,
					logic,
					0		}
			);
        }
    }
}
