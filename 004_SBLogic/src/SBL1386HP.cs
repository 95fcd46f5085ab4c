/*
 * Marks logic 1386 with HO_MUKOU for the current record only when IS_NYUIN is true and
 * IS_TAIIN_DAY is false; this class makes no other change to any record. ReadPast returns an empty
 * array rather than null.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	//リハビリ単位数１日9以上なら、90%削減。
	/// 330点が8以上なら330が出力されないって事。
	/// やられているかは分からないが、まあ、良しとしましょう。
	/// </summary>
	[Guid("3c296d4d-d78a-4f28-8d02-18ab84bde218")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1386HP : SBLBaseHP, ISBLogicHP
	{
		string [] MyLogic = {"0-1386"};

		public SBL1386HP()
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

		string[] MyReadPast = {};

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
			// If IS_NYUIN is false or IS_TAIIN_DAY is true, SBL_JYOUTAI_KETUSTEI is never reached
			// for this record.
			HOKEN_IF( hoken[rec].IS_NYUIN() && !hoken[rec].IS_TAIIN_DAY() );
				SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );
			HOKEN_END_IF();
		}

	}
}
