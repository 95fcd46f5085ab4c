/*
 * Applies the count-based rule for logic 0-14382: CalcHP_Core records the current item at its
 * master points, then finds a related record by code and, when that record lies within three
 * months and the logic-4222 condition holds, records it against the current item at zero points.
 * The other overrides either pass through to the base class or return fixed settings.
 */
using System;
using SBLBase;
using System.Runtime.InteropServices;
using System.Data.OleDb;

namespace SBLogic
{
	// ********  1000分の2、回数制算定処理 出頭一次など　鑑査ごと（鑑査点500未満を保留順次上から抽出　出頭一を保留にしない）  *********
	[
	AutomationProxy(false),
	ClassInterface(ClassInterfaceType.None)
	]

	public class SBL14382HP_JALTAZO202004 : SBLBaseHP_JALTAZO202004, ISBLogicHP
	{
		// 自クラスで使用する変数
		string[] MyLogic = new string[] { "0-14382" };
		string[] MyReadPast = new string[] {};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		///-------------------------------------------
		/// コンストラクタ
		///-------------------------------------------
		public SBL14382HP_JALTAZO202004()
		{		}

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
		//  回数制算定処理  
		// 　引数である算定データに対して算定処理を行う
		//　処理の流れ　→　算定データの設定　→　算定処理の呼び出し
		// 説明　　　　非表示メソッドである
		//	プロパティによって先読みするレジストリ、ロジックの登録が可能
		// 算定処理用API
		//******************************************************************
		protected override void CalcHP_Core()
		{
			int rec1;
			int[] period = new int[3];
			int status;

			//　今回算定データを算定する
			SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);	// 算定

            // Finds one record with code ID_SUUJI_SHUSHOKU, skipping records marked
            // R_MUKOU_MUSHI_REC. The outer HOKEN_IF runs the rest only if that record exists.
            rec1 = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, -1, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);//修文が入っている
			HOKEN_IF(HOKEN_EXIST(rec1));
			// Three-month (R_CAL_3M) check on rec1. It fills period, of which only period[2] is
			// tested, and returns status, which is compared with 1 below.
			status = CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_CAL_3M, rec1, ref period);   //3M以内

            HOKEN_IF(HOKEN_EXIST(rec1) && period[2] != 0);		//ヒットしたのが３ヶ月以内であったら
            // Because && binds tighter than ||, this reads (4222 found and status == 1) or (4222
            // not found). A 4222 hit with status 0 skips the step; when there is no 4222 hit,
            // status does not matter.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4222, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && status == 1
                || HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 4222, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            // Records rec1 against rec at 0 points, under the logic that HOK_LOGIC gives for rec1.
            SBL_SANTEI(rec1, rec, (uint)HOK_LOGIC(rec1, 0), 0, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();
			// These three HOKEN_END_IF calls close the three HOKEN_IF blocks above. Adding or
			// removing a condition means changing them together.
			HOKEN_END_IF();
		}
	}
}
