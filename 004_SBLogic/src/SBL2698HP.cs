/*
 * Pairs logic numbers 2698 and 2699. CalcHP_Core makes one SBL_MUKOU_KO_LC call on oya_logic and
 * oya_logic + 1, and ReadPast supplies one past-record entry that names both numbers. The other
 * members return the fixed fields or forward to SBLBaseHP.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;
namespace SBLogic
{
	[Guid("cacb0278-80c0-4264-8940-3eca1e543e90")]
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL2698HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {
            "0-2698",
             "0-2699",
        };
        /// <summary>
        /// The entry is comma-separated; its first field is 2699 and its fifth is 2698, the two
        /// numbers in MyLogic, so renumbering MyLogic means updating this string too.
        /// </summary>
        string[] MyReadPast = {
                             "2699,月,0,1,2698,0,0,0,1",
        };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region ISBLogicHP メンバ

        public SBL2698HP()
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
           
            // The fixed arguments 2, 0, 80, 0, 96 and R_GAIRAI_REC are the same as in SBL2688HP's
            // call.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC);
            return;
        }

        #endregion


    }
}
