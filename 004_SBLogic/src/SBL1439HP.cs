/*
 * Runs the same SBL_SANTEI_CK call as SBL1428HP, with the record's MASTER_TEN value, but registers
 * it under two logic codes instead of one. The active code reaches CalcHP_Core through the
 * inherited logic member. The rest of the class returns fixed fields or forwards to SBLBaseHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /**
     * 地方公務員災害補償制度（外来レセ等に記載の場合の点数３０対応）
     */
    [Guid("284637ec-4a23-4670-96d1-92ba6a707366"), 
    ClassInterface(ClassInterfaceType.None),
    AutomationProxy(false)]
    public class SBL1439HP : SBLBaseHP, ISBLogicHP
    {

        #region  "ビジネスロジック区分番号・カウンタ前読みデータ文字列設定"
        /// <summary>
        /// Holds two code strings, each parsed by ParseMyLogic into the uint array that GetLogicsHP
        /// returns.
        /// </summary>
        string[] MyLogic = { "0-1439", "0-1440"};
        string[] MyReadPast = new string[0];
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        #endregion

        public SBL1439HP()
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
            // Passes logic rather than a literal, so one body serves both registered codes.
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
        }

    }
}
