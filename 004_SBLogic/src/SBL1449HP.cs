/*
 * Registers one logic code and evaluates it through a single SBL_YUKOU_HI_TEN_LC call on the
 * current record. SBL1903HP makes the identical call under a different code. All other members
 * return fixed fields or defer to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /**
     * 高額療養費の判定
     */
    [Guid("4a856f4e-8e14-4022-b5fd-59baae0f826e"), 
    ClassInterface(ClassInterfaceType.None),
    AutomationProxy(false)]
    public class SBL1449HP : SBLBaseHP, ISBLogicHP
    {

        #region  "ビジネスロジック区分番号・カウンタ前読みデータ文字列設定"
        string[] MyLogic = { "0-1449" };
        string[] MyReadPast = new string[0];
        /// <summary>
        /// SBPhase returns this value; all nine classes shown use this same default phase.
        /// </summary>
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        public SBL1449HP()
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
        /// <summary>
        /// Both date overrides return the base value untouched.
        /// </summary>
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
            // No point value from hoken[rec] is passed; only rec, logic and literals reach this
            // call.
            SBL_YUKOU_HI_TEN_LC(rec, 5, 0, 0, 0, 0, 0, logic, 1);
        }

    }
}
