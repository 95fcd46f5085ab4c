/*
 * Handles logics 2542 and 2543 with one SBL_MUKOU_KO_LC call whose trailing arguments are 2, 0,
 * 80, 0, 96, 0, unlike the 5-and-zeros set of its sibling logics. MyReadPast holds one monthly
 * entry tying 2543 to 2542.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;

using SBLBase;

// ***********************************************
// ｻﾌﾞﾙｰﾁﾝ名	:SBL2542HP
// 作　成　日	:2011/12/16
// 概　　　要	:傷病手当金に伴う一部医療費負担
// -----------------------------------------------
//[HP通常版]
namespace SBLogic
{
	[Guid("ed0009b9-ecd4-45e7-b2e8-8327b297e665")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2542HP : SBLBaseHP, ISBLogicHP
	{
		// 調査済ロジック
		private String[] MyLogic = {"0-2542" , "0-2543"};

		// 先取り禁止指定
		private String[] MyReadPast = {"2543,月,0,1,2542,0,0,0,1"};

		// レセプト種別限定フラグ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL2542HP()
		{
		}

		// ﾛｼﾞｯｸｽｹｼﾞｭｰﾔ参照用ｶﾞｲﾄﾞ設定関数
		public override uint[] GetLogicsHP()
		{
			return this.ParseMyLogic(this.MyLogic);
		}

		// ﾛｼﾞｯｸｽｹｼﾞｭｰﾔ参照用ｶﾞｲﾄﾞ設定関数
		public override String[] ReadPast()
		{
			// This returns the array itself, so a caller that writes into it changes this
			// instance's list.
			return this.MyReadPast;
		}

		// 初期化
		public override void Init(object[] oVT)
		{
			// 初期処理
			base.Init(oVT);

		}

		public override long STARTDATE()
		{
			return base.STARTDATE();
		}
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
		// 適用期間
		public override short SBPhase()
		{
			return this.MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec/*親レセプト*/, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		/// <summary>
		/// oya_logic and oya_logic + 1 form the 2542/2543 pair only when oya_logic is 2542.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// 修飾語区分
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 2, 0, 80, 0, 96, 0);

		}

	}
}
