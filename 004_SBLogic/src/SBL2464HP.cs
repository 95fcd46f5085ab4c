/*
 * Registers logics 2464 and 2465. In CalcHP_Core it hands the current record to SBL_MUKOU_KO_LC
 * with the parent logic and the logic after it; every other member defers to SBLBaseHP or returns
 * the fields below.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// 村名　HP対応　使用回数レセプト削除ロジック
	/// </summary>
	[Guid("856942f3-380d-4f8c-8798-566e7fe433f8")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	#region ロジック
	/************************************ HP村名対応


	【ロジック名】
    使用回数レセプト削除ロジック

	【使用回数レセプト削除ロジック処理内容】
        主組レセは生かして、副主組レセは殺す

	【出力先】
        ①レセ
	【優先順位】
	無し

	************************************/
	#endregion
	public class SBL2464HP : SBLBaseHP, SBLBase.ISBLogicHP
	{
		#region メンバ
		private             string[]    MyLogic             = new string[] { "0-2464", "0-2465" };
		/// <summary>
		/// A single past-read entry, returned as it is by ReadPast.
		/// </summary>
		private             string[]    MyReadPast          = new string[] { "2465,月,0,1,2464,0,0,0,1" };
        private             short       MySBPhase           = HokenDefined.SBPHASE_DEFAULT;
		#endregion
		#region Public Property
		#endregion
		public SBL2464HP():base()
		{
		}
		public override uint[]  GetLogicsHP()
		{
			return ParseMyLogic( MyLogic );
		}
		public override string[]  ReadPast()
		{
			return MyReadPast;
		}
		public override void  Init(object[]  oVT)
		{
		    base.Init(oVT);
		}
		public override long  STARTDATE()
		{
            return base.STARTDATE();
		}
		public override long  ENDDATE()
		{
			return base.ENDDATE();
		}
		public override short  SBPhase()
		{
			return MySBPhase;
		}
		public override void  CalcHP(int AlgoHandle , int AlgoRec , int Algologic , int Algo_Hoken_if_buf )
        {
		    base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }


		protected override void  CalcHP_Core()
		{
            // The second logic passed is oya_logic + 1, so a call for 2464 passes 2465 alongside
            // it. The remaining arguments are search mode 5 and zeros.
            SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
		}
	}
}
