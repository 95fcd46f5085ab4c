/*
 * Registers one logic number and, in CalcHP_Core, first books the master points for the current
 * record, then, inside a HOKEN_IF block on age under six, adds a surcharge. The surcharge's points
 * come from GETTEN_CODE, with TEN_CHU_NOU_YOUJI() as the fallback value. No past data is read, and
 * the date bounds come from the base class.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    //医療券２＿中心静脈注射用カテーテル挿入手技料
    //oya1136
    [Guid("56F73742-2F70-4765-A5B3-353E0862E3F1")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1136HP : SBLBaseHP, ISBLogicHP
    {
        //oya1136
        string[] MyLogic = new string[] { "0-1136" };
        //oya1136
        string[] MyReadPast = new string[] { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL1136HP()
        {
        }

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
            return MySBPhase;
        }

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);

        }

        protected override void CalcHP_Core()
        {
            // The base points are booked before the age test, so the surcharge below is added on
            // top of them; for example, NENREI() of 5 passes the test and 6 does not.
            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            // 6歳未満の場合、加算する
            HOKEN_IF(hoken[rec].NENREI() < 6);
			KASAN_STR(HokenDefined.CM_KASAN,HokenDefined.CM_CHU_CHU_YOU,HokenDefined.halgo6_tmpstr2,
				(double)GETTEN_CODE(HokenDefined.CM_KASAN,HokenDefined.CM_CHU_CHU_YOU,0,HokenDefined.TEN_CHU_NOU_YOUJI()));
            // When HO_FLAG() is true, rec moves to REC(), so any later step uses that record; this
            // plain C# if runs whether or not the HOKEN_IF condition held.
            if (HO_FLAG())
            {
                rec = REC();
            } 
			HOKEN_END_IF();
        }
    }

}
