/*
 * Logic 14797 fits the SBLBaseHP pipeline like its neighbours, but it requests earlier records
 * through ReadPast. CalcHP_Core has no HOKEN_IF branch: every call goes straight to SBL_SANTEI_CK,
 * so nothing in this class marks the record HO_MUKOU. The remaining overrides forward to the base
 * unchanged.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SBLogic{
    /// <summary>
    /// ロジッククラス　１４７９７：２０１８年４月以降：外来・在宅基本診療料（外来緩和ケア管理）
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5B12C9F2-A268-4558-8551-B0E013D58DE7")]
    [AutomationProxyAttribute(false)]
    public class SBL14797HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
    {
        private string[] MyLogic = { 
                                     "0-14797", // ロジック
                                     };

        /// <summary>
        /// The single condition names 14797 in both its first and fifth fields. By contrast, the
        /// two entries for logic 1263 have fifth fields that differ from their own number.
        /// </summary>
        private string[] MyReadPast = { 
                                     "14797,月,1,0,14797,0,0,0,1", // 診療行為取得条件
                                     };
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


        public override uint[] GetLogicsHP()
        {
            return this.ParseMyLogic(this.MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }



        public SBL14797HP()
            : base()
        {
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
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // 外来・在宅基本診療料（外来緩和ケア管理）
            this.SBL_SANTEI_CK(rec,
                                        2,
                                        0,
                                        0,
                                        1,
                                        0,
                                        1,
                                        logic, MASTER_TEN(rec));

        }


    }
}
