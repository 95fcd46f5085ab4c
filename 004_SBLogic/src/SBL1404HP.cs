/*
 * Works out the addition points kasanTen for logic 1404 and then acts on them. The inner searches
 * decide whether the base GETTEN value is replaced or reduced. Next, the 2302 and 5907 searches
 * choose between two actions. One passes kasanTen to MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2 through
 * the HC04 interface. The other marks the KENTAIHANDAN 1004 record HO_MUKOU.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace SBLogic
{
    [Guid("16fdab2d-7b18-4025-8902-1409c9edd791")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1404HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		private string[] MyLogic		= {"0-1404"};
		/// <summary>
		/// Three past-read entries are requested, for codes 1083, 1404 and 2302.
		/// </summary>
		private string[] MyReadPast	= {"1404,月,0,1,1083,0,0,0,1"
										,"1404,月,0,1,1404,0,0,0,1"
										,"1404,月,0,1,2302,0,0,0,1"};
		private short MySBPhase		= SBLBase.HokenDefined.SBPHASE_DEFAULT;
		public SBL1404HP()
		{
		}

		#region ISBLogicHP メンバ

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
			base.Init (oVT);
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
			base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion

		protected override void CalcHP_Core()
		{
			int kasanTen = 0;

			// Everything below runs only if the date lies in the H1804 range or the record has no
			// 6083-related 6031 search hit. Since these are || terms, either one alone is enough.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H1804_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE)
					  || HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC( rec, 6031, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
				// kasanTen starts from GETTEN variant 1, which the inner branch may overwrite.
				SET_NUM(ref kasanTen, (int)GETTEN(rec, 1404, 72, 1004, 1, SBLBase.HokenDefined.TEN_KEN_HAN_MENEKI()));
				// The condition groups as (7002 and 6049 both found) or 7003 found.
				HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC( rec, 7002, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
						  && HOKEN_EXIST(SBL_SEARCH_1_BY_LC( rec, 6049, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
						  || HOKEN_EXIST(SBL_SEARCH_1_BY_LC( rec, 7003, 6, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
					HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), SBLBase.HokenDefined.H10_START_DATE, SBLBase.HokenDefined.KEISAN_END_DATE));
						// From H10 onward, variant 3 replaces the start value instead of being
						// added to it. This GETTEN result is passed without the int cast used
						// elsewhere.
						SET_NUM(ref kasanTen, GETTEN(rec, 1404, 72, 1004, 3, SBLBase.HokenDefined.TEN_KEN_HAN_JYUTEN()));
					HOKEN_ELSE();
						// Before H10, variant 2 is subtracted instead. For example, 100 minus 20
						// gives kasanTen = 80.
						SET_NUM(ref kasanTen, kasanTen - (int)GETTEN(rec, 1404, 72, 1004, 2, SBLBase.HokenDefined.TEN_KEN_HAN_DEF()));
					HOKEN_END_IF();
				HOKEN_END_IF();

				// The two 5907 searches differ only in their last pair of arguments, (1,1) versus
				// (57,57).
				int SBL_haFound = SBL_SEARCH_1_BY_LC( rec, 2302, 2, 0, 80, 0, 96, 0, 0, 0, 0, 0);
				int IN_5907_1 = SBL_SEARCH_1_BY_LC( rec, 5907, 5, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 1, 1);
				int IN_5907_57 = SBL_SEARCH_1_BY_LC( rec, 5907, 5, 0, 0, 0, 0, SBLBase.HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 57, 57);
				// Requires all of these: the kasan_handan flag is set, there is no 2302 hit, there
				// is no 57 hit, and the (1,1) hit is either missing or has a MASTER_TEN other than
				// 1. The HOKEN_EXIST check comes first, so a missing hit is never used as an index
				// into hoken.
				HOKEN_IF(SBLBase.HokenDefined.kasan_handan && HOKEN_NOT_EXIST(SBL_haFound) && (!HOKEN_EXIST(IN_5907_1) || hoken[IN_5907_1].MASTER_TEN() != 1) && HOKEN_NOT_EXIST(IN_5907_57));
					((SailBoatLib.IMCINF04)SBLBase.HokenDefined.HC04).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(PHALGO_STRUCT(), rec, logic, RET_HO_FLAG(),
						SBLBase.HokenDefined.R_CAL_1M, SBLBase.HokenDefined.KENTAIHANDAN, 1004,
						((SailBoatLib.IMCINF07)SBLBase.HokenDefined.HC07).GetKUName((short)SBLBase.HokenDefined.KENTAIHANDAN, 1004), kasanTen);
				// This branch is reached only when the (57,57) hit exists, since the first branch
				// rules that case out.
				HOKEN_ELSE_IF(HOKEN_EXIST(IN_5907_57));
					// SBL_JYOUTAI_KETUSTEI runs only if this code search finds a record.
					int j = SBL_SEARCH_1_BY_CODE(rec, SBLBase.HokenDefined.KENTAIHANDAN, 1004, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
					HOKEN_IF(HOKEN_EXIST(j));
					SBL_JYOUTAI_KETUSTEI(j, logic, SBLBase.HokenDefined.HO_MUKOU);
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
