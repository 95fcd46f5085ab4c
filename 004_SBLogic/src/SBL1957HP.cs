/*
 * Registers logic 0-1957 with one past-read entry. In CalcHP_Core it checks the current record
 * under logic only when an LC 6031 search, run with R_MUKOU_MUSHI_REC, finds a record. Otherwise
 * the record is set to HO_MUKOU.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL1957HP ロジッククラスです
	/// </summary>
	[Guid( "0db92852-6687-4a77-b46b-ad9557747a5f" )]
	[AutomationProxy( false )]
	[ClassInterface( ClassInterfaceType.None )]
	public class SBL1957HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = new string[]{"0-1957"};
		private string[] MyReadPast = new string[]{"1957,月,0,1,1957,0,0,0,1"};
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1957HP() : base() {}
		
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic( MyLogic );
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
			return base.STARTDATE ();
		}
		
		public override long ENDDATE()
		{
			return base.ENDDATE ();
		}
		
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}
		
		public override void CalcHP(int AlgoHandle,int AlgoRec,int Algologic,int Algo_Hoken_if_buf)
		{
			// 各レコードへのポインタ、グローバル変数代入
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );
		}
		
		/// <summary>
		/// The points passed to the check come from GETTEN for 1957 with the fixed values 72 and
		/// 1013 and TEN_KEN_HAN_KIHONTEKI2, cast to int. The 80 and 96 are passed unchanged.
		/// SHOCHI_ID3 and SHOCHI_NCODE are read through hoken[rec] rather than the helper forms.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// 該当判定にあり
			HOKEN_IF( HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,6031,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)));
				// 初診料　自医療機関で投与する患者
				SBL_SANTEI_CODE_CK(rec, 2, 0, 80, 0, 96, 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), (int)GETTEN(rec, 1957, 72, 1013, 1, HokenDefined.TEN_KEN_HAN_KIHONTEKI2()));
			// The HO_MUKOU call below is a plain statement that C# reaches even after the check
			// above has run.
			HOKEN_ELSE();
				// 常に、無効
				SBL_JYOUTAI_KETUSTEI( rec, logic, HokenDefined.HO_MUKOU );
			HOKEN_END_IF();
		}
	}
}
