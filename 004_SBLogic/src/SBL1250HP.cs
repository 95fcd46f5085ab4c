/*
 * Assesses the current logic once through SBL_SANTEI_CK. It passes the record's SHOCHI_ID3,
 * SHOCHI_NCODE and MASTER_TEN together with a count numMM set under a date condition. One daily
 * past-record entry is returned by ReadPast.
 */
using System;
using System.Runtime.InteropServices;

using SBLBase;

namespace SBLogic
{
    // 1250	R6.5まで	日ごと	超音波診断
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("235c59cf-99ee-40a3-9847-9a8b6226493e")]
    public class SBL1250HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = new string[] { "0-1250" };
        string[] MyReadPast = new string[] { "1250,日,0,1,1250,0,0,0,1"  };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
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
            return (base.STARTDATE());
        }
        public override long ENDDATE()
        {
        return (base.ENDDATE());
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
            int numMM = 0;
            // numMM is set through SET_NUM, not by assignment. Because the surrounding HOKEN_IF is
            // a method call, a plain assignment inside it would run whatever the date.
            SET_NUM(ref numMM, 1);
            
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
            // Only this second SET_NUM, with 2, sits under the range from H8_START_DATE to
            // KEISAN_END_DATE; the first, with 1, does not.
            SET_NUM(ref numMM, 2);
            HOKEN_END_IF();

            // The count argument takes whichever value SET_NUM left in numMM.
            SBL_SANTEI_CODE_CK(rec, 4, 0,0,0,0
                ,numMM
                ,logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE() , hoken[rec].MASTER_TEN());
 }
    }
}
