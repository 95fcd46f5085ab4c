/*
 * Calculates logic 0-16349. When the day-based search finds no same-logic record, the item takes
 * its master points. With one or more hits it takes 90 percent of them, and the record is marked
 * as reduced.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;
using System.Data.OleDb;

namespace SBLogic
{
	[
	AutomationProxy(false),
	ClassInterface(ClassInterfaceType.None)
	]
	public class SBL16349HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
		string[] MyLogic = new string[] { "0-16349" };
		string[] MyReadPast = new string[] { };
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		public SBL16349HP_JALTAZO202004() {}
		//--------------------------------------------------------------------
		//初期段階処理、各種テーブル用意 
		//コンポによって継承して追記して良い
		// 継承したクラスで、下記メソッドを宣言する
		//--------------------------------------------------------------------
		public override uint[] GetLogicsHP()
		{
			//Main様のインタフェースにロジック番号を渡す配列作成
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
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
		protected override void CalcHP_Core()
		{
			int i = 0;
			Array m_db_buf = new int[5];

			// i counts the same-logic hits; the record numbers written to m_db_buf are not read
			// afterwards.
			i = SBL_SEARCH_BY_LC(rec, logic, 2/*日ごと*/,0,80,0,
				208,0,0,0,0,0,ref m_db_buf);

			HOKEN_IF(i == 0);
			SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
			HOKEN_ELSE_IF(i >= 1);
			// Example: master points of 100 give 90.0, which is passed through R4SHA5NYU and
			// GETTEN_LOC before SBL_SANTEI records it.
			SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 1, R4SHA5NYU(MASTER_TEN(rec)*0.9)), 1);
			// id_8 and genten_sareta are set to 1 only when HO_FLAG is set.
			if (HO_FLAG())
			{
				hoken[rec].id_8 = 1;//点数変更　一点もどしフラグ
				hoken[rec].status.genten_sareta = 1;
			}
			HOKEN_END_IF();
		}
	}
}
