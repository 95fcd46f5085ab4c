/*
 * Invalidates logic 14883 unless a 6347 record is also present. When that record exists,
 * CalcHP_Core does nothing further, and the outcome is left to SBLBaseHP. The class registers
 * "0-14883" and reads no past data.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

using SailBoatLib;

namespace SBLogic
{
    [Guid("FBBE845A-8C58-4317-B405-36627B5EB191")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14883HP : SBLBaseHP, ISBLogicHP {
        string[] MyLogic = new string[]{
            "0-14883"
        };
        string[] MyReadPast = new string[]{
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        
         public SBL14883HP(){
        }

         public override uint[] GetLogicsHP() {return ParseMyLogic(MyLogic);}
         public override string[] ReadPast() {return MyReadPast;}
         public override void Init(object[] oVT) {base.Init(oVT);}
         public override long STARTDATE() {return base.STARTDATE();}
         public override long ENDDATE() {return base.ENDDATE();}
         public override short SBPhase() {return (MySBPhase);}

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //●前段階予約があるため外部に公開しないように
        protected override void CalcHP_Core() {	
		//14883 通院在宅精神療法		
            HOKEN_IF( HOKEN_NOT_EXIST (SBL_SEARCH_1_BY_LC(rec, 6347, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) );  // 通院在宅精神療法(引落)以外なら
            // This is the only action in CalcHP_Core, and it runs only when no 6347 record is
            // found.
            SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );  // 無効
            // No else branch follows, so when 6347 exists the record's state is not changed here.
            HOKEN_END_IF();  // end
        }

    }
}
