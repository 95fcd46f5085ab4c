/*
 * Computes the points for logic 1061, tiered by the count that SBL_COUNT_SUM_LC_MARUME returns:
 * five or more, three to four, or fewer. CalcHP forwards to the base class, and CalcHP_Core does
 * the work. It may skip entirely during a deferred DPC pass. Otherwise it counts matching records
 * under three same-insurance scopes and uses the differences between those counts to decide
 * whether to defer through DeferCall and possibly return. Finally it builds the total with
 * MAKE_TOTAL_MARUME and labels the count for the chosen tier.
 */
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;



namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]

    public partial class SBL1061HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
		#region ReadSetting
		/// <summary>
		/// Only logic 1061 is handled; the phase is the default one.
		/// </summary>
		string[] MyLogic = { "0-1061" };
		string[] MyReadPast = { };
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion

		#region constructor

		public SBL1061HP_JALTAZO202406()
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

        public override long  ENDDATE()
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
            base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
            return;	
        }

        protected override void CalcHP_Core()
	    {
            int iSameHoken = 0;
            int Maru_Kensakoumoku = 0;
            int total_ten;
            float kingaku;
            float kingaku_same;
            float kingaku_same2;
            int Maru_Kensakoumoku2;
            int Maru_Kensakoumoku3;
           
            // In DPC data mode 2, during a deferred call pass, nothing is calculated when the
            // result of logic 992 on this record has the HO_MUKOU bit set.
            if (HokenDefined.GB01.GB_G_DPCDataMode == 2 && HokenDefined.HC07.CurrentPhaseInDeferCall == 1)
            {
                int check = GETRONRIKEKKA(rec, 992);
                if ((check & HokenDefined.HO_MUKOU) != 0)
                {
                    return;
                }
            }

            // Scope flag for the first count. It drops to 0 under three conditions: late-phase
            // setting 1 or 2, KENSA_MARUME2 false, and CheckHokenChigai returning neither 1 nor 2.
            iSameHoken = HokenDefined.R_SAME_HOKEN;
            if (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1
                || HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 2)
            {
                if (!KENSA_MARUME2(rec)
                        && CheckHokenChigai(rec) != 1
                        && CheckHokenChigai(rec) != 2)
                {
                    // 自費の場合は健保と合算しない
                    iSameHoken = 0;
                }
            }

            // Three counts over the same logic, differing only in scope flag: iSameHoken,
            // R_SAME_HOKEN2 and R_SAME_HOKEN3. Mode 6 is passed when KENSA_MARUME2 holds, 5
            // otherwise. Only the first count and amount feed the tiers; the other two only steer
            // the deferral test.
            SBL_COUNT_SUM_LC_MARUME(rec, 
                                    new uint[] { logic, 0 }, 
                                    2,
                                    KENSA_MARUME2(rec)
                                    ? 6
                                    : 5,
                                    0, 0, 0, 0,
                                    iSameHoken,
                                    out Maru_Kensakoumoku,
                                    out kingaku);
            SBL_COUNT_SUM_LC_MARUME(rec,
                                    new uint[] { logic, 0 }, 
                                    2,
                                    KENSA_MARUME2(rec)
                                    ? 6
                                    : 5,
                                    0, 0, 0, 0,
                                    HokenDefined.R_SAME_HOKEN2,
                                    out Maru_Kensakoumoku2,
                                    out kingaku_same);
            SBL_COUNT_SUM_LC_MARUME(rec,
                                    new uint[] { logic, 0 }, 
                                    2,
                                    KENSA_MARUME2(rec)
                                    ? 6
                                    : 5,
                                    0, 0, 0, 0,
                                    HokenDefined.R_SAME_HOKEN3,
                                    out Maru_Kensakoumoku3,
                                    out kingaku_same2);


            // Deferral is considered only with late-phase setting 1 or 2, KENSA_MARUME2 false, and
            // the first count differing from the R_SAME_HOKEN2 count. It then needs either a
            // CheckHokenChigai result outside 0, 1 and 2, or a result other than 1 together with
            // the first count equal to the R_SAME_HOKEN3 count.
            if ((HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 || HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 2) && KENSA_MARUME2(rec) == false && Maru_Kensakoumoku != Maru_Kensakoumoku2)
            {
                if ((CheckHokenChigai(rec) != 0 && CheckHokenChigai(rec) != 2) || Maru_Kensakoumoku == Maru_Kensakoumoku3)
                {
                    // 外来料の計算を他保険の算定終了まで遅延させる
                    if (CheckHokenChigai(rec) != 1)
                    {
                        // Queues logic 18141 through DeferCall. It returns only for the main
                        // insurance under setting 1, or for a non-main one under setting 2;
                        // otherwise the calculation goes on now as well.
                        HokenDefined.HC07.DeferCall(PHALGO_STRUCT(), (int)logic, 18141, 1);
                        if ((HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 1 && HOKEN_HOUBETSU_IsShuhoken(rec) == 1)
                           || (HokenDefined.GS.SBL_KENSA_BUNTEN_LATEPHASE == 2 && HOKEN_HOUBETSU_IsShuhoken(rec) == 0))
                        {
                            return;
                        }
                    }
                }
            }
            // The tiers are chained through HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF
            // calls, not C# blocks. C# therefore runs every statement below in order, and the
            // markers must stay in this sequence around their statements. For example, a count of
            // 4 falls to the second tier, labelled 3 to 4.
            HOKEN_IF(Maru_Kensakoumoku >= 5);

            // The scope is R_1SHOHOU when KENSA_MARUME2 holds, otherwise R_1RAIIN, always ORed
            // with iSameHoken. The last argument is the tier's points from GETTEN: level 1 here,
            // level 2 in the next tier.
            total_ten = MAKE_TOTAL_MARUME(KENSA_MARUME2(rec) 
                                            ? HokenDefined.R_1SHOHOU | iSameHoken 
                                            : HokenDefined.R_1RAIIN | iSameHoken,
                                            new uint[] { logic, 0 },
                                            HokenDefined.CM_KASAN, 
                                            HokenDefined.TOTAL_KENSA1_BASE,
                                            Maru_Kensakoumoku,
                                            GETTEN(rec, 1061, 71, 2400, 1, HokenDefined.TEN_SHUKKETU1()));
            KENSAKOUMOKUNUMSTR_IJYOU(total_ten, 5);

            HOKEN_ELSE_IF(Maru_Kensakoumoku >= 3);

            total_ten = MAKE_TOTAL_MARUME(KENSA_MARUME2(rec) 
                                            ? HokenDefined.R_1SHOHOU | iSameHoken 
                                            : HokenDefined.R_1RAIIN | iSameHoken,
                                            new uint[] { logic, 0 },
                                            HokenDefined.CM_KASAN, 
                                            HokenDefined.TOTAL_KENSA1_BASE,
                                            Maru_Kensakoumoku,
                                            GETTEN(rec, 1061, 71, 2400, 2, HokenDefined.TEN_SHUKKETU2()));
            KENSAKOUMOKUNUMSTR_HANI(total_ten, 3, 4);


            HOKEN_ELSE();

            // The lowest tier passes the summed amount kingaku instead of fixed tier points and
            // labels the count with -1, -1.
            total_ten = MAKE_TOTAL_MARUME(KENSA_MARUME2(rec) 
                                            ? HokenDefined.R_1SHOHOU | iSameHoken 
                                            : HokenDefined.R_1RAIIN | iSameHoken,
                                            new uint[] { logic, 0 },
                                            HokenDefined.CM_KASAN, 
                                            HokenDefined.TOTAL_KENSA1_BASE,
                                            Maru_Kensakoumoku, 
                                            kingaku);
            KENSAKOUMOKUNUMSTR_HANI(total_ten, -1, -1);
            HOKEN_END_IF();

            return;
        }
        #endregion
    }
}
