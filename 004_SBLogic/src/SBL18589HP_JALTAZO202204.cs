/*
 * Registers logic 0-18589 in the default phase with no read-ahead. Init, ENDDATE and CalcHP are
 * not overridden here, so the base versions apply.
 */
using System;
using SBLBase;
using System.Windows.Forms;


namespace SBLogic
{
	public class SBL18589HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
		string[] MyLogic = new string[] { "0-18589" };

		string[] MyReadPast = new string[] { };

		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;


		public SBL18589HP_JALTAZO202204() { }

		//--------------------------------------------------------------------
		//初期段階処理、各種テーブル用意 
		//コンポによって継承して追記して良い
		//--------------------------------------------------------------------
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		public override uint[] GetLogicsHP()
		{
			//Main様のインタフェースにロジック番号を渡す配列作成
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}


		/// <summary>
		/// 算定処理を行う－用途により継承して使用する
		/// </summary>
		protected override void CalcHP_Core()
		{
			// CalcHP_Core only reads REC() and GetChildLogic() into locals and changes nothing
			// else.
			int rec = REC();
			uint logic = GetChildLogic();


		}

	}

}
