/*
 * Calculates logic 18973 and picks one of two point variants. The choice depends on whether an
 * earlier matching record lies within one year of the current record's date. In Hoken7Mode it
 * first adds a text entry and fills in the first-time wording, but only when the preceding search
 * finds no matching record. CalcHP forwards to the base class; CalcHP_Core writes the result
 * through SBL_SANTEI and SETDENCD_LOC.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;




namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public partial class SBL18973HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
		#region ReadSetting
		string[] MyLogic = { "0-18973" };
		string[] MyReadPast = { };
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion

		#region constructor

        public SBL18973HP_JALTAZO202406()
        {


        }

        #endregion

        #region Methods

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

        #endregion

        #region  CalcHP
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);  
            return;
        } 

        protected override void CalcHP_Core()
        {
            if (HokenDefined.Hoken7Mode)
            {
                // 慢性腎臓病透析予防指導管理料 初回
                // 重複チェック
                int rec_7 =
                SBL_SEARCH_1_BY_CODE(rec,
                            HokenDefined.ID_SUUJI_SHUSHOKU,
                            0, -1, 6, 0, 0, 0, 0,
                            HokenDefined.R_MUKOU_MUSHI_REC,
                            0, 0, 0, 0);

                // KASAN_AND_SETLOC adds the entry and returns its location in rec2. When HO_FLAG
                // is true, rec is reloaded from REC() so the later steps use the current record.
                int rec2 = 0;
                KASAN_AND_SETLOC(HokenDefined.ID_SUUJI_SHUSHOKU, 0, 0, ref rec2);
                if (HO_FLAG() == true)
                {
                    rec = REC();
                }
                // The first-time text is set on rec2 only when the search before the addition
                // found nothing.
                HOKEN_IF(HOKEN_NOT_EXIST(rec_7));
                    SET_SUUJI_SHUSHOKU(rec2, HokenDefined.TANNI_JIKOKU, "慢性腎臓病透析予防指導管理料 初回");
                HOKEN_END_IF();
            }



            // 慢性腎臓病透析予防指導管理料
            // 重複チェック
            int rec_x =
                SBL_SEARCH_1_BY_CODE(rec,
                            HokenDefined.ID_SUUJI_SHUSHOKU,
                            0, -1, 6, 0, 0, 0, 0,
                            HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0
                            );

            int[] tmp = new int[3];
            // tmp receives year, month and day for rec_x over R_ALL_B. The DateTime constructor
            // throws if these do not form a valid date.
            CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_ALL_B, rec_x, ref tmp);

            System.DateTime hiduke_old = new DateTime(tmp[0], tmp[1], tmp[2]);
            // The current date comes from the record, with YEAR1900 added to its stored year.
            System.DateTime hhzs_curMonth = new DateTime(hoken[rec].year + HokenDefined.YEAR1900,
                                                         hoken[rec].month,
                                                         hoken[rec].day);

            // １年以内の場合は、１マル
            HOKEN_IF(hiduke_old.AddYears(1) >= hhzs_curMonth);
            // Within a year the record takes variant 1 of its points and code. The bound is
            // inclusive: an earlier date exactly one year back still takes variant 1, and one day
            // further back takes variant 2. AddYears from 29 February lands on 28 February.
            SBL_SANTEI(rec, rec, logic, (int)GETTEN_CODE((int)hoken[rec].SHOCHI_ID3(),
                                                         hoken[rec].SHOCHI_NCODE(),
                                                         1, 250), 1);
            SETDENCD_LOC(rec, 1);

            HOKEN_ELSE();

            SBL_SANTEI(rec, rec, logic, (int)GETTEN_CODE((int)hoken[rec].SHOCHI_ID3(),
                                                         hoken[rec].SHOCHI_NCODE(),
                                                         2, 250), 1);
            SETDENCD_LOC(rec, 2);

            HOKEN_END_IF();
            return;
        }

        #endregion




    }
}
