/*
 * The 202204 variant of logic 0-16349. It keeps the choice between full and 90-percent points
 * driven by earlier same-logic hits. It first counts earlier logic-14593 records, and when there
 * are two or more, it records the item at 0 points in either branch.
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
	public class SBL16349HP_JALTAZO202204: SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
		string[] MyLogic = new string[] { "0-16349" };
		string[] MyReadPast = new string[] { };
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		public SBL16349HP_JALTAZO202204() {}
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
			int				i = 0, kens = 0;
			float			sum = 0f;
			Array			m_db_buf = new int[5];
			
			i = SBL_SEARCH_BY_LC(rec, logic, 2/*日ごと*/,0,80,0,
				208,0,0,0,0,0,ref m_db_buf); //1月につき一患者１回のときは、誰かが誰かに対して１回算定していればいいわけであるからあるだけでOK 

			// 検査の総額（皿以外）と今回のでカウント
			bool androFlag2 = KENSA_MARUME2(rec) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 19132, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));

			// 以前に算定した項目についてカウントを行う
			SBL_COUNT_SUM_LC_MARUME(rec, new uint[] { 14593, 0 }, 2, (androFlag2 ? 6 : 5), 0, 0, 0, 0, 0, out kens, out sum);
		
			// Nested blocks: the outer HOKEN_IF/HOKEN_ELSE_IF chooses on i, and the inner pair
			// chooses on kens. Example: i 0 with kens 1 gives master points; i 2 with kens 0 gives
			// 90 percent; kens 2 gives 0 either way.
			HOKEN_IF(i == 0);                                                 
			HOKEN_IF(kens >= 2);
			// フラグをオフ
			// 既に再診料が減点対象になっている場合、本項目は算定しない。
			SBL_SANTEI(rec, rec, logic, 0, 1);
			HOKEN_ELSE();
            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
			HOKEN_END_IF();
			HOKEN_ELSE_IF(i >= 1);
			HOKEN_IF(kens >= 2);
			// フラグをオフ
			// 既に再診料が減点対象になっている場合、本項目は算定しない。
			SBL_SANTEI(rec, rec, logic, 0, 1);
			HOKEN_ELSE();
            SBL_SANTEI(rec, rec, logic, (int)GETTEN_LOC(rec, 1, R4SHA5NYU(MASTER_TEN(rec) * 0.9)), 1);
			HOKEN_END_IF();
			// This sits inside the i >= 1 branch, so the reduced flags are set only there, and
			// only when HO_FLAG is set.
			if (HO_FLAG())
			{
				hoken[rec].id_8 = 1;//点数変更　一点もどしフラグ
				hoken[rec].status.genten_sareta = 1;
			}
			HOKEN_END_IF();
		}
	}
}
