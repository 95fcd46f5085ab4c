/*
 * Computes logic 1014 for each record with a single SBL_SANTEI_CK call that takes the record's own
 * master points. The other members forward to SBLBaseHP or return the class's fields.
 * ClassInterfaceType.None means COM clients reach the class only through its interfaces, such as
 * ISBLogicHP.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("5ba011e5-b78d-4cd9-975d-0f1d74dd3555")]
    public class SBL1014HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-1014" };

        /// <summary>
        /// One monthly past-data request; its KanaID and PiValue are both 1014, so it refers to
        /// this same logic number.
        /// </summary>
        private string[] MyReadPast = new string[] 
        { "1014,月,0,1,1014,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1014HP()
        {
        }

        public override UInt32[] GetLogicsHP()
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

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

        public override void CalcHP(Int32 AlgoHandle,
                                          Int32 AlgoRec,
                                          Int32 Algologic,
                                          Int32 Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            // No condition comes before this call, so every record that reaches CalcHP_Core goes
            // to SBL_SANTEI_CK with points from hoken[rec].MASTER_TEN().
            SBL_SANTEI_CK(rec,
							2,		// 系列末尾２桁：標準２
                          0,		// 抽出開始レコード
                          80,		// 並び替え順（ｿｰﾄ1位==レセ古い順）
                          0,		// 抽出患者番号[自]
                          96,		// 検索する保険のみ同一レセプトからの抽出
                          1,        // 抽出レコード[自]
                          logic,    // このロジック番号の判定結果を
                          hoken[rec].MASTER_TEN());   // このレコードの点数へ
        }
    }
}
