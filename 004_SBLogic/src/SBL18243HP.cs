using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using System.Data.OleDb;

namespace SBLogic
{
	// ********  学生特例分だが、生保社保優先マスタとする(0-18243)  *********
	[
	AutomationProxy(false),
	ClassInterface(ClassInterfaceType.None),
	Guid("E991009E-690C-41d3-B6D2-B21DED0DBBDE")
	]

	public class SBL18243HP : SBLBaseHP,ISBLogicHP
	{
		string[] MyLogic = { "0-18243","0-18244" };
		string[] MyReadPast = new string[] {};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		
		///-------------------------------------------
		/// コンストラクタ
		///-------------------------------------------
		public SBL18243HP()
		{
		}

		///-------------------------------------------------------------
		/// アルゴリズムの取得(非表示メソッド)
		///	戻り: phAlgo_Logic_Tbl配列
		///　継承クラスで宣言する
		///-------------------------------------------------------------
		public override uint[] GetLogicsHP() 
		{
			//Main様のインタフェースにロジック番号を渡す配列作成
			return ParseMyLogic(MyLogic);
		}

		///-------------------------------------------------------------
		/// 先読みするロジックを登録
		/// 戻り: string[] 先読みするロジックの配列 + "SYUBYODO,日ごと,1,1,1"
		/// "国保-1,高齢-2,疾病-3,障害-4,総括-5,医療保護-6,介護-7
		/// "SYUBYODO"	:傷病情報
		/// "RECEPT"		:レセ情報
		/// 診療行為	:11098
		/// 医薬品		:21475
		/// 特定器材	:31851
		/// "日ごと"	:日ごと
		/// "月ごと"	:月ごと
		/// sokatu_flg	:総括表 1-1点しか読まない 0-すべて読む
		/// hokentype	:保険種別区分
		/// hokenkousei	:保険者区分	
		/// comkaishu	:医療受診特性モード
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

		//算定処理 　引数である算定データに対して算定処理を行う
		//　処理の流れ　→　算定データの設定　→　算定処理の呼び出し
		// 説明　　　　非表示メソッドである
		//	プロパティによって先読みするレジストリ、ロジックの登録が可能
		// 算定処理用API
		// ********  学生特例分だが、生保社保優先マスタとする (0-18243) 　(18244)*********
		protected override void CalcHP_Core()
		{
			// Logic 18243 is registered but does nothing here; only 18244 runs.
			if(pair.ActionLC == 18244)	//社保優先しか行わない	
			{
				// There may be no parent record.
				OYA_REC( rec);	//無いかもしれない

				// 18244 is counted only when 18243 of the same group exists, otherwise it is
				// invalid.
				HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC_4B(rec,new LogicPair(pair.GroupLC,18243),
					6,0,0,0,0,0,0,0,0,0)));

				SBL_SANTEI(rec,rec,logic,MASTER_TEN(rec),1);
				HOKEN_ELSE();
				SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
				HOKEN_END_IF();
			}
		}
	}
}
