/*
 * Builds a code and a burden rate for logic 14633 from which related records exist, then writes
 * the code to the item and passes the rate to SBL_SANTEI_CK. The starting values 1121 and 831 are
 * changed first by a HavoRec check, then by a J6/J8 check, and 370000 is added last.
 */
using System;
using System.Runtime.InteropServices;
using HDF = global::SBLBase.HokenDefined;

namespace SBLogic
{
	[Guid("647560A3-0C4C-48a8-AD23-8048965D013D")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL14633HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// ParseMyLogic turns these entries into the logic numbers that GetLogicsHP returns; this
		/// class has only 14633.
		/// </summary>
		string[] MyLogic = new string[]{
			"0-14633",
		};
		string[] MyReadPast = new string[]{
		};
		short MySBPhase = HDF.SBPHASE_DEFAULT;

		public SBL14633HP()
		{
		}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}

		public override string[] ReadPast()
		{
			return this.MyReadPast;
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
			return this.MySBPhase;
		}

		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int		FrameNo		= 0;
			int		FutanRate	= 0;
			int		HavoRec		= 0;
			int		J6Rec		= 0;
			int		J8Rec		= 0;
			{
			    FrameNo		= 0;
			    SET_NUM(ref  FrameNo ,1121);
			    SET_NUM(ref  FutanRate ,831);
			    // When HavoRec is found, the HOKEN_IF branch adds 2 and scales by 0.97; for
			    // example, 1121 becomes 1123 and 831*.97 = 806.07 is handed to R4SHA5NYU.
			    HavoRec		= SBL_SEARCH_1_BY_LC(rec,6218,5,0,0,0,0,0,0,0,0,0);
			    HOKEN_IF( HOKEN_EXIST(HavoRec) );
			    {
			        SET_NUM(ref  FrameNo ,FrameNo+2);
			        SET_NUM(ref  FutanRate ,R4SHA5NYU(FutanRate*.97));
			    }
			    HOKEN_END_IF();
			    J6Rec		= SBL_SEARCH_1_BY_LC(rec,5606,5,0,0,0,0,0,0,0,0,0);
			    J8Rec		= SBL_SEARCH_1_BY_LC(rec,5624,5,0,0,0,0,0,0,0,0,0);
			    HOKEN_IF( HOKEN_EXIST(J6Rec) );
			    {
			        // Integer division folds the number into the 8000 range: (1123-1100)/10 = 2,
			        // giving 8002, and 1121 also gives 8002.
			        SET_NUM(ref  FrameNo ,((FrameNo-1100)/10)+8000);
			        SET_NUM(ref  FutanRate ,R4SHA5NYU(FutanRate*.70));
			    }
			    HOKEN_ELSE_IF( HOKEN_EXIST(J8Rec) );
			    {
			        SET_NUM(ref  FrameNo ,((FrameNo-1100)/10)+9000);
			        SET_NUM(ref  FutanRate ,R4SHA5NYU(FutanRate*.70));
			    }
			    HOKEN_END_IF();
			    // With neither J6 nor J8 the code ends as 371121 or 371123; with J6 and 8002 it
			    // ends as 378002.
			    ADD(ref  FrameNo ,370000);
			    SET_HOKEN_KU_DENCD(rec,FrameNo);
			    SBL_SANTEI_CK(rec,4,0,0,0,0,1,logic,FutanRate);
			}
		}
	}
}
