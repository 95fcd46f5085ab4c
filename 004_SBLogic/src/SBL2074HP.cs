/*
 * Registers logic codes 2074 and 2075 with the shared base class, and CalcHP_Core passes the
 * current record, oya_logic and oya_logic + 1 to SBL_MUKOU_KO_LC. It differs from an empty-past
 * rule only in returning one past-data entry, and the remaining overrides return a field or defer
 * to the base.
 */
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL2074 摘要の説明
	/// </summary>
	[GuidAttribute( "a6c9f52c-cdb7-4492-9b62-651990ae9a9a" ), ClassInterface( ClassInterfaceType.None ), AutomationProxy( false )]
	public class SBL2074HP : SBLBaseHP, ISBLogicHP
	{

		//この算定式格納用
		private string[] MyLogic = { "0-2074", "0-2075" };

		//過去情報として見る必要があるもの
		private string[] MyReadPast = { 
										  "2075,日,0,1,2074,0,0,0,1"
									  };

		//SBフェーズ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


		public SBL2074HP()
		{
		}

		public override uint[] GetLogicsHP()
		{
			//親クラスのメソッドを呼んで、配列(uint)に変換したものを出力
			return ParseMyLogic( MyLogic );
		}

		public override string[] ReadPast()
		{
			// The entry names both codes of this rule. The array itself is returned, not a copy,
			// so a caller that changes it changes it for this instance.
			return MyReadPast;
		}

		//初期処理：countextよりＶＴにセットされている変数をpublicに解析する。
		public override void Init( object[] oVT )
		{
			base.Init( oVT );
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


		public override void CalcHP( int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf )
		{
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );

		}

		protected override void CalcHP_Core()
		{
			SBL_MUKOU_KO_LC( rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0 );
		}

	}
}
