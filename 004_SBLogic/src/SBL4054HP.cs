/*
 * Works out the amount for logic 4054 on the current record rec and posts it with SBL_SANTEI,
 * along with amounts for related records found by SBL_SEARCH_1_BY_LC. SBLBaseHP receives Init and
 * CalcHP, and this class supplies the logic list, an empty ReadPast list, the phase and the
 * CalcHP_Core body. CalcHP_Core reads three period counts, walks a long decision tree over which
 * codes exist on rec while building the main amount in INYU_PERIOD00, posts that amount, and then
 * makes one GENNGAKU call chosen by a final set of codes. The tree is written as HOKEN_IF,
 * HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls, so its shape exists only in the order and
 * pairing of those calls.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;

using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// The fixed GUID gives the class a stable COM identity. ClassInterfaceType.None stops .NET
	/// from generating a class interface, so COM clients reach the object only through the
	/// interfaces it implements, here ISBLogicHP. AutomationProxy(false) turns off the automation
	/// marshaler for it.
	/// </summary>
	[GuidAttribute("49c6ab02-dd60-428c-9bca-ed6a0b13a341")]
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL4054HP : SBLBaseHP, ISBLogicHP
	{
		/// <summary>
		/// GetLogicsHP passes this one-entry list to ParseMyLogic. The 4054 inside it is the same
		/// number passed as the second argument to most GETTEN calls in CalcHP_Core, so the two
		/// should be changed together.
		/// </summary>
		private String[] MyLogic = new String[] { "0-4054" };

		/// <summary>
		/// Empty array returned as is by ReadPast, and the same instance is returned on every call.
		/// </summary>
		private String[] MyReadPast = new String[] { };

		/// <summary>
		/// Fixed at the base default and returned unchanged by SBPhase; nothing in this class
		/// assigns it again.
		/// </summary>
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// COM creates the object through a public parameterless constructor, so this one must stay
		/// even though it is empty. All set-up is left to Init.
		/// </summary>
		public SBL4054HP()
		{

		}

		/// <summary>
		/// Parses MyLogic again on every call rather than caching the result, so the returned array
		/// always reflects the field.
		/// </summary>
		public override UInt32[] GetLogicsHP()
		{
			return(ParseMyLogic(MyLogic));
		}

		/// <summary>
		/// Returns the field itself, not a copy, so a caller that writes into it changes what the
		/// next caller sees. With an empty array there is nothing to change.
		/// </summary>
		public override String[] ReadPast()
		{
			return(MyReadPast);
		}

		/// <summary>
		/// Forwards the variant array to the base unchanged. This class adds no set-up, so anything
		/// CalcHP_Core reads from base state must already be filled in by the base here.
		/// </summary>
		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// STARTDATE and ENDDATE both return the base value unchanged. The class adds no date
		/// window of its own.
		/// </summary>
		public override Int64 STARTDATE()
		{
			return(base.STARTDATE());
		}

		public override Int64 ENDDATE()
		{
			return(base.ENDDATE());
		}

		/// <summary>
		/// Reports MySBPhase, which is fixed at construction.
		/// </summary>
		public override Int16 SBPhase()
		{
			return(MySBPhase);
		}

		/// <summary>
		/// Passes all four handles straight to the base. Nothing in this class calls CalcHP_Core,
		/// which overrides a base member, so it runs only when base code calls it.
		/// </summary>
		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// Reads its inputs through base members (rec, logic, hoken, HO_FLAG) and writes its
		/// results through SBL_SANTEI, KASAN and GENNGAKU, returning nothing. Every statement is an
		/// ordinary method call, so C# runs every line and evaluates every argument, including each
		/// SBL_SEARCH_1_BY_LC, whichever branch the HOKEN_ calls stand for. Any branch effect
		/// depends on state the base keeps between those calls. When editing, keep each HOKEN_IF
		/// paired with its HOKEN_END_IF and keep the else parts between them.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// INYU_PERIOD0 has two roles below. In the 7037 and 7038 arms it is a day limit of 30
			// or 40, and in the 7049, 7050 and 7051 arms it is a FALSE/TRUE flag. Each of those
			// arms sets it before reading it.
			Int32 INYU_PERIOD0 = 0;
			Int32 INYU_PERIOD3 = 0;
			// INYU_PERIOD00 carries the main amount. KANKORYOFORROUJIN, SET_NUM_LOGIC and SET_NUM
			// write it, ADD_LOGIC receives it by ref, and the single SBL_SANTEI call after the
			// tree posts it against rec.
			Int32 INYU_PERIOD00 = 0;
			Int32 INYU_PERIOD1 = 0;
			Int32 INYU_PERIOD2 = 0;
			Int32 INYU_CK = 0;
			// SANTEI_REC is reused for each related record looked up below, and every assignment
			// overwrites it, so its value holds only until the next search assigned to it.
			// SANTEI_REC2, JIKAN_REC and INYU_CK do the same for the 5312, 5313 and 5332 lookups.
			Int32 SANTEI_REC = 0;
			Int32 SANTEI_REC2 = 0;
			Int32 JIKAN_REC = 0;

			// This is a real C# if. When HO_FLAG() is false the three counts stay 0, so every
			// later test such as INYU_PERIOD1 <= 30 or INYU_PERIOD3 <= 2 comes out true and the
			// first tier is chosen. With INYU_PERIOD1 = 31, by contrast, the 30-day tests fail and
			// the second rate is used.
			if (this.HO_FLAG())
			{
				SBLBase.HokenDefined.SBLF.MI_SBL_GET_NYUIN_PERIOD(this.PHALGO_STRUCT(), this.rec, out INYU_PERIOD3, out INYU_PERIOD2, out INYU_PERIOD1);
			}
	
			// This is the top split. When MI_SBL_HAS_HOKENSHURUI, called with 4, or
			// SEIHO_AGE70OVER holds for rec, the amount comes from KANKORYOFORROUJIN alone. Every
			// other case goes into the HOKEN_ELSE two lines down, which stays open until the
			// HOKEN_END_IF just before the main posting. C# short-circuits the ||, so
			// SEIHO_AGE70OVER is not called when the first test is already true.
			this.HOKEN_IF(SBLBase.HokenDefined.SBLF.MI_SBL_HAS_HOKENSHURUI(this.PHALGO_STRUCT(), 4) || this.SEIHO_AGE70OVER(this.rec));
			// KANKORYOFORROUJIN fills INYU_PERIOD00 through an out parameter, so the value it
			// writes replaces whatever the variable held.
			this.KANKORYOFORROUJIN(out INYU_PERIOD00);
			this.HOKEN_ELSE();
			// Opens a chain over the groups 7018 to 7024 that shows whether any of them exists on
			// rec. The inner HOKEN_IF and HOKEN_ELSE_IF calls then test each code again one by
			// one. Every search here runs in C#, so all seven lookups happen even when the first
			// one matches.
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7018, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7019, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7020, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7021, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7022, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7023, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7024, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7018, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			// For 7018 the rate depends on INYU_PERIOD1: at 30 or less GETTEN uses index 1, and
			// otherwise it uses index 2 further down. For example, 12 gives index 1 and 45 gives
			// index 2.
			this.HOKEN_IF(INYU_PERIOD1 <= 30);
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 1, HokenDefined.TEN_KANGO_2_1_1()), 7018);
			// If 7011, 7007 or 7008 is also on rec, a second SET_NUM_LOGIC on INYU_PERIOD00
			// follows the one above, tagged with that code. Its GETTEN_LOC index, 1 here, matches
			// the period case it sits in, and 7011 is tested before 7007 and 7008.
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_2_1_1_R()), 7011);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7007, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_2_1_1_K()), 7007);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7008, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_2_1_1_K()), 7008);
			this.HOKEN_END_IF();
			// The over-30 case repeats the same steps with GETTEN index 2 and GETTEN_LOC index 2.
			this.HOKEN_ELSE();
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 2, HokenDefined.TEN_KANGO_2_1_2()), 7018);
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 2, HokenDefined.TEN_KANGO_2_1_2_R()), 7011);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7007, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 2, HokenDefined.TEN_KANGO_2_1_2_K()), 7007);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7008, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 2, HokenDefined.TEN_KANGO_2_1_2_K()), 7008);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// After the period split, a 7016 or 7017 code adds to INYU_PERIOD00 through ADD_LOGIC
			// rather than setting it, with 7016 taking precedence. For 7018 these use GETTEN
			// indexes 52 and 5.
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7016, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 52, HokenDefined.TEN_KANGO_2_1_A()), 7016);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7017, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 5, HokenDefined.TEN_KANGO_2_1_B()), 7017);
			this.HOKEN_END_IF();
			// Groups 7019, 7020 and 7021 follow the 7018 pattern exactly: a 30-day split, then a
			// 7011/7007/7008 override, then a 7016/7017 addition. Only the GETTEN indexes and the
			// HokenDefined rate functions differ.
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7019, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(INYU_PERIOD1 <= 30);
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 6, HokenDefined.TEN_KANGO_25_1_1()), 7019);
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_25_1_1_R()), 7011);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7007, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_25_1_1_K()), 7007);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7008, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_25_1_1_K()), 7008);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE();
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 7, HokenDefined.TEN_KANGO_25_1_2()), 7019);
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 2, HokenDefined.TEN_KANGO_25_1_2_R()), 7011);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7007, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 2, HokenDefined.TEN_KANGO_25_1_2_K()), 7007);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7008, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 2, HokenDefined.TEN_KANGO_25_1_2_K()), 7008);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7016, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 9, HokenDefined.TEN_KANGO_25_1_A()), 7016);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7017, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 10, HokenDefined.TEN_KANGO_25_1_B()), 7017);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7020, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(INYU_PERIOD1 <= 30);
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 11, HokenDefined.TEN_KANGO_3_1_1()), 7020);
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_3_1_1_R()), 7011);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7007, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_3_1_1_K()), 7007);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7008, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_3_1_1_K()), 7008);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE();
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 12, HokenDefined.TEN_KANGO_3_1_2()), 7020);
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 2, HokenDefined.TEN_KANGO_3_1_2_R()), 7011);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7007, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 2, HokenDefined.TEN_KANGO_3_1_2_K()), 7007);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7008, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 2, HokenDefined.TEN_KANGO_3_1_2_K()), 7008);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7016, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 14, HokenDefined.TEN_KANGO_3_1_A()), 7016);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7017, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 15, HokenDefined.TEN_KANGO_3_1_B()), 7017);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7021, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(INYU_PERIOD1 <= 30);
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 16, HokenDefined.TEN_KANGO_35_1_1()), 7021);
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_35_1_1_R()), 7011);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7007, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_35_1_1_K()), 7007);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7008, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_35_1_1_K()), 7008);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE();
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 17, HokenDefined.TEN_KANGO_35_1_2()), 7021);
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 2, HokenDefined.TEN_KANGO_35_1_2_R()), 7011);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7007, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 2, HokenDefined.TEN_KANGO_35_1_2_K()), 7007);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7008, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 2, HokenDefined.TEN_KANGO_35_1_2_K()), 7008);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7016, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 19, HokenDefined.TEN_KANGO_35_1_A()), 7016);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7017, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 20, HokenDefined.TEN_KANGO_35_1_B()), 7017);
			this.HOKEN_END_IF();
			// Groups 7022, 7023 and 7024 have no INYU_PERIOD1 split. They set one rate, apply the
			// 7011/7007/7008 override with GETTEN_LOC index 1 and then the 7016/7017 addition.
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7022, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 21, HokenDefined.TEN_KANGO_4_1()), 7022);
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_4_1_R()), 7011);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7007, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_4_1_K()), 7007);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7008, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_4_1_K()), 7008);
			this.HOKEN_END_IF();
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7016, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 23, HokenDefined.TEN_KANGO_4_1_A()), 7016);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7017, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 24, HokenDefined.TEN_KANGO_4_1_B()), 7017);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7023, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 25, HokenDefined.TEN_KANGO_5_1()), 7023);
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_5_1()), 7011);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7007, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_5_1_K()), 7007);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7008, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_5_1_K()), 7008);
			this.HOKEN_END_IF();
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7016, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 26, HokenDefined.TEN_KANGO_5_1_A()), 7016);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7017, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 27, HokenDefined.TEN_KANGO_5_1_B()), 7017);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7024, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 28, HokenDefined.TEN_KANGO_6_1()), 7024);
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7011, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_6_1()), 7011);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7007, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_6_1_K()), 7007);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7008, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN_LOC(this.rec, 1, HokenDefined.TEN_KANGO_6_1_K()), 7008);
			this.HOKEN_END_IF();
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7016, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 29, HokenDefined.TEN_KANGO_6_1_A()), 7016);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7017, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 30, HokenDefined.TEN_KANGO_6_1_B()), 7017);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// This lookup sits after the 7018 to 7024 chain has closed, so it runs for all of
			// those groups. Its search uses 6 as the second argument, where the code checks on rec
			// use 8.
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5331, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			// Each code from 7025 to 7032 posts the related 5331 record with its own GETTEN_LOC
			// index, from 1 to 8, and then tags INYU_PERIOD00 through ADD_LOGIC with an amount of
			// 0. Only the first code present in this order is used.
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7025, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5331, (int)this.GETTEN_LOC(SANTEI_REC, 1, HokenDefined.TEN_KANGOHOJO_3_1()), 1);
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 7025);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7026, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5331, (int)this.GETTEN_LOC(SANTEI_REC, 2, HokenDefined.TEN_KANGOHOJO_4_1()), 1);
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 7026);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7027, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5331, (int)this.GETTEN_LOC(SANTEI_REC, 3, HokenDefined.TEN_KANGOHOJO_5_1()), 1);
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 7027);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7028, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5331, (int)this.GETTEN_LOC(SANTEI_REC, 4, HokenDefined.TEN_KANGOHOJO_6_1()), 1);
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 7028);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7029, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5331, (int)this.GETTEN_LOC(SANTEI_REC, 5, HokenDefined.TEN_KANGOHOJO_8_1()), 1);
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 7029);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7030, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5331, (int)this.GETTEN_LOC(SANTEI_REC, 6, HokenDefined.TEN_KANGOHOJO_10_1()), 1);
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 7030);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7031, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5331, (int)this.GETTEN_LOC(SANTEI_REC, 7, HokenDefined.TEN_KANGOHOJO_13_1()), 1);
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 7031);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7032, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5331, (int)this.GETTEN_LOC(SANTEI_REC, 8, HokenDefined.TEN_KANGOHOJO_15_1()), 1);
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 7032);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// YAKAN_KINMU_KANGO is called with rec and logic at the end of each main group arm,
			// and again inside some sub-arms. Where it stands decides which arms it belongs to.
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			// In the 7033 arm the base amount is the constant TEN_KANGO_KIHON1() with no GETTEN
			// lookup. Sub-codes 7035 to 7038 each post a different related record (5016, 5017,
			// 5021, 5220) instead of changing INYU_PERIOD00.
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7033, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, HokenDefined.TEN_KANGO_KIHON1(), 7033);
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7035, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5016, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			// The first rate, GETTEN_LOC index 1, needs both INYU_PERIOD1 <= 30 and no 7001 on
			// rec. If either fails, index 2 is used. For example, INYU_PERIOD1 = 10 with 7001
			// present still takes index 2.
			this.HOKEN_IF(INYU_PERIOD1 <= 30 && this.HOKEN_NOT_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7001, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5016, (int)this.GETTEN_LOC(SANTEI_REC, 1, HokenDefined.TEN_KANGO_TOKU3RUI1()), 1);
			this.HOKEN_ELSE();
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5016, (int)this.GETTEN_LOC(SANTEI_REC, 2, HokenDefined.TEN_KANGO_TOKU3RUI2()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7036, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5017, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.HOKEN_IF(INYU_PERIOD1 <= 30 && this.HOKEN_NOT_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7001, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5017, (int)this.GETTEN_LOC(SANTEI_REC, 1, HokenDefined.TEN_KANGO_TOKU2RUI1()), 1);
			this.HOKEN_ELSE();
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5017, (int)this.GETTEN_LOC(SANTEI_REC, 2, HokenDefined.TEN_KANGO_TOKU2RUI2()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7037, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5021, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			// The day limit in INYU_PERIOD0 is 30 when the calculation date falls in the
			// H1010_START_DATE to KEISAN_END_DATE range, and 40 otherwise. With INYU_PERIOD1 = 35,
			// index 1 is chosen only under the 40 limit. Both SET_NUM lines run in C#, and the
			// comparison two statements down reads whatever SET_NUM left in INYU_PERIOD0.
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1010_START_DATE, HokenDefined.KEISAN_END_DATE));
			this.SET_NUM(ref INYU_PERIOD0, 30);
			this.HOKEN_ELSE();
			this.SET_NUM(ref INYU_PERIOD0, 40);
			this.HOKEN_END_IF();
			this.HOKEN_IF(INYU_PERIOD1 <= INYU_PERIOD0 && this.HOKEN_NOT_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7001, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5021, (int)this.GETTEN_LOC(SANTEI_REC, 1, HokenDefined.TEN_KANGO_TOKU1RUI11()), 1);
			this.HOKEN_ELSE();
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5021, (int)this.GETTEN_LOC(SANTEI_REC, 2, HokenDefined.TEN_KANGO_TOKU1RUI12()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7038, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5220, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1010_START_DATE, HokenDefined.KEISAN_END_DATE));
			this.SET_NUM(ref INYU_PERIOD0, 30);
			this.HOKEN_ELSE();
			this.SET_NUM(ref INYU_PERIOD0, 40);
			this.HOKEN_END_IF();
			this.HOKEN_IF(INYU_PERIOD1 <= INYU_PERIOD0 && this.HOKEN_NOT_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7001, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5220, (int)this.GETTEN_LOC(SANTEI_REC, 1, HokenDefined.TEN_KANGO_TOKU1RUI21()), 1);
			this.HOKEN_ELSE();
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5220, (int)this.GETTEN_LOC(SANTEI_REC, 2, HokenDefined.TEN_KANGO_TOKU1RUI22()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7034, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 53, HokenDefined.TEN_KANGO_KIHON2()), 7034);
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			// Arms 7039 to 7044, 7045 to 7046, 7047 and 7048 each set INYU_PERIOD00 from a single
			// GETTEN index and have no period split. The combined test opens the arm and the inner
			// chain picks the code again.
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7039, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7040, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7041, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7042, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7043, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7044, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7039, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 57, HokenDefined.TEN_KANGO_RYOYO1_1_1()), 7039);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7040, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 58, HokenDefined.TEN_KANGO_RYOYO1_1_2()), 7040);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7041, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 59, HokenDefined.TEN_KANGO_RYOYO1_2_1()), 7041);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7042, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 60, HokenDefined.TEN_KANGO_RYOYO1_2_2()), 7042);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7043, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 61, HokenDefined.TEN_KANGO_RYOYO1_3_1()), 7043);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7044, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 62, HokenDefined.TEN_KANGO_RYOYO1_3_2()), 7044);
			this.HOKEN_END_IF();
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7045, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7046, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7045, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 65, HokenDefined.TEN_KANGO_RYOYO2_1()), 7045);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7046, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 66, HokenDefined.TEN_KANGO_RYOYO2_2()), 7046);
			this.HOKEN_END_IF();
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7047, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 69, HokenDefined.TEN_KANGO_RYOYO_TOKU()), 7047);
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7048, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 72, HokenDefined.TEN_KANGO_KEKKAKU_SEISIN()), 7048);
			// Under 7048, the sub-codes 7049, 7050, 7051, 7073 and 7074 form one chain, closed
			// just before the 7068 arm. The first three post 5017, 5021 or 5220 using the flag
			// logic below, and 7073 and 7074 post 5018 or 5019 at GETTEN_LOC index 1.
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7049, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5017, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			// INYU_PERIOD0 starts as FALSE and becomes TRUE in two cases: the date is in the
			// H1010_START_DATE range and INYU_PERIOD1 <= 30, or the date is outside that range and
			// INYU_PERIOD3 < 6. It is then compared with 0, and with 7001 absent a nonzero flag
			// picks GETTEN_LOC index 3 rather than 4.
			this.SET_NUM(ref INYU_PERIOD0, HokenDefined.FALSE);
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1010_START_DATE, HokenDefined.KEISAN_END_DATE));
			this.HOKEN_IF(INYU_PERIOD1 <= 30);
			this.SET_NUM(ref INYU_PERIOD0, HokenDefined.TRUE);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE();
			// Outside the date range this test uses INYU_PERIOD3 rather than INYU_PERIOD1. For
			// example, INYU_PERIOD3 = 5 sets the flag and 6 leaves it FALSE.
			this.HOKEN_IF(INYU_PERIOD3 < 6);
			this.SET_NUM(ref INYU_PERIOD0, HokenDefined.TRUE);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_IF(INYU_PERIOD0 != 0 && this.HOKEN_NOT_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7001, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5017, (int)this.GETTEN_LOC(SANTEI_REC, 3, HokenDefined.TEN_KANGO_KS_TOKU2RUI1()), 1);
			this.HOKEN_ELSE();
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5017, (int)this.GETTEN_LOC(SANTEI_REC, 4, HokenDefined.TEN_KANGO_KS_TOKU2RUI2()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7050, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5021, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.SET_NUM(ref INYU_PERIOD0, HokenDefined.FALSE);
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1010_START_DATE, HokenDefined.KEISAN_END_DATE));
			this.HOKEN_IF(INYU_PERIOD1 <= 30);
			this.SET_NUM(ref INYU_PERIOD0, HokenDefined.TRUE);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE();
			this.HOKEN_IF(INYU_PERIOD3 < 6);
			this.SET_NUM(ref INYU_PERIOD0, HokenDefined.TRUE);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_IF(INYU_PERIOD0 != 0 && this.HOKEN_NOT_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7001, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5021, (int)this.GETTEN_LOC(SANTEI_REC, 3, HokenDefined.TEN_KANGO_KS_TOKU1RUI11()), 1);
			this.HOKEN_ELSE();
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5021, (int)this.GETTEN_LOC(SANTEI_REC, 4, HokenDefined.TEN_KANGO_KS_TOKU1RUI12()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7051, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5220, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.SET_NUM(ref INYU_PERIOD0, HokenDefined.FALSE);
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H1010_START_DATE, HokenDefined.KEISAN_END_DATE));
			this.HOKEN_IF(INYU_PERIOD1 <= 30);
			this.SET_NUM(ref INYU_PERIOD0, HokenDefined.TRUE);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE();
			this.HOKEN_IF(INYU_PERIOD3 < 6);
			this.SET_NUM(ref INYU_PERIOD0, HokenDefined.TRUE);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_IF(INYU_PERIOD0 != 0 && this.HOKEN_NOT_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7001, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5220, (int)this.GETTEN_LOC(SANTEI_REC, 3, HokenDefined.TEN_KANGO_KS_TOKU1RUI21()), 1);
			this.HOKEN_ELSE();
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5220, (int)this.GETTEN_LOC(SANTEI_REC, 4, HokenDefined.TEN_KANGO_KS_TOKU1RUI22()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7073, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5018, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5018, (int)this.GETTEN_LOC(SANTEI_REC, 1, HokenDefined.TEN_KANGO_KS_KIHON1RUI()), 1);
			this.HOKEN_END_IF();
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7074, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5019, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5019, (int)this.GETTEN_LOC(SANTEI_REC, 1, HokenDefined.TEN_KANGO_KS_KIHON2RUI()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// Arms 7068 to 7070 and 7071 set INYU_PERIOD00 from one GETTEN index each and then
			// call YAKAN_KINMU_KANGO.
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7068, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7069, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7070, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7068, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 89, HokenDefined.TEN_KANGO_ROUBYOTO_KIHON1()), 7068);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7069, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 90, HokenDefined.TEN_KANGO_ROUBYOTO_KIHON2()), 7069);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7070, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 91, HokenDefined.TEN_KANGO_ROUBYOTO_KIHON3()), 7070);
			this.HOKEN_END_IF();
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7071, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 94, HokenDefined.TEN_KANGO_ROUBYOTO_TOKUREI()), 7071);
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			// This arm covers 7052 to 7060 and 7072. After the base rate is set, the 7075 to 7090
			// chain below adds to it, and then the 7092, 7091, 5311/5312 and 7109 steps post
			// related records. All of this sits inside the 7052 to 7072 arm.
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7052, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7053, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7054, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7055, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7056, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7057, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7058, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7059, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7060, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7072, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7052, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 97, HokenDefined.TEN_KANGO_SONOTA1()), 7052);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7053, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 99, HokenDefined.TEN_KANGO_SONOTA2()), 7053);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7054, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 101, HokenDefined.TEN_KANGO_SONOTA3()), 7054);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7055, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 103, HokenDefined.TEN_KANGO_RYOYOSONOTA1()), 7055);
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7056, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 106, HokenDefined.TEN_KANGO_RYOYOSONOTA2()), 7056);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7057, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 107, HokenDefined.TEN_KANGO_RYOYOSONOTA3()), 7057);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7058, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 108, HokenDefined.TEN_KANGO_KEKKAKU_SONOTA1()), 7058);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7059, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 109, HokenDefined.TEN_KANGO_KEKKAKU_SONOTA2()), 7059);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7060, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 110, HokenDefined.TEN_KANGO_KEKKAKU_SONOTA3()), 7060);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7072, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 111, HokenDefined.TEN_KANGO_ROUJINBYOIN()), 7072);
			// Only the 7075 arm calls YAKAN_KINMU_KANGO. The 7076 to 7090 arms only add their
			// GETTEN index through ADD_LOGIC, and 7080 to 7087 add only while the calculation date
			// falls in the range given, whose lower bound is 0.
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7075, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 112, HokenDefined.TEN_KANGO_ROU_SONOTA1()), 7075);
			this.YAKAN_KINMU_KANGO(this.rec, (int)logic);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7076, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 115, HokenDefined.TEN_KANGO_ROU_SONOTA2()), 7076);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7077, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 116, HokenDefined.TEN_KANGO_ROU_SONOTA3()), 7077);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7078, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 117, HokenDefined.TEN_KANGO_ROU_SONOTA4()), 7078);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7079, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 118, HokenDefined.TEN_KANGO_ROU_SONOTA5()), 7079);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7080, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, 19980401));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 119, HokenDefined.TEN_KANGO_ROU_SONOTA6()), 7080);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7081, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, 19980401));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 120, HokenDefined.TEN_KANGO_ROU_SONOTA7()), 7081);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7082, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, 19980401));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 114, HokenDefined.TEN_KANGO_ROU_SONOTA8()), 7082);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7083, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, 19971001));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 113, HokenDefined.TEN_KANGO_ROU_SONOTA9()), 7083);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7084, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, 19971001));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 105, HokenDefined.TEN_KANGO_ROU_SONOTA10()), 7084);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7085, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, 19971001));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 104, HokenDefined.TEN_KANGO_ROU_SONOTA11()), 7085);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7086, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, 19961001));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 96, HokenDefined.TEN_KANGO_ROU_SONOTA12()), 7086);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7087, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, 19961001));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 95, HokenDefined.TEN_KANGO_ROU_SONOTA13()), 7087);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7088, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 93, HokenDefined.TEN_KANGO_ROU_SONOTA14()), 7088);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7089, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 92, HokenDefined.TEN_KANGO_ROU_SONOTA15()), 7089);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7090, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 87, HokenDefined.TEN_KANGO_ROU_SONOTA16()), 7090);
			this.HOKEN_END_IF();
			// 7092 adds its own rate and then posts the 5224 record at its MASTER_TEN() value.
			// That search uses 4 as its second argument, like the other related-record lookups
			// from here on.
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7092, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 86, HokenDefined.TEN_KANGO_IKO_KASAN()), 7092);
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5224, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5224, this.hoken[SANTEI_REC].MASTER_TEN(), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// With 7091 present, the 5314 record is posted at GETTEN_LOC index 1 with a fallback
			// of 20.0F for the two earlier date windows and 10.0F for the later one, and
			// INYU_PERIOD00 is tagged with 7091. If the date lies outside every window, nothing is
			// posted for 7091.
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7091, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5314, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 0, HokenDefined.H8_START_DATE) || this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, 19961231));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5314, (int)this.GETTEN_LOC(SANTEI_REC, 1, 20.0F), 1);
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 7091);
			this.HOKEN_ELSE_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), 19970101, 19970930));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5314, (int)this.GETTEN_LOC(SANTEI_REC, 1, 10.0F), 1);
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 7091);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// Both lookups run first. When the calculation date is in the H10_START_DATE to
			// KEISAN_END_DATE range, both results are reset to NOT_EXIST, so neither branch below
			// posts anything. 5311 is tested before 5312, so the 5312 branch runs only when no
			// 5311 record is found.
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5311, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			SANTEI_REC2 = this.SBL_SEARCH_1_BY_LC(this.rec, 5312, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H10_START_DATE, HokenDefined.KEISAN_END_DATE));
			this.SET_NUM(ref SANTEI_REC, HokenDefined.NOT_EXIST);
			this.SET_NUM(ref SANTEI_REC2, HokenDefined.NOT_EXIST);
			this.HOKEN_END_IF();
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5311, this.hoken[SANTEI_REC].MASTER_TEN(), 1);
			// After 5311 is posted, a 5332 record (INYU_CK) takes precedence over a 5313 record
			// (JIKAN_REC): only one of them is posted. The 5311 case uses index 1 and the 5312
			// case below uses index 2.
			JIKAN_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5313, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			INYU_CK = this.SBL_SEARCH_1_BY_LC(this.rec, 5332, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(INYU_CK));
			this.SBL_SANTEI(INYU_CK, this.rec, 5332, (int)this.GETTEN_LOC(INYU_CK, 1, HokenDefined.TEN_KANGO_2TOKUBETUKAIGO_JIKAN2()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(JIKAN_REC));
			this.SBL_SANTEI(JIKAN_REC, this.rec, 5313, (int)this.GETTEN(JIKAN_REC, 5313, 113, 1118, 1, HokenDefined.TEN_KANGO_2TOKUBETUKAIGO_JIKAN()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(SANTEI_REC2));
			this.SBL_SANTEI(SANTEI_REC2, this.rec, 5312, this.hoken[SANTEI_REC2].MASTER_TEN(), 1);
			JIKAN_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5313, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			INYU_CK = this.SBL_SEARCH_1_BY_LC(this.rec, 5332, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(INYU_CK));
			this.SBL_SANTEI(INYU_CK, this.rec, 5332, (int)this.GETTEN_LOC(INYU_CK, 2, HokenDefined.TEN_KANGO_3TOKUBETUKAIGO_JIKAN2()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(JIKAN_REC));
			this.SBL_SANTEI(JIKAN_REC, this.rec, 5313, (int)this.GETTEN(JIKAN_REC, 5313, 113, 1118, 2, HokenDefined.TEN_KANGO_3TOKUBETUKAIGO_JIKAN()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// The 5333 record is posted at its MASTER_TEN() value only when 7109 is present and
			// the date is on or after H8_START_DATE within KEISAN_END_DATE.
			this.HOKEN_IF(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.KEISAN_END_DATE));
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7109, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5333, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5333, this.hoken[SANTEI_REC].MASTER_TEN(), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// Arms 7061 to 7064 choose a tier from INYU_PERIOD3 and INYU_PERIOD2. For example, 3
			// with 0 gives the first tier, 3 with 5 gives the second, 12 with 0 gives the third
			// and 12 with 1 falls to the last.
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7061, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7062, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7063, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7064, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7061, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(INYU_PERIOD3 <= 2 || (INYU_PERIOD3 == 3 && INYU_PERIOD2 == 0));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 51, HokenDefined.TEN_KANGO_SINRYO1_1()), 7061);
			this.HOKEN_ELSE_IF(INYU_PERIOD3 <= 5 || (INYU_PERIOD3 == 6 && INYU_PERIOD2 == 0));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 83, HokenDefined.TEN_KANGO_SINRYO1_2()), 7061);
			this.HOKEN_ELSE_IF(INYU_PERIOD3 <= 11 || (INYU_PERIOD3 == 12 && INYU_PERIOD2 == 0));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 80, HokenDefined.TEN_KANGO_SINRYO1_3()), 7061);
			this.HOKEN_ELSE();
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 79, HokenDefined.TEN_KANGO_SINRYO1_4()), 7061);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7062, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(INYU_PERIOD3 <= 2 || (INYU_PERIOD3 == 3 && INYU_PERIOD2 == 0));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 76, HokenDefined.TEN_KANGO_SINRYO2_1()), 7062);
			this.HOKEN_ELSE_IF(INYU_PERIOD3 <= 5 || (INYU_PERIOD3 == 6 && INYU_PERIOD2 == 0));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 75, HokenDefined.TEN_KANGO_SINRYO2_2()), 7062);
			this.HOKEN_ELSE_IF(INYU_PERIOD3 <= 11 || (INYU_PERIOD3 == 12 && INYU_PERIOD2 == 0));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 71, HokenDefined.TEN_KANGO_SINRYO2_3()), 7062);
			this.HOKEN_ELSE();
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 70, HokenDefined.TEN_KANGO_SINRYO2_4()), 7062);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7063, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) || this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7064, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7063, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(INYU_PERIOD3 <= 2 || (INYU_PERIOD3 == 3 && INYU_PERIOD2 == 0));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 68, HokenDefined.TEN_KANGO_SINRYO3_1_1()), 7063);
			this.HOKEN_ELSE_IF(INYU_PERIOD3 <= 5 || (INYU_PERIOD3 == 6 && INYU_PERIOD2 == 0));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 67, HokenDefined.TEN_KANGO_SINRYO3_1_2()), 7063);
			this.HOKEN_ELSE_IF(INYU_PERIOD3 <= 11 || (INYU_PERIOD3 == 12 && INYU_PERIOD2 == 0));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 64, HokenDefined.TEN_KANGO_SINRYO3_1_3()), 7063);
			this.HOKEN_ELSE();
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 63, HokenDefined.TEN_KANGO_SINRYO3_1_4()), 7063);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7064, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			// 7064 has only two tiers, split at INYU_PERIOD3 = 6 with INYU_PERIOD2 = 0. For
			// example, 6 with 0 gives GETTEN index 56 and 6 with 2 gives 55.
			this.HOKEN_IF(INYU_PERIOD3 <= 5 || (INYU_PERIOD3 == 6 && INYU_PERIOD2 == 0));
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 56, HokenDefined.TEN_KANGO_SINRYO3_2_1()), 7064);
			this.HOKEN_ELSE();
			this.SET_NUM_LOGIC(ref INYU_PERIOD00, (int)this.GETTEN(this.rec, 4054, 113, 1113, 55, HokenDefined.TEN_KANGO_SINRYO3_2_2()), 7064);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// With 6070 present, the 5311/5312 and 5332/5313 posting runs again in the same order
			// and with the same indexes. Unlike the earlier copy there is no reset to NOT_EXIST by
			// date here.
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 6070, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5311, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			SANTEI_REC2 = this.SBL_SEARCH_1_BY_LC(this.rec, 5312, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5311, this.hoken[SANTEI_REC].MASTER_TEN(), 1);
			JIKAN_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5313, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			INYU_CK = this.SBL_SEARCH_1_BY_LC(this.rec, 5332, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(INYU_CK));
			this.SBL_SANTEI(INYU_CK, this.rec, 5332, (int)this.GETTEN_LOC(INYU_CK, 1, HokenDefined.TEN_KANGO_2TOKUBETUKAIGO_JIKAN2()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(JIKAN_REC));
			this.SBL_SANTEI(JIKAN_REC, this.rec, 5313, (int)this.GETTEN(JIKAN_REC, 5313, 113, 1118, 1, HokenDefined.TEN_KANGO_2TOKUBETUKAIGO_JIKAN()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(SANTEI_REC2));
			this.SBL_SANTEI(SANTEI_REC2, this.rec, 5312, this.hoken[SANTEI_REC2].MASTER_TEN(), 1);
			JIKAN_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5313, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			INYU_CK = this.SBL_SEARCH_1_BY_LC(this.rec, 5332, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(INYU_CK));
			this.SBL_SANTEI(INYU_CK, this.rec, 5332, (int)this.GETTEN_LOC(INYU_CK, 2, HokenDefined.TEN_KANGO_3TOKUBETUKAIGO_JIKAN2()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(JIKAN_REC));
			this.SBL_SANTEI(JIKAN_REC, this.rec, 5313, (int)this.GETTEN(JIKAN_REC, 5313, 113, 1118, 2, HokenDefined.TEN_KANGO_3TOKUBETUKAIGO_JIKAN()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// This is the fallback of the 7018 to 7090 group chain: when none of those group codes
			// is found, INYU_PERIOD00 is set directly to TEN_KANGO_SINRYO3_2_2().
			this.HOKEN_ELSE();
			this.SET_NUM(ref INYU_PERIOD00, HokenDefined.TEN_KANGO_SINRYO3_2_2());
			this.HOKEN_END_IF();
			// Still inside the non-KANKORYOFORROUJIN branch: when NENREI() of hoken[rec] is below
			// 6, KASAN adds the CM_NYUIN_YOU amount, at GETTEN_CODE index 1 if 7067 is present and
			// index 2 otherwise.
			this.HOKEN_IF(this.hoken[rec].NENREI() < 6);
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7067, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_YOU, this.GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_YOU, 1, HokenDefined.TEN_NYUIN_YOU1()));
			// This is a real C# if, so it runs in both the 7067 arm and the else arm, whichever
			// one the base treats as taken. When HO_FLAG() is true, rec is replaced by REC(), and
			// the 5207 search, the 5315 search and the final post all use the new value.
			if (this.HO_FLAG())
			{
				this.rec = this.REC();
			}
			this.HOKEN_ELSE();
			this.KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_YOU, this.GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_NYUIN_YOU, 2, HokenDefined.TEN_NYUIN_YOU2()));
			if (this.HO_FLAG())
			{
				this.rec = this.REC();
			}
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// The 5207 record is posted at a GETTEN index picked by the same group codes as above:
			// 7018 to 7022 use 1 to 5, 7033 uses 6 to 10 by sub-code, 7034 uses 11, 7048 uses 7 to
			// 10, and any other case uses 13.
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5207, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7018, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 1, HokenDefined.TEN_KANGO_2_1SIN()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7019, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 2, HokenDefined.TEN_KANGO_25_1SIN()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7020, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 3, HokenDefined.TEN_KANGO_3_1SIN()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7021, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 4, HokenDefined.TEN_KANGO_35_1SIN()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7022, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 5, HokenDefined.TEN_KANGO_4_1SIN()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7033, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7035, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 6, HokenDefined.TEN_KANGO_TOKU3SIN()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7036, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 7, HokenDefined.TEN_KANGO_TOKU2SIN()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7037, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 8, HokenDefined.TEN_KANGO_TOKU1SIN()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7038, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 9, HokenDefined.TEN_KANGO_TOKU1SIN()), 1);
			this.HOKEN_ELSE();
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 10, HokenDefined.TEN_KANGO_KIHON_SIN()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7034, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 11, HokenDefined.TEN_KANGO_KIHON_SIN()), 1);
			// Under 7048 the sub-codes reuse the 7036 to 7038 indexes: 7049 maps to 7, 7050 to 8
			// and 7051 to 9. The else case uses 10 with TEN_KANGO_SIN() rather than
			// TEN_KANGO_KIHON_SIN().
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7048, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7049, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 7, HokenDefined.TEN_KANGO_TOKU2SIN()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7050, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 8, HokenDefined.TEN_KANGO_TOKU1SIN()), 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 7051, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 9, HokenDefined.TEN_KANGO_TOKU1SIN()), 1);
			this.HOKEN_ELSE();
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 10, HokenDefined.TEN_KANGO_SIN()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE();
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5207, (int)this.GETTEN(SANTEI_REC, 5207, 113, 1006, 13, HokenDefined.TEN_KANGO_SIN()), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// 5315 is posted at its MASTER_TEN() value whenever it is found. The HOKEN_END_IF
			// after it closes the top split, so everything from the age test down to here belongs
			// only to the non-KANKORYOFORROUJIN branch.
			SANTEI_REC = this.SBL_SEARCH_1_BY_LC(this.rec, 5315, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			this.HOKEN_IF(this.HOKEN_EXIST(SANTEI_REC));
			this.SBL_SANTEI(SANTEI_REC, this.rec, 5315, this.hoken[SANTEI_REC].MASTER_TEN(), 1);
			this.HOKEN_END_IF();
			this.HOKEN_END_IF();
			// This runs after the whole tree has closed, for both top branches, and posts
			// INYU_PERIOD00 against rec itself under logic. rec may by now be the value REC() set
			// above. Every GENNGAKU call comes after this post, so reordering them would change
			// which acts first.
			this.SBL_SANTEI(this.rec, this.rec, logic, INYU_PERIOD00, 1);
			// The final chain tests 6094, 6095, 6101, 6100 and 6099 in that order. Each code is
			// tagged through ADD_LOGIC with amount 0 and paired with a GENNGAKU factor of 0.8,
			// 0.85, 0.9, 0.7 or 0.6, always with 1 as the second argument. With both 6094 and 6100
			// present, the 6094 arm is selected.
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 6094, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 6094);
			this.GENNGAKU(0.8, 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 6095, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 6095);
			this.GENNGAKU(0.85, 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 6101, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 6101);
			this.GENNGAKU(0.9, 1);
			// Inside the 6101 arm, 6100 or 6099 is only tagged and no second GENNGAKU follows. The
			// 0.7 and 0.6 factors therefore apply only when 6101 is absent.
			this.HOKEN_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 6100, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 6100);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 6099, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 6099);
			this.HOKEN_END_IF();
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 6100, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 6100);
			this.GENNGAKU(0.7, 1);
			this.HOKEN_ELSE_IF(this.HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(this.rec, 6099, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
			this.ADD_LOGIC(ref INYU_PERIOD00, 0, 6099);
			this.GENNGAKU(0.6, 1);
			this.HOKEN_END_IF();
		}
	}
}
