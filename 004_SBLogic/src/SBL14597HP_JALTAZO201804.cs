/*
 * Limits logic 14597 to fewer than two calculations in a period. It collects matching records into
 * a record table and counts them. When a valid ID_SUUJI_SHUSHOKU code 5 record is found, its
 * one-month period supplies a cutoff date. Records dated before the cutoff are dropped from the
 * count. This file uses plain C# if and return rather than HOKEN_IF. The start date is the base's
 * STARTDATE_201804.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

using SailBoatLib;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL14597HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        string[] MyLogic = new string[]{
            "0-14597"
        };
        string[] MyReadPast = new string[]{
            "14597,月,6,1,14597,0,0,0,1"
        };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        
         public SBL14597HP_JALTAZO201804(){
        }

         public override uint[] GetLogicsHP() {return ParseMyLogic(MyLogic);}
         public override string[] ReadPast() {return MyReadPast;}
         public override void Init(object[] oVT) {base.Init(oVT);}
         public override long STARTDATE() {return STARTDATE_201804;}
         public override long ENDDATE() {return base.ENDDATE();}
         public override short SBPhase() {return (MySBPhase);}

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        //●前段階予約があるため外部に公開しないように
        protected override void CalcHP_Core() {	
		//14597 期間内に既に２回以上算定しているときは無効
            int S_houmon_rec;
            // This is the count at which the record is made invalid: two or more remaining
            // matches.
            int MIN_MORI = 2;
		
            // The table starts with five int slots. SBL_SEARCH_BY_LC receives it by ref and
            // returns the number of entries to read.
            Array gl_ShohouRecTbl_new = new int[5];
            int kensu = SBL_SEARCH_BY_LC(rec, logic, 2, -5, 80, 0, 208, 0, 0, 0, 0, 0, ref gl_ShohouRecTbl_new);
		
            S_houmon_rec = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 5, -1, 6,
                                                0,0,0,0,
                                                HokenDefined.R_MUKOU_MUSHI_REC, 0,0, 0, 0);
		
            // Without that record, or without a month from the period lookup, the raw count is
            // used unchanged.
            if( HOKEN_EXIST(S_houmon_rec) ) {
                int[] kikan = new int[3];
                CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_1MONTH, S_houmon_rec, ref kikan);
                // kikan holds year, month and day in that order. A month of 0 means no cutoff
                // date, and the count is left as is.
                if( kikan[1] != 0 ) {
                    DateTime limit_date = new DateTime(kikan[0], kikan[1], kikan[2]);
                    int cnt_syutoku = 0;
                    for (int ii = 0; ii < kensu; ii++) {
                        int j = (int)gl_ShohouRecTbl_new.GetValue(ii);
                        // year is stored as an offset from 1900, so 118 becomes 2018. An
                        // impossible year, month and day makes the DateTime constructor throw.
                        DateTime short_limit_date = new DateTime(hoken[j].year + 1900, (int)hoken[j].month, (int)hoken[j].day);
                        if (short_limit_date < limit_date) {
                            cnt_syutoku = cnt_syutoku + 1;
                        }
                    }
                    // Example: 3 matches with 1 before the cutoff leaves 2, which is still
                    // invalid. 2 matches with 1 before the cutoff leaves 1, which is calculated.
                    kensu = kensu - cnt_syutoku;
                }
            }

            // The return skips the SBL_SANTEI below, so a record is either invalidated or
            // calculated, never both.
            if (kensu >= MIN_MORI) {
                SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );  // 無効
                return;
            }
            SBL_SANTEI( rec, rec, logic, MASTER_TEN(rec), 1 );

        }

    }
}
