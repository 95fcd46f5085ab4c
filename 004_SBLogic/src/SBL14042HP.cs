/*
 * Registers logic 14042 and hands its whole calculation to a single SBL_SANTEI_CK call on the
 * current record, using the record's master points. Apart from that call, the class only returns
 * its fixed logic list, its read-past setting and its phase, and forwards CalcHP, Init and the
 * date methods to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;
using HokenDefined = SBLBase.HokenDefined;
namespace SBLogic
{
    /// <summary>
    /// 療養指導料算定チェック (本点) 
    /// </summary>
    [
        ClassInterface(ClassInterfaceType.None),
        AutomationProxyAttribute(false),
        Guid("BB2952C2-5D7C-4ca3-BF0F-82360956DC24"),
    ]
    /*******************************************************************************
     * SBL14042(療養指導料)クラス 
     ******************************************************************************/
    public class SBL14042HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { "0-14042" };
        /// <summary>
        /// ReadPast returns this single entry as it stands.
        /// </summary>
        private string[] MyReadPast = { "14042,日,0,1,14042,0,0,0,1" };
        private short MySBPhase = (short)HokenDefined.SBPHASE_DEFAULT;

        //constructor
        public SBL14042HP()
            : base()
        {
        }
        #region ISBLogic メンバ

        //GetLogics 連動するロジック取得
        public override UInt32[] GetLogicsHP()
        {
            return (ParseMyLogic(MyLogic));
        }
        public override String[] ReadPast()
        {
            return (MyReadPast);
        }
        /// <summary>
        /// Only base initialisation takes place.
        /// </summary>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        public override Int64 STARTDATE()
        {
            return (base.STARTDATE());
        }
        public override Int64 ENDDATE()
        {
            return (base.ENDDATE());
        }
        public override Int16 SBPhase() //処理フェーズ
        {
            return (MySBPhase);
        }



        /// <summary>
        /// Forwards the handles to the base class unchanged.
        /// </summary>
        public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // Passes rec, the constant arguments, the current logic and MASTER_TEN for rec to the
            // shared calculation. No other checks run for this logic.
            SBL_SANTEI_CK(rec, 4, 0, 0, 0, 0, 1, logic, MASTER_TEN(rec));
        }

        #endregion
    }

}
