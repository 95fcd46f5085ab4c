/*
 * Computes logic code 1832 on SBLBaseHP_JALTAZO201804. When the record is hour-based, CalcHP_Core
 * picks one of three point tiers from SHOCHI_JIKAN, records the tier through SET_HOKEN_SEQ2, and
 * passes the chosen points to SBL_SANTEI. Outside Hoken7Mode, it also writes those points and
 * fixed values into the record and, for the lowest tier, a name string. Records that are not
 * hour-based use MASTER_TEN.
 */
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[
	System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None),
	AutomationProxy (false), 
	]
	public class SBL1832HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
	{
		private string [] MyLogic = {"0-1832"};

		private string [] MyReadPast = {};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override uint [] GetLogicsHP()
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
			int ten = 0;
			string kuName = "";
			// A null kuName marks that no name was built. Only the under-4 tier assigns it, and
			// the check near the end relies on this.
			kuName = null;
			HOKEN_IF(hoken[rec].TANI_HOUR());
				// Example: SHOCHI_JIKAN 5 gives tier index 2 and seq 2, 4 gives index 1 and seq 1,
				// and 3 gives index 0 with no seq call.
				HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 5);
					SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 2, HokenDefined.TEN_JINKOUJIN_NYUGAI_5()));
					SET_HOKEN_SEQ2(rec, 2);
				HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 4);
					SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 1, HokenDefined.TEN_JINKOUJIN_NYUGAI_4_5()));
					SET_HOKEN_SEQ2(rec, 1);
				HOKEN_ELSE();
					SET_NUM(ref ten, GETTEN_CODE(hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 0, HokenDefined.TEN_JINKOUJIN_NYUGAI_4()));
					// The KU name from HC07 gets the " 4時間未満" suffix appended.
					SET_NUM(ref kuName, ((IMCINF07)HokenDefined.HC07).GetKUName((short)hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE()) + " 4時間未満");
				HOKEN_END_IF();
				SBL_SANTEI(rec, rec, logic, ten, 1);
				if (!HokenDefined.Hoken7Mode) {
					hoken[rec].id_14 = ten;
					SET_NUM_HOKEN(rec, 29, 19);
					SET_NUM_HOKEN(rec, 65, 19);
					// For the two upper tiers kuName stays null, so id_3_5_c is left untouched.
					if (kuName != null) {
						hoken[rec].id_3_5_c = "";
						cm_oya_setstring(rec, ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()), kuName);
					}
				}
			HOKEN_ELSE();
				SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
			HOKEN_END_IF();
		}
	}
}
