/*
 * Counts records under logic codes 4149 and 4871 with a single SBL_SANTEI_CK call on the T2_tenki
 * table, using the same arguments for both codes. ReadPast supplies the lookup lines and returns a
 * shorter list when HokenDefined.Hoken7Mode is set. The Guid attribute fixes the COM identity of
 * the class.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom;
using System.Windows.Forms;

using SBLBase;

namespace SBLogic
{
    [Guid("58cf8ac6-8ce9-4f3f-a0d7-342298b0d3fd")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4149HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-4149", "0-4871" };
        /// <summary>
        /// Five lines: four keyed by 4149 (one 月, three 生) and one keyed by 4871.
        /// </summary>
        string[] MyReadPast = {"4149,月,0,1,4149,0,0,0,1","4149,生,0,1,4149,0,0,0,4",
        "4149,生,0,1,4148,0,0,0,4","4149,生,0,1,1000,0,0,0,4",
        "4871,月,0,1,4871,0,0,0,1"};
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4149HP()
            : base()
        {
        }

        //判定するロジックコード
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        //当ロジック単独での参照テーブルを返す
        public override string[] ReadPast()
        {
            if (HokenDefined.Hoken7Mode)//医療保険は後期を更新するのでこちらを返す
            {
                // Only the two 月 lines are kept; the three 生 lines for 4149 are left out, and a
                // new array is built on each call.
                string[] retstr = { "4149,月,0,1,4149,0,0,0,1", "4871,月,0,1,4871,0,0,0,1" };
                return retstr;
            }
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
            return MySBPhase;
        }

        /*
        high-speed version entry
        */
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            // All checking is in CalcHP_Core, which passes hoken[rec].MASTER_TEN() for both codes.
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /*
        high-speed version algorithm core
       */
        protected override void CalcHP_Core()
        {
            /**** 判定ロジック ***/
            SBL_SANTEI_CK(rec, (int)SBLBase.TABLEcode.T2_tenki, 0, 80, 0, 96, 1, logic, hoken[rec].MASTER_TEN());
            /******/
        }
    }
}
