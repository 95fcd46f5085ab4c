/*
 * Applies one SBL_MUKOU_KO_LC call to logics 2490 and 2491 with the argument set 5, 0, 0, 0, 0, 0.
 * Every other member reports the two logic numbers, an empty read-past list and the default phase,
 * or forwards to the base.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;

using SBLBase;

// ***********************************************
// ｻﾌﾞﾙｰﾁﾝ名	:SBL2490C
// 作　成　日	:2012/04/02
// 概　　　要	:妊娠中の療養
// -----------------------------------------------
namespace SBLogic
{
	[Guid("0ad55168-79dc-40c1-b1d1-bf4f5c6fe9f0")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2490HP : SBLBaseHP, ISBLogicHP
	{
		// 調査済ロジック
		private String[] MyLogic = {"0-2490", "0-2491"};

		// 先取り禁止指定
		private String[] MyReadPast = { };

		// レセプト種別限定フラグ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL2490HP()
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

		/// <summary>
		/// STARTDATE and ENDDATE only forward to the base, so the valid period is the base's.
		/// </summary>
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
		/// oya_logic comes from the base and is not set in this class. If it is 2490, the call
		/// covers 2490 and 2491, matching MyLogic.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// 無効材料削除（指定単位回数から除外される医薬品の取扱が一致しない）
			SBL_MUKOU_KO_LC(rec, oya_logic, oya_logic + 1, 5, 0, 0, 0, 0, 0);

		}	// CalcHP

	}	// class SBL2490HP

}	// namespace SBLogic
