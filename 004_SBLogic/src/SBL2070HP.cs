/*
 * Runs SBL_MUKOU_KO_LC over the logic pair 2070 and 2071, with oya_logic, oya_logic + 1 and fixed
 * argument 4. Its single ReadPast entry links 2071 to 2070. The remaining members only forward to
 * the base class or return the fields.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// 麻薬小児；区分2，3合わせて１日に１０歳未満が1人でもいたら算定できるので
	/// </summary>
	[Guid("13697769-99dd-46cc-9da6-9cd03311d7d1")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2070HP : SBLBaseHP, ISBLogicHP
	{
		string [] MyLogic = {"0-2070", "0-2071"};

		public SBL2070HP()
		{
		}

		public override uint[]  GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string [] ReadPast()
		{
			return MyReadPast;
		}

		string[] MyReadPast = {"2071,日,0,1,2070,0,0,0,1"};

		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override void Init(Object [] oVT)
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

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{

			// The second code is computed as oya_logic + 1, not taken from MyLogic, so it depends
			// on what the base class sets in oya_logic.
			SBL_MUKOU_KO_LC( rec, oya_logic, oya_logic +  1, 
				4, 0, 0, 0, 0, 0);

			return;
		}

	}
}
