/*
 * Applies one SBL_MUKOU_KO_LC call to logics 2510 and 2511, with the same argument set as the 2490
 * and 2928 logics. The remaining members report the logic numbers, an empty read-past list and the
 * default phase, or forward to the base.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;

using SBLBase;

// ***********************************************
// ｻﾌﾞﾙｰﾁﾝ名	:SBL2510C
// 作　成　日	:2012/04/02
// 概　　　要	:就学前の療養
// -----------------------------------------------
namespace SBLogic
{
	/// <summary>
	/// ClassInterfaceType.None generates no class interface, so COM callers use ISBLogicHP, and the
	/// Guid must stay fixed for existing registrations.
	/// </summary>
	[Guid("8a039706-638d-45ee-a66f-e34fdb834127")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2510HP : SBLBaseHP, ISBLogicHP
	{
		// 調査済ロジック
		private String[] MyLogic = {"0-2510", "0-2511"};

		// 先取り禁止指定
		private String[] MyReadPast = { };

		// レセプト種別限定フラグ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL2510HP()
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
		/// This uses oya_logic from the base, not GetParentLogic as the 14302 logic does. With
		/// oya_logic at 2510, the pair passed is 2510 and 2511.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// 無効材料削除（主傷病と医薬品の取扱が一致しない）
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);

		}	// CalcHP

	}	// class SBL2510HP

}	// namespace SBLogic
