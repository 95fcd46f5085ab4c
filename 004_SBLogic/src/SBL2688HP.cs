/*
 * Pairs logic numbers 2688 and 2689. CalcHP_Core makes one SBL_MUKOU_KO_LC call on oya_logic and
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
	[Guid("35d2af92-3ed2-4492-b018-8a3b92d4abcc")]
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL2688HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = {
            "0-2688",
             "0-2689",
        };
        /// <summary>
        /// The entry is comma-separated; its first field is 2689 and its fifth is 2688, the two
        /// numbers in MyLogic, so renumbering MyLogic means updating this string too.
        /// </summary>
        string[] MyReadPast = {
                             "2689,月,0,1,2688,0,0,0,1",
        };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region ISBLogicHP メンバ

        public SBL2688HP()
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
           
            // The fixed arguments 2, 0, 80, 0, 96 and R_GAIRAI_REC are the same as in SBL2698HP's
            // call.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, HokenDefined.R_GAIRAI_REC);
            return;
        }

        #endregion


    }
}
