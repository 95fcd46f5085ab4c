/*
 * Calculates logic 0-14773 from the counted days of the inpatient stay. The item gets its master
 * points only when a logic-5331 record is found and the day count is 20 or fewer; otherwise it is
 * set to HO_MUKOU. The other overrides pass through to the base class or return fixed settings.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using System.Data.OleDb;

namespace SBLogic
{
	// ********  入院期間日数による算定 (0-14773)  *********
	[
	AutomationProxy(false),
	ClassInterface(ClassInterfaceType.None),
	Guid("A993D2DC-8406-498e-983D-96B9CE38C064")
	]

	public class SBL14773HP : SBLBaseHP,ISBLogicHP
	{
		// 自クラスで使用する変数
		string[] MyLogic = { "0-14773" };
		string[] MyReadPast = new string[] {};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		///-------------------------------------------
		/// コンストラクタ
		///-------------------------------------------
		public SBL14773HP()
		{
		}

		///-------------------------------------------------------------
		/// アルゴリズムの取得(非表示メソッド)
		///	戻り: phAlgo_Logic_Tbl配列
		///-------------------------------------------------------------
		public override uint[] GetLogicsHP() 
		{
			return ParseMyLogic(MyLogic);
		}

		///-------------------------------------------------------------
		/// 先読みするロジックを登録
		/// -------------------------------------------------------------
		public override string[] ReadPast() 
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT) 
		{
			base.Init(oVT);
		}
		public override Int64 STARTDATE() 
		{
			return base.STARTDATE();
		}
		public override Int64 ENDDATE() 
		{
			return base.ENDDATE();
		}
		public override Int16 SBPhase() 
		{
			return MySBPhase;
		}

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec,Int32 Algologic,Int32 Algo_Hoken_if_buf)//算定処理の組み立て(Main様　APIコール)
		{
			base.CalcHP(AlgoHandle,AlgoRec,Algologic,Algo_Hoken_if_buf);
		}

		// ********  入院期間日数による算定 (0-14773)  *********
		protected override void CalcHP_Core()
		{
			int kikan1 = 0;
			int kikan2 = 0;
			int nisuu = 0;
			// Fills three counts, but only nisuu, the day count, is used below; kikan1 and kikan2
			// are not read.
			COUNT_NYUIN_KIKAN_NISUU(out kikan1, out kikan2, out nisuu);

			// 該当ロジックがあり、日数が20日以内なら算定
			if(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec,5331,6,0,0,0,0,0,0,0,0,0)) && nisuu <= 20)
			{
				SBL_SANTEI(rec,rec,logic,MASTER_TEN(rec),1);
			}
			else
			{
				SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
			}
		}
	}
}
