/*
 * Registers one logic number and passes the record, the logic and the current HO_FLAG() value to
 * cm_Chiiki_Kasan, unless an early exit applies. The exit applies only from H2604 on, and only
 * when a search for LC 14809 finds a record.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    //医療券２＿自立支援公費－月また３月
    //oya4070
    [Guid("AAF74344-6600-4302-BB3B-694F31607EB7")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4070HP : SBLBaseHP, ISBLogicHP
    {
        //oya4070
        string[] MyLogic = new string[] { "0-4070" };
        //oya4070
        string[] MyReadPast = new string[] { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL4070HP()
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
            // The && stops before the search when the date test fails, so for earlier dates
            // SBL_SEARCH_1_BY_LC is never called; for example, a date before H2604 goes straight
            // to cm_Chiiki_Kasan.
            if( (CHECK_KEISAN_HANNI( GET_KEISAN_DATE() , HokenDefined.H2604_START_DATE , HokenDefined.KEISAN_END_DATE ) )
                && ( HOKEN_EXIST( SBL_SEARCH_1_BY_LC( rec , 14809,8,0,0,0,0,0,0,0,0,0 ) ) )){
                return;
            }
            
            cm_Chiiki_Kasan(rec, logic, HO_FLAG());
        }
    }


}
