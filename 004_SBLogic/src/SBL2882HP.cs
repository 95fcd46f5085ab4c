/*
 * Declares a COM-visible logic module for the two codes in MyLogic, which GetLogicsHP converts
 * through ParseMyLogic. Init, STARTDATE, ENDDATE and CalcHP pass straight to SBLBaseHP. ReadPast
 * and SBPhase return the fixed fields. CalcHP_Core makes a single SBL_MUKOU_KO_LC call for the
 * current record.
 */
using System;
using SailBoatLib;
using System.Windows.Forms;
using strDefine = SBLBase.HokenDefined;

namespace SBLogic
{
    /// <summary>
    /// COM identifies the class by this Guid, so each module needs its own value.
    /// ClassInterfaceType.None means COM clients reach the class only through the interfaces it
    /// implements.
    /// </summary>
    [System.Runtime.InteropServices.Guid("0aa8d546-20c5-49c2-8b6a-2211f2fc3298")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SBL2882HP: SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        string[] MyLogic = {"0-2882","0-2883"};
        string[] MyReadPast = {};
        short MySBPhase = strDefine.SBPHASE_DEFAULT;

        /// <summary>    
        /// SBL2882のコンストラクタ成分    
        /// </summary>    
        /// <param></param>    
        public SBL2882HP()
        {

        }
        /// <summary>    
        /// SBL2882の業務論理    
        /// </summary>    
        /// <param name="AlgoHandle">ハンドル</param>    
        /// <param name="AlgoRec">レコード</param>    
        /// <param name="Algologic">論理</param>    
        /// <param name="Algo_Hoken_if_buf">保険のマルチ等参照(メソッドの引数等で設定されているものは不要)</param>    
        /// <returns></returns>    
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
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
            return this.MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // Passes the parent logic code and the next code (oya_logic + 1) as the pair to act
            // on. If oya_logic is 2882, the second code is 2883.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, strDefine.R_HOKEN_MUSHI);
        }
    }
}
