/*
 * Decides for logic code 4664 whether the current record is kept valid (HO_YUKOU) or marked
 * invalid (HO_MUKOU). It does so by comparing the record with the one LOCATE_LC finds for
 * R_NYUINBI and this.logic. ReadPast lists one entry for 4664.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[Guid("a191e26e-21fd-436f-9a6f-21638e653e77")]
	[ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL4664HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-4664" };
		private string[] MyReadPast = {"4664,入,0,1,4664,0,0,0,1"};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4664HP()
		{
		}

		public override uint[] GetLogicsHP()
		{
			return this.ParseMyLogic(MyLogic);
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
			int DNYU;

			DNYU = LOCATE_LC(HokenDefined.R_NYUINBI, this.logic);

			// The record is valid when no record is found or when the found record is this.rec
			// itself; e.g. if LOCATE_LC returns any other record, this one becomes HO_MUKOU.
			HOKEN_IF(HOKEN_NOT_EXIST(DNYU) || DNYU == this.rec );
				SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_YUKOU);
			HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(this.rec, this.logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();

		}
	}
}
