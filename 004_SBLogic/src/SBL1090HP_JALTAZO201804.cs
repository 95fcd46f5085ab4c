/*
 * Implements logic 1090 on SBLBaseHP_JALTAZO201804. The class registers "0-1090" and reads no past
 * data. Its start date is the base's STARTDATE_201804 field, and its end date comes from the base.
 * CalcHP_Core first branches on the record's TANI_HOUR flag, then on SHOCHI_JIKAN thresholds of
 * 1.5 and 1. It passes a GETTEN variant of 1, 2, 0 or 4 to SBL_SANTEI.
 */
using System.Runtime.InteropServices;
using SBLBase;

using SailBoatLib;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1090HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        string[] MyLogic = new string[]{
            "0-1090"
        };
        string[] MyReadPast = new string[]
        {
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        
        public SBL1090HP_JALTAZO201804(){
        }

         public override uint[] GetLogicsHP() {return ParseMyLogic(MyLogic);}
         public override string[] ReadPast() {return MyReadPast;}
         public override void Init(object[] oVT) {base.Init(oVT);}
         /// <summary>
         /// The start date comes from the STARTDATE_201804 value rather than from base.STARTDATE(),
         /// while ENDDATE still defers to the base.
         /// </summary>
         public override long STARTDATE() {return STARTDATE_201804;}
         public override long ENDDATE() {return base.ENDDATE();}
         public override short SBPhase() {return (MySBPhase);}

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //●前段階予約があるため外部に公開しないように
        protected override void CalcHP_Core() {
            //1090 分娩誘発						
            //12の改正で３段階になっているので・・・				
            HOKEN_IF(hoken[rec].TANI_HOUR());
                // Strict comparisons: 1.5 hours exactly goes to the "> 1" branch, and 1 hour
                // exactly goes to the final else.
                HOKEN_IF(hoken[rec].SHOCHI_JIKAN()>1.5);
                    SBL_SANTEI( rec, rec, logic, (int)GETTEN(rec, 1090, 73, 4800, 1, HokenDefined.TEN_BUNBEN_KANSI3()), 1);
                    SETDENCD_LOC(rec, 1);
                HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN()> 1);
                    SBL_SANTEI( rec, rec, logic, (int)GETTEN(rec, 1090, 73, 4800, 2, HokenDefined.TEN_BUNBEN_KANSI2()), 1);
                    SETDENCD_LOC(rec, 2);
                HOKEN_ELSE();
                    // This branch passes variant 0 to GETTEN with TEN_BUNBEN_KANSI1 and sets no
                    // SETDENCD_LOC code.
                    SBL_SANTEI( rec, rec, logic, (int)GETTEN(rec, 1090, 73, 4800, 0, HokenDefined.TEN_BUNBEN_KANSI1()), 1);
                HOKEN_END_IF();
            // Without TANI_HOUR the hour value is not consulted and variant 4 is used.
            HOKEN_ELSE();
                SBL_SANTEI( rec, rec, logic, (int)GETTEN(rec, 1090, 73, 4800, 4, HokenDefined.TEN_BUNBEN_KANSI1()), 1);
            HOKEN_END_IF();
    }

    }
}
