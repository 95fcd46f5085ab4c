/*
 * Handles logic 14273 in the default phase with one past-record read. It splits on
 * hoken[rec].IS_GAIRAI(): if true, it runs SBL_SANTEI_CK with the item's master points; otherwise
 * it sets the item to HO_MUKOU. Unlike the other logic classes here, the class is internal and
 * carries no COM attributes.
 */
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	internal class SBL14273HP : SBLBaseHP, ISBLogicHP
	{
		public SBL14273HP() : base(){ }

		string[] MyLogic = { "0-14273" };
		string[] MyReadPast = { "14273,月,0,1,14273,0,0,0,1" };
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
			HOKEN_IF(hoken[rec].IS_GAIRAI());
				// The literal 00 is the integer 0; because HOKEN_IF is a plain call, C# evaluates
				// hoken[rec].MASTER_TEN() and this call even when IS_GAIRAI is false.
				SBL_SANTEI_CK( rec, 2, 00, 80, 0, 96,1,logic,hoken[rec].MASTER_TEN());
			HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
