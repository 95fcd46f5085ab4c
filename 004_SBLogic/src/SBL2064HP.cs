/*
 * Registers the consecutive logic codes 2064 and 2065 with the shared base class and asks for no
 * past data. Its only calculation passes the current record, oya_logic and oya_logic + 1 to
 * SBL_MUKOU_KO_LC. Every other override returns one of its own fields or defers to the base class.
 */
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// SBL2064 摘要の説明
	/// </summary>
	[GuidAttribute( "b78f6bfb-1c95-4c85-88e6-25b88af73755" ), ClassInterface( ClassInterfaceType.None ), AutomationProxy( false )]
	public class SBL2064HP : SBLBaseHP, ISBLogicHP
	{

		//この算定式格納用
		private string[] MyLogic = { "0-2064", "0-2065" };

		//過去情報として見る必要があるもの
		private string[] MyReadPast = { };

		//SBフェーズ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


		public SBL2064HP()
		{
		}

		public override uint[] GetLogicsHP()
		{
			//親クラスのメソッドを呼んで、配列(uint)に変換したものを出力
			return ParseMyLogic( MyLogic );
		}

		public override string[] ReadPast()
		{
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
			// The second code is computed as oya_logic + 1 rather than read from MyLogic, and the
			// five and zeros that follow are passed as they stand.
			SBL_MUKOU_KO_LC( rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0 );
		}

	}
}
