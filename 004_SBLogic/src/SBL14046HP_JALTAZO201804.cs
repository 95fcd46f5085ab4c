/*
 * Decides one record's result by comparing the months of related records with its own date.
 * CalcHP_Core searches for related records and sets three flags by their year and month. It then
 * either marks the record HO_MUKOU or calculates it from MASTER_TEN. The other overrides return
 * the fixed strings or defer to the base class.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	public class SBL14046HP_JALTAZO201804: SBLBaseHP_JALTAZO201804, ISBLogicHP
	{
		string[] MyLogic = { "0-14046" };
		string[] MyReadPast = { "14046,月,3,1,14046,0,0,0,1",
		};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14046HP_JALTAZO201804()
        {
        }

		public override UInt32[] GetLogicsHP()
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

		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			Array algorecs1 = new int[5];
			// The count returned bounds the loop below, so only that many leading entries of
			// algorecs1 are read.
			int algorecs = SBL_SEARCH_BY_LC(rec, logic, 2, -2, 80, 0, 208, 0, 0, 0, 0, 0, ref algorecs1);

			bool kongetu_makura_kotti = false;
			bool kongetu_towa_kotti = false;
			bool kongetu_towa_kotti2 = false;

			// Years are stored offset by 1900: year 118, month 5, day 15 gives 2018-05-15, so the
			// two earlier dates are 2018-04-15 and 2018-03-15. AddMonths clamps the day, so
			// 2018-03-31 minus one month is 2018-02-28, which keeps the month right.
			DateTime dt_now = new DateTime(hoken[rec].year + 1900, (int)hoken[rec].month, (int)hoken[rec].day);
			DateTime dt_ikkagetsu_mae = dt_now.AddMonths(-1);
			DateTime dt_futsuka_mae =  dt_now.AddMonths(-2);

			for (int i = 0; i < algorecs; i++)
			{
				int algorec1 = (int)algorecs1.GetValue(i);

				DateTime dt_target = new DateTime(hoken[algorec1].year + 1900, (int)hoken[algorec1].month, (int)hoken[algorec1].day);

				// Only year and month are compared, so any day within the month matches.
				if (dt_target.Year == dt_now.Year && dt_target.Month == dt_now.Month)
				{
					kongetu_makura_kotti = true;
				}

				if (dt_target.Year == dt_ikkagetsu_mae.Year && dt_target.Month == dt_ikkagetsu_mae.Month)
				{
					kongetu_towa_kotti = true;
				}

				if (dt_target.Year == dt_futsuka_mae.Year && dt_target.Month == dt_futsuka_mae.Month)
				{
					kongetu_towa_kotti2 = true;
				}
			}
			// A match in the current month is enough on its own. Otherwise both earlier months
			// need a match, and a match in only one of them still leads to SBL_SANTEI.
			if (kongetu_makura_kotti || (kongetu_towa_kotti && kongetu_towa_kotti2 == true))
			{
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			}
			else
			{
				SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
			}
		}
	}
}
