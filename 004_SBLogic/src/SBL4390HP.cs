/*
 * Declares a COM-visible logic module for the four codes in MyLogic, shaped like the other modules
 * here. Lifecycle and date calls pass to SBLBaseHP, and ReadPast has no entries. CalcHP_Core books
 * the current record at its own master point value through SBL_SANTEI_CK.
 */
using System;
using SailBoatLib;
using System.Windows.Forms;
using strDefine = SBLBase.HokenDefined;

namespace SBLogic
{
    [System.Runtime.InteropServices.Guid("db18a846-0153-4b4b-aabf-e0ffcdbc494e")]
    [System.Runtime.InteropServices.AutomationProxy(false)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class SBL4390HP: SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic receives these strings as written. The four entries run in sequence from
        /// 4390 to 4393.
        /// </summary>
        string[] MyLogic = {"0-4390","0-4391","0-4392","0-4393"};
        string[] MyReadPast = {};
        short MySBPhase = strDefine.SBPHASE_DEFAULT;

        /// <summary>    
        /// SBL4390のコンストラクタ成分    
        /// </summary>    
        /// <param></param>    
        public SBL4390HP()
        {

        }
        /// <summary>    
        /// SBL4390の業務論理    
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
            // SBL4421HP and SBL4432HP pass a computed ten_buf here; this module passes
            // hoken[rec].MASTER_TEN() unchanged. It also passes 4 as the second argument where
            // those two modules pass 5.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());	//保険算定保存
        }
    }
}
