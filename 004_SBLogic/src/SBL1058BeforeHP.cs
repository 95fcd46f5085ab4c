/*
 * Registers logics 1058 and 1510 for the SBPHASE_BEFORE phase with no past reads. CalcHP_Core
 * hands a deferred call to the HC07 component under a real C# if, so nothing runs unless all three
 * tests pass.
 */
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
    [Guid("32C168E4-3C12-49c4-88DB-5F77DA4F8DD9")]
	[AutomationProxy(false)]
	public class SBL1058BeforeHP : SBLBaseHP, ISBLogicHP
	{
		public SBL1058BeforeHP() : base(){ }


		string[] MyLogic = { "0-1058", "0-1510" };
		string[] MyReadPast = { };
		/// <summary>
		/// The other classes here use SBPHASE_DEFAULT; this one uses the BEFORE phase.
		/// </summary>
		private short MySBPhase = HokenDefined.SBPHASE_BEFORE;
		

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
			base.Init(oVT);		// フレームワーク内では、かならずコール
			// ここから↓はロジック固有の初期化処理
		}
		public override long STARTDATE()
		{
			// ここには、対象とするレセプトの「開始日」を記載
			return base.STARTDATE();
		}
		public override long ENDDATE()
		{
			// ここには、対象とするレセプトの「終了日」を記載
			return base.ENDDATE();
		}
		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);		// フレームワーク内では、かならずコール
		}
		protected override void CalcHP_Core()
		{
			// The && chain short-circuits left to right: the date range is checked only for a true
			// IS_GAIRAI(rec), and Hoken7Mode is checked last. The explicit cast throws
			// InvalidCastException if HC07 does not implement IMCINF07.
			if( IS_GAIRAI(rec) == true && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), (int)HokenDefined.H2604_START_DATE, (int)HokenDefined.KEISAN_END_DATE) == true &&( 
				HokenDefined.Hoken7Mode!=true) ){
				//対象外適用情報のセット
					((SailBoatLib.IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(),(int)logic,14895 ,7 );
				}
		}
	}
}
