/*
 * Registers logic 0-1667 with two past-read entries. CalcHP_Core either makes a KENTAIHANDAN 1011
 * item or marks an existing one HO_MUKOU. It looks up two LC 5907 records that differ only in
 * their last two arguments, 1,1 versus 57,57. The item is made only when kasan_handan is set, the
 * first record is missing or its MASTER_TEN is not 1, and the second record is missing. If the
 * second record is found, the existing item is marked HO_MUKOU instead.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	/// <summary>
	/// SBL1667HP ロジッククラスです
	/// </summary>
	[Guid( "a76b04d1-1c5d-47bc-b825-bdba7309bbcc" )]
	[AutomationProxy( false )]
	[ClassInterface( ClassInterfaceType.None )]
	public class SBL1667HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		
		private string[] MyLogic = new string[]{"0-1667"};
		private string[] MyReadPast = new string[]{"1667,月,0,1,1083,0,0,0,1","1667,月,0,1,1667,0,0,0,1"};
		private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		
		public SBL1667HP() : base() {}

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
		
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}
		
		public override void CalcHP(int AlgoHandle,int AlgoRec,int Algologic,int Algo_Hoken_if_buf)
		{
			// 各レコードへのポインタ、グローバル変数代入
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );
		}
		
		protected override void CalcHP_Core()
		{
			int _rec_1011 = 0;
			int _rec_1083 = 0;
			// Assigned only by the search in the else-if part; that search is a plain statement,
			// so it runs on every call.
			int _handan;
			
			// 通常の判定
			_rec_1011 = SBL_SEARCH_1_BY_LC( rec, 5907, 5, 0, 0, 0, 0, 0, 0, 0, 1, 1);
			// 通院の場合
			_rec_1083 = SBL_SEARCH_1_BY_LC( rec, 5907, 5, 0, 0, 0, 0, 0, 0, 0, 57, 57 );
			
			// The || short-circuits, so hoken[_rec_1011] is indexed only when HOKEN_EXIST says the
			// record exists. Example: with kasan_handan true, a first record whose MASTER_TEN is 1
			// and no second record, this test is false and so is the else-if test.
			HOKEN_IF( HokenDefined.kasan_handan && ((!(HOKEN_EXIST(_rec_1011)) || (hoken[ _rec_1011].MASTER_TEN() != 1 )) && HOKEN_NOT_EXIST( _rec_1083 )));
			        // 慢性疾患以外の場合（慢性疾患は判定から除くため）－－－
					 CHECKANDMAKE_HOKEN_CHIGAI_MUSHI( HokenDefined.R_CAL_1M, HokenDefined.KENTAIHANDAN, 1011, HokenDefined.HC07.GetKUName((short)HokenDefined.KENTAIHANDAN,1011), GETTEN_CODE( HokenDefined.KENTAIHANDAN, 1011, 1, HokenDefined.TEN_KEN_HAN_RADIO()) );
			HOKEN_ELSE_IF (HOKEN_EXIST( _rec_1083 ) );	// 通院で、判定を作成
					// Searches by code for KENTAIHANDAN 1011, the item the first branch makes, so
					// HO_MUKOU goes to that item and not to the current record.
					_handan = SBL_SEARCH_1_BY_CODE( rec , HokenDefined.KENTAIHANDAN, 1011, -1, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
					HOKEN_IF( HOKEN_EXIST( _handan ));
							// 無効で判定を出力
							SBL_JYOUTAI_KETUSTEI( _handan, logic, HokenDefined.HO_MUKOU );
					HOKEN_END_IF();
			// =====================2012/08/24 慢性外来対応========================
			HOKEN_END_IF();
		}
	}
}
