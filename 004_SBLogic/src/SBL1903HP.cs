/*
 * Registers one logic code and runs the same SBL_YUKOU_HI_TEN_LC call, with the same literal
 * arguments, as SBL1449HP; only the code string and class identity differ. All other members
 * return fixed fields or forward to SBLBaseHP. Changing the shared call's arguments in one file
 * but not the other makes the two diverge.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /**
     * 窓口負担額設定
     */
    [Guid("cd429919-ad70-4b7e-bb6b-876ab1741d17"), 
    ClassInterface(ClassInterfaceType.None),
    AutomationProxy(false)]
    public class SBL1903HP : SBLBaseHP, ISBLogicHP
    {
        #region  "ビジネスロジック区分番号・カウンタ前読みデータ文字列設定"
        /// <summary>
        /// ParseMyLogic parses this each time GetLogicsHP is called; nothing caches the result
        /// here.
        /// </summary>
        string[] MyLogic = {"0-1903" };
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        public SBL1903HP()
        {
            
        }

        #region "Properties"
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        #endregion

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

        //共通
        public override short SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // The active logic is passed in, so the call follows the registered code.
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
        }

    }
}
