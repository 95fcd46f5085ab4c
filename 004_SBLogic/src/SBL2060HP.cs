/*
 * Applies SBL_MUKOU_KO_LC to the logic pair 2060 and 2061, passing oya_logic, the number after it
 * and the fixed argument 4. ReadPast pairs 2061 with 2060 in its one entry. Every other member
 * either forwards to the base class or returns a field.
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
	/// 
	[Guid("7aef3004-65a5-4e88-bd93-747a33177392")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]

	public class SBL2060HP : SBLBaseHP, ISBLogicHP
	{
		string [] MyLogic = {"0-2060", "0-2061"};

		public SBL2060HP()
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

		string[] MyReadPast = {"2061,日,0,1,2060,0,0,0,1"};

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
		
			// oya_logic comes from the base class, and the second code is always one above it
			// rather than read from MyLogic.
			SBL_MUKOU_KO_LC( rec, oya_logic, oya_logic +  1, 
				4, 0, 0, 0, 0, 0);

			return;
		}

	}
}
