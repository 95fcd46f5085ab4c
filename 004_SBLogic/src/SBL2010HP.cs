/*
 * Has the same parent-child shape as logic 2000, here with 2010 and 2011. SBL_MUKOU_KO_LC receives
 * both numbers and a receipt search limited to the same receipt, and the past-data request links
 * 2011 to 2010 monthly. Remaining members forward to SBLBaseHP or return fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false), Guid("4cf60295-b89c-4311-af57-b63d23c41755")]
    public class SBL2010HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Parent first, child second.
        /// </summary>
        private string[] MyLogic = new string[] { "0-2010", "0-2011" };

        /// <summary>
        /// Unlike the 2000 pair, the Table and GroupRel fields here are 0 and 1.
        /// </summary>
        private string[] MyReadPast = new string[] { "2011,月,0,1,2010,0,0,0,1" };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL2010HP()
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
            // oya_logic + 1 gives the child, so oya_logic 2010 yields 2011, matching MyLogic; the
            // two numbers must stay consecutive.
            SBL_MUKOU_KO_LC(rec, oya_logic, ((UInt32)(oya_logic + 1)),
                2,  // 系列末尾２桁：レセプト一覧は2
                0,  // 抽出開始レコード：現在のレコード
                80, // 並び替え順：レセプト番号（該当月の最新レセプト順）
                0,  // 抽出レセプト番号［自］
                96, // 検索する保険のみ同一レセプトからの抽出
                0);
        }
    }
}
