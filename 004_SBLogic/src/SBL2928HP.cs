/*
 * Applies one SBL_MUKOU_KO_LC call to logics 2928 and 2929 with arguments 5, 0, 0, 0, 0, 0. The
 * other members report the two logic numbers, an empty read-past list and the default phase, or
 * hand the call to the base.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;

using SBLBase;

// ***********************************************
// ｻﾌﾞﾙｰﾁﾝ名	:SBL2928C *新規に子Logic作成
// 作　成　日	:2009/09/08
// 概　　　要	:長時間手術(項目２数限定)
// -----------------------------------------------
//[HP通常版]
namespace SBLogic
{
	[Guid("519f175c-a36f-40e0-893b-e0bda506a68e")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2928HP : SBLBaseHP, ISBLogicHP
	{
		// 調査済ロジック
		private String[] MyLogic = {"0-2928", "0-2929"};

		// 先取り禁止指定
		private String[] MyReadPast = { };

		// レセプト種別限定フラグ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL2928HP()
		{
		}

		// ﾛｼﾞｯｸｽｹｼﾞｭｰﾔ参照用ｶﾞｲﾄﾞ設定関数
		public override uint[] GetLogicsHP()
		{
			// ParseMyLogic receives the strings "0-2928" and "0-2929", and their uint form is what
			// the scheduler side gets back.
			return this.ParseMyLogic(this.MyLogic);
		}

		// ﾛｼﾞｯｸｽｹｼﾞｭｰﾔ参照用ｶﾞｲﾄﾞ設定関数
		public override String[] ReadPast()
		{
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
		/// The second number of the pair is derived, not read from MyLogic, so it matches 2929 only
		/// when oya_logic is 2928.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// 無効材料削除 ■Logic
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);
		}

	}
}
