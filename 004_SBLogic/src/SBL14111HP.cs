/*
 * Declares one logic code, "0-14111", for a COM-visible class that reports no past-read entries,
 * uses the default phase and leaves its own calculation step empty. Every other member simply
 * forwards to SBLBaseHP. With ClassInterfaceType.None, COM clients reach it through ISBLogicHP
 * rather than through a generated class interface.
 */
using System;
using SailBoatLib;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("AF0A1573-1524-480e-B892-FD18B4A8A5E7")]
	public class SBL14111HP : SBLBaseHP, ISBLogicHP
	{

		private string[] MyLogic = {"0-14111"};

		private string[] MyReadPast = {};

		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



		public SBL14111HP() : base()
		{
		}

		public override uint[] GetLogicsHP()
		{
			// The code strings go to the base parser on every call, and nothing parsed is cached
			// here.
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
		}
	}
}
