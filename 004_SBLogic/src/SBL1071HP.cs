/*
 * Registers two logic codes through ParseMyLogic and hands every interface call except the
 * calculation hook straight to SBLBaseHP. Its own work is CalcHP_Core, which calls
 * SBL_YUKOU_HI_TEN_LC once for the current record and logic with fixed arguments.
 */
using System.Runtime.InteropServices;


namespace SBLogic
{
    [Guid("2b9bc4f0-8e5a-40f1-82c4-6a3f8fc3d164")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1071HP : SBLBase.SBLBaseHP, SBLBase.ISBLogicHP
	{
		/// <summary>
		/// GetLogicsHP parses both entries, so one instance of this class covers two logic codes.
		/// </summary>
		private string[] MyLogic		= {"0-1071" ,
										   "0-1072" };
		/// <summary>
		/// ReadPast returns this empty array unchanged.
		/// </summary>
		private string[] MyReadPast	= {};
		private short MySBPhase		= SBLBase.HokenDefined.SBPHASE_DEFAULT;
		public SBL1071HP()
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
			SBL_YUKOU_HI_TEN_LC(rec,5,0,0,0,0,0,logic,2);
		}
	}
}
