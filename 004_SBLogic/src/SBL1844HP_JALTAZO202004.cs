/*
 * Handles logic 1844 on top of SBLBaseHP_JALTAZO202004 rather than SBLBaseHP. CalcHP_Core makes
 * one SBL_YUKOU_HI_TEN_LC call, and the other members return the fixed fields or forward to the
 * base class.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;
namespace SBLogic
{
    /// <summary>
    /// ClassInterfaceType.None exposes the class to COM only through the interfaces it implements,
    /// here ISBLogicHP.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1844HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
    {
        string[] MyLogic = { "0-1844" }; //循環器確認検査判定
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region ISBLogicHP メンバ

        public SBL1844HP_JALTAZO202004()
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
        override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic,int Algo_Hoken_if_buf)
        {
           

            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 計算メイン処理
        /// </summary>
        override protected void CalcHP_Core()
        {
            // The argument just before logic is HokenDefined.HALGO_NO_ID_CHECK rather than 0;
            // every other argument matches the call in SBL1844HP.
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, HokenDefined.HALGO_NO_ID_CHECK, logic, 1);
        }

        #endregion


    }
}
