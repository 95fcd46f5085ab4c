/*
 * Pairs parent logic 2000 with child logic 2001 and, for each record, hands both to
 * SBL_MUKOU_KO_LC with fixed search settings. The past-data request ties 2001 to 2000 monthly.
 * Other members forward to SBLBaseHP or return fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("fc5f738e-4524-4829-bfbd-afa3d7f8623c")]
    public class SBL2000HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-2000", "0-2001" };

        /// <summary>
        /// KanaID 2001 with PiValue 2000: the child entry refers to the parent.
        /// </summary>
        private string[] MyReadPast = new string[] { "2001,月,1,0,2000,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2000HP()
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
            // The child number is derived as oya_logic + 1, so with oya_logic 2000 it is 2001, the
            // second MyLogic entry; the two numbers must stay adjacent. The cast makes the sum a
            // UInt32.
            SBL_MUKOU_KO_LC(rec, oya_logic, ((UInt32)(oya_logic + 1)),
                2,  // 系列末尾２桁：標準レセは2
                0,  // 抽出開始レコード：現在のレコード
                0,  // 並び替え順: 指定なし
                1,  // 抽出レコード［自］：先頭
                144,    // 検索する保険の組合せ
                0
                );
        }
    }
}
