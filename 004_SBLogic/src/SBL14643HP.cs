/*
 * Sets one of three codes for logic 14643, 14644 or 14645 and checks each one with the record's
 * master points; any other case is marked HO_MUKOU. Logic 14644 is accepted only when a search
 * finds no 14643 record.
 */
using System;
using System.Runtime.InteropServices;
using HDF = global::SBLBase.HokenDefined;

namespace SBLogic
{
	[Guid("32EC1E6C-8DE5-4ec0-9A96-F03E0E59D9CA")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL14643HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// These three entries are exactly the logics the branches below test, so an entry added
		/// here without its own branch falls into HOKEN_ELSE.
		/// </summary>
		string[] MyLogic = new string[]{
			"0-14643",
			"0-14644",
			"0-14645",
		};
		string[] MyReadPast = new string[]{
		};
		short MySBPhase = HDF.SBPHASE_DEFAULT;

		public SBL14643HP()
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
			{
			    HOKEN_IF( logic == 14643 );
			    {
			        SET_HOKEN_KU_DENCD(rec,546271);
			        SBL_SANTEI_CK(rec,4,0,0,0,0,1,logic,hoken[rec].MASTER_TEN());
			    }
			    // If a 14643 record exists, a 14644 call fails this test and ends in HO_MUKOU,
			    // because it cannot match the 14645 branch either.
			    HOKEN_ELSE_IF(  (logic==14644)  &&  HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec,14643,4,0,0,0,0,0,0,0,0,0))  );
			    {
			        SET_HOKEN_KU_DENCD(rec,546272);
			        SBL_SANTEI_CK(rec,4,0,0,0,0,1,logic,hoken[rec].MASTER_TEN());
			    }
			    HOKEN_ELSE_IF( logic == 14645 );
			    {
			        SET_HOKEN_KU_DENCD(rec,546273);
			        SBL_SANTEI_CK(rec,4,0,0,0,0,1,logic,hoken[rec].MASTER_TEN());
			    }
			    HOKEN_ELSE();
			    {
			        SBL_JYOUTAI_KETUSTEI(rec,logic,HDF.HO_MUKOU);
			    }
			    HOKEN_END_IF();
			}
		}
	}
}
