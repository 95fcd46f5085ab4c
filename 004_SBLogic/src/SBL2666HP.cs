/*
 * Covers logic numbers 2666 and 2667 with one class. CalcHP_Core passes oya_logic and oya_logic +
 * 1 to a single SBL_MUKOU_KO_LC call, and the other members return the fixed fields or forward to
 * SBLBaseHP unchanged.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;
namespace SBLogic
{
	[Guid("b1540544-5ec5-4fff-8df0-715ffb2c8c37")]
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL2666HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// The two entries are consecutive numbers, which matches the oya_logic and oya_logic + 1
        /// pair passed in CalcHP_Core.
        /// </summary>
        string[] MyLogic = {
            "0-2666",
             "0-2667",
        };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region ISBLogicHP メンバ

        public SBL2666HP()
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
           
            // SBL2688HP and SBL2698HP pass 2, 0, 80, 0, 96 and R_GAIRAI_REC after the logic pair;
            // this call passes 5 followed by five zeros.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
            return;
        }

        #endregion


    }
}
