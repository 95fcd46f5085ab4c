/*
 * Calculates logic 0-14949 so the item is allowed only once within the searched range. CalcHP_Core
 * counts records of the same logic from the start day given by GET_KISANBI; it records the item at
 * master points when fewer than two are found and otherwise sets it to HO_MUKOU. ReadPast asks for
 * past monthly data on logics 14949 and 5907, in one of two forms chosen by a global setting.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using System.Data.OleDb;

namespace SBLogic
{
	// ********  早朝深夜加算 一時間以上　停止区分 HP付　(0-14949)  *********
	[
	AutomationProxy(false),
	ClassInterface(ClassInterfaceType.None),
	Guid("2BE904FA-F487-4ea1-A192-0DF99BDE9D56")
	]

	public class SBL14949HP : SBLBaseHP,ISBLogicHP
	{
		// 自クラスで使用する変数
		string[] MyLogic = { "0-14949" };
		/// <summary>
		/// Default read-ahead entries for logics 14949 and 5907, used when the global switch
		/// checked in ReadPast is not 1.
		/// </summary>
		string[] MyReadPast = new string[] {"14949,月,2,1,14949,0,0,0,1","5907,月,2,1,5907,0,0,0,1"};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		///-------------------------------------------
		/// コンストラクタ
		///-------------------------------------------
		public SBL14949HP()
		{
		}

		///-------------------------------------------------------------
		/// アルゴリズムの取得(非表示メソッド)
		///	戻り: phAlgo_Logic_Tbl配列
		///　継承クラスで宣言する
		///-------------------------------------------------------------
		public override uint[] GetLogicsHP() 
		{
			// Main様のインタフェースにロジック番号を渡す配列作成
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
			// When SBL_RECURSIVE_READPAST_2MONTH2TIME is 1, the same two entries are returned with
			// one extra trailing field, 2. Any other value returns MyReadPast.
			if(HokenDefined.GS.SBL_RECURSIVE_READPAST_2MONTH2TIME == 1)
			{
				return new string[] {"14949,月,2,1,14949,0,0,0,1,2","5907,月,2,1,5907,0,0,0,1,2"};
			}
			else
			{
				return MyReadPast;
			}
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
		//******************************************************************
		// ********  早朝深夜加算 一時間以上　停止区分（開始日〜終了日）　(0-14949)  *********
		// 　引数である算定データに対して算定処理を行う
		//　処理の流れ　→　算定データの設定　→　算定処理の呼び出し
		// 説明　　　　非表示メソッドである
		// 算定処理はこのメソッドを継承して作成する
		//	プロパティによって先読みするレジストリ、ロジックの登録が可能
		// 算定処理用API
		// ロードサンプよりカウントとってくるだけ
		//******************************************************************

		protected override void CalcHP_Core()
		{
			// Receives the hit record numbers from SBL_SEARCH_BY_LC, but only the count m_cnt is
			// used afterwards.
			Array m_db_buf = new int[5];
			int	m_cnt;		//ヒットした件数
			// Start day for the search, taken for this record and its logic number.
			int m_kisanbi = GET_KISANBI(rec,pair.LogicNum);
			m_cnt = SBL_SEARCH_BY_LC(rec,pair.LogicNum,2,m_kisanbi,80,0,208,
				0,0,0,0,0,ref m_db_buf);

			// Worked case: m_cnt 1 means only the current record was found, so the item is
			// recorded. m_cnt 2 or more sends it to HO_MUKOU.
			HOKEN_IF(m_cnt < 2);//今回を入れて２つ以上あったら無効
            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);
			
			HOKEN_ELSE();
			SBL_JYOUTAI_KETUSTEI(rec,logic,HokenDefined.HO_MUKOU);
			HOKEN_END_IF();
		}
	}
}
