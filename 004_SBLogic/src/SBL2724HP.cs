/*
 * Registers two consecutive logic numbers plus one past-read string. For each record, it calls
 * SBL_MUKOU_KO_LC with oya_logic and oya_logic + 1, but only inside a HOKEN_IF that compares the
 * prescription with the previous record.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    //指標０＿特殊指標（凍結融解保管料）（２６年度以降）
    //oya2724
    [Guid("806B0AE9-1531-4EAC-889A-276C159D3202")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL2724HP : SBLBaseHP, ISBLogicHP
    {
        //oya2724
        string[] MyLogic = new string[] { "0-2724" , "0-2725"};
        //oya2724
        string[] MyReadPast = new string[] { "2725,月,0,1,2724,0,0,0,1" };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL2724HP()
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
			// Compares rec with the record just before it; the call below is reached only through
			// this HOKEN_IF and passes 2, 80 and 96, where SBL2370HP passes 5 and zeros to the
			// same method.
			HOKEN_IF(hoken[rec].IS_NOT_SAME_SHOHOU(rec - 1));
            SBL_MUKOU_KO_LC(
				rec ,
				oya_logic,
				oya_logic+1,
				2 ,
				0 ,
				80 ,
				0,
				96 ,
				0);
			HOKEN_END_IF();
        }
    }

}
