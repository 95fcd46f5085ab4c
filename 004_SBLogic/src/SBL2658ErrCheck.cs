/*
 * Runs in the error-check phase for codes 2658, 2659 and 4338. It acts only when Hoken7Mode is on
 * and the current record has id_hogai 0 and no HO_MUKOU status bit. It then searches for records
 * with those codes and keeps each one that has nonzero id_hogai, the same month as the current
 * record, and a HO_MUKOU bit in its result for any of the three codes. If any are kept, one
 * warning names the current record and lists each kept record with its date.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using SBLBase;
using SailBoatLib;

using System.Data;

namespace SBLogic
{
    [Guid("E050F87D-D715-438e-8C2B-A4F6EF861CF7")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]

    public class SBL2658ErrCheck : SBLBaseHP, ISBLogicHP
    {
		#region ISBLogic 実装
		
        private string[] MyLogic = new string[] { 
													"0-2658",
													"0-2659",
													"0-4338"};
        private string[] MyReadPast = { };
        private short MySBPhase = HokenDefined.SBPHASE_ERRCHECK;
				
		public SBL2658ErrCheck() : base() { }

        public override uint[] GetLogicsHP() { return ParseMyLogic(MyLogic); }
        public override string[] ReadPast()     { return MyReadPast; }
		public override void Init(object[] oVT)
		{
			base.Init (oVT);
		}

		public override long STARTDATE() { return base.STARTDATE(); }
		public override long ENDDATE()   { return base.ENDDATE(); }
		public override short SBPhase()  { return MySBPhase; }
		public override void CalcHP(int AlgoHandle , int AlgoRec , int Algologic , int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		
		protected override void CalcHP_Core() 
		{
			// This buffer is filled through the ref argument, and searchcount says how many
			// leading entries are valid.
			Array cds = new int[10];			
			if(HokenDefined.Hoken7Mode && hoken[rec].id_hogai == 0 && (CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) == 0)
			{
				// The code list ends with a 0 entry after the three codes.
				int searchcount = SBL_SEARCH_BY_LC_ARRAY(rec, new uint[]{2658,2659,4338,0 },
				2, 0, 80, 0, 96, HokenDefined.R_MUKOU_MUSHI_REC,0, 0,0, 0, ref cds);

				int id;
				List<int> mukouRegist = new List<int>();
				int mokuukunen = hoken[rec].month;
				for (int i = 0; i < searchcount; i++)
				{
					id = (int)cds.GetValue(i);
					if (hoken[id].id_hogai != 0 && mokuukunen == hoken[id].month)
					{
						uint[] lc = new uint[] { 2658, 2659, 4338 };
						foreach (uint lcitem in lc)
						{
							int lcmube = GETRONRIKEKKA(id, lcitem);
							// -1 is tested first because -1 has every bit set, so the HO_MUKOU
							// mask test alone would count it as a match.
							if (lcmube != -1)
							{
								if ((lcmube & HokenDefined.HO_MUKOU) != 0)
								{
									mukouRegist.Add(id);
								}
							}
						}
					}
				}
				if (mukouRegist.Count > 0)
				{
					string rosentarget = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), rec); 
					// The doubled braces escape string.Format, so the text keeps a literal {2}{0}
					// and only {0} is replaced by the current record's name.
					string errmsg = string.Format("本日算定した {0} により、過去に算定した項目が無効になりました。以下の項目に子コメント{{2}}{{0}}を入力して0点で強制算定し、会計処理をやり直してください。", rosentarget);
					for (int i = 0; i < mukouRegist.Count; i++)
					{
						int mukouId = mukouRegist[i];
						string ku_name = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(PHALGO_STRUCT(), mukouId); 
						// Each entry starts on a new line; the stored year is printed with 1900
						// added.
						string msgrigiku = string.Format("\n{0}年{1}月{2}日 {3}", hoken[mukouId].year + 1900, hoken[mukouId].month, hoken[mukouId].day, ku_name);
						errmsg += msgrigiku;
					}
					// One warning is raised for the whole list, not one per record.
					OUT_WARNINGMSG(errmsg);
				}
			}
        }
		#endregion
    }
}
