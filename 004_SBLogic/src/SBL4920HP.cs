/*
 * Serves three logic codes, 4920 to 4922, from one class. For whichever of them is being
 * calculated it makes one base-class call that carries the current logic value. No past-read
 * entries are declared, and the other members return fields or forward to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// SBL4920HP の概要の説明です。
    /// </summary>
    [Guid("b57308f8-b14a-49b5-91f9-39794427a7c0")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4920HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// All three entries go to ParseMyLogic in GetLogicsHP, so the class registers for each of
        /// them.
        /// </summary>
        string[] MyLogic = new string[] { "0-4920", "0-4921", "0-4922" };
        string[] MyReadPast = new string[] { };//UPDATE_HANDAN
        short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

        /// <summary>
        /// SBL4920HP の新しいインスタンスを初期化します。
        /// </summary>
        public SBL4920HP()
        {
        }

        #region ISBLogicHP メンバ

        #region ISBLogicHP メンバ

        public override uint[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }
        public override string[] ReadPast()
        {
            return (MyReadPast);
        }

        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        public override long STARTDATE()
        {
            return (base.STARTDATE());
        }

        public override long ENDDATE()
        {
            return (base.ENDDATE());
        }

        public override short SBPhase()
        {
            return (MySBPhase);
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Because logic is passed in rather than a fixed code, this one line serves all three
            // codes; SBL4931HP makes the same call on its fallback path.
            SBL_YUKOU_HI_TEN_LC(rec, 6, 0, 0, 0, 0, 0, logic, 1);
        }
        #endregion


        #endregion
    }
}
