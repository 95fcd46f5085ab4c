/*
 * Registers logic numbers 1822 and 5254 for one COM-visible logic class and, in CalcHP_Core, makes
 * a single SBL_MUKOU_KO_LC_SHOHOU_ID1 call for the current record. The other members return the
 * fixed fields, parsed or as they are, or forward to SBLBaseHP unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;
namespace SBLogic
{
	/// <summary>
	/// The fixed Guid is the class's COM identity, and ClassInterfaceType.None exposes the class
	/// only through the interfaces it implements, here ISBLogicHP; changing the Guid gives the
	/// class a new COM identity.
	/// </summary>
	[Guid("b96573a4-ed10-474b-964c-41af638a81af")]
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1822HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// GetLogicsHP passes these "0-n" strings through ParseMyLogic, and both numbers appear
        /// again in the CalcHP_Core call.
        /// </summary>
        string[] MyLogic = { "0-1822","0-5254" }; //胸腔穿刺
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region ISBLogicHP メンバ

        public SBL1822HP()
            : base()
        { }

        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        override public void Init(object[] oVT)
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
        /// 計算メイン処理
        /// </summary>
        override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            

            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 計算メイン処理
        /// </summary>
        override protected void CalcHP_Core()
        {
            // 1822 and 5254 here are the two logic numbers from MyLogic, so changing one means
            // changing both places; the 5254 array and the GAZOU/KENSA array each end with a 0
            // entry.
            SBL_MUKOU_KO_LC_SHOHOU_ID1(rec, 1822, 992, new uint[] { 5254, 0 }, new uint[] { (uint)HokenDefined.GAZOU,(uint)HokenDefined.KENSA, 0}, 5, 0, 0, 0, 0, 0);
        }

        #endregion


    }
}
