/*
 * Handles logic 14315 in the default phase with no past reads through one SBL_MUKOU_KO_LC_ID1
 * call. Unlike the other classes here, it reads the record and logic through REC() and LOGIC()
 * rather than through the rec and logic fields.
 */
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic.halgo2
{
	[ClassInterface(ClassInterfaceType.None)]
    [Guid("A1BFA11D-C9B0-40b9-9FE6-94D575CD4534")]
	[AutomationProxy(false)]
	public class SBL14315HP : SBLBaseHP, ISBLogicHP
	{
		public SBL14315HP() : base(){ }
		
		string[] MyLogic = { "0-14315" };
		string[] MyReadPast = { };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		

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
			// LOGIC() and the five HokenDefined constants are each cast to uint. They go in with
			// 992, with 2, 0, 80, 0, 96 (the same numbers SBL_SANTEI_CK receives in other
			// classes), and with R_GAIRAI_REC last.
			SBL_MUKOU_KO_LC_ID1(REC(), (uint)LOGIC() ,992,
				new uint [] { (uint)HokenDefined.NAIHUKU,(uint)HokenDefined.TONHUKU,(uint)HokenDefined.GAIYOU,
							(uint)HokenDefined.CHUYAKU,(uint)HokenDefined.SHOHOUSEN } , 2,0 ,80 ,0 ,96, HokenDefined.R_GAIRAI_REC );
		}
	}
}
