using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using System.Data.OleDb;

namespace SBLogic
{
    //----------------------------------------------
	// 13確認(18567381)　学齢期（６歳以上15歳未満）の小児　Leg２１ 保険者負担分 2004/1
	// 基本診療料に包括された傷病名　組み合わせコメント
	// ********  養護学校　学齢小児の料金　（任意）(0-16412)  *********
	//----------------------------------------------

	[
	AutomationProxy(false),
	ClassInterface(ClassInterfaceType.None)
	]

	public class SBL16412HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
		// 自クラスで使用する変数
		string[] MyLogic = { "0-16412" };
		string[] MyReadPast = new string[] {};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		///-------------------------------------------
		/// コンストラクタ
		///-------------------------------------------
		public SBL16412HP_JALTAZO202004()
		{
		}

		///-------------------------------------------------------------
		/// アルゴリズムの取得(非表示メソッド)
		///	戻り: phAlgo_Logic_Tbl配列
		///　継承クラスで宣言する
		///-------------------------------------------------------------
		public override uint[] GetLogicsHP()
		{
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

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)//算定処理の組み立て(Main様　APIコール)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		// ********  育児福祉の料金 (18567381)  *********
		protected override void CalcHP_Core()
		{
            // Each finger after the first adds half the master points, up to three extra; 100
            // points with 3 fingers gives 100 + 50 × 2 = 200.
            SBL_SANTEI(rec, rec, logic, (int)(hoken[rec].MASTER_TEN() + hoken[rec].MASTER_TEN() / 2 * Math.Min(SHUJYUTU_YUBISUU(rec) - 1d, 3d)), 1);
		}
	}
}
