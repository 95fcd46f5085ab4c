/*
 * Handles logic 1844: CalcHP_Core makes one SBL_YUKOU_HI_TEN_LC call for the current record with
 * this class's logic. The other members return the fixed fields, parsed or as they are, or forward
 * to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;
namespace SBLogic
{
	[Guid("9ae76bd7-5239-4e19-bdad-58c413028fad")]
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1844HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns this single entry into the array that GetLogicsHP returns; MyReadPast
        /// stays empty and SBPhase returns the default phase.
        /// </summary>
        string[] MyLogic = { "0-1844" }; //循環器確認検査判定
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region ISBLogicHP メンバ

        public SBL1844HP()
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
            // The call passes rec and logic with the fixed arguments 5, five zeros and 1.
            // SBL1844HP_JALTAZO202004 makes the same call with HALGO_NO_ID_CHECK in place of the 0
            // just before logic.
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);

            return;
        }

        #endregion


    }
}
