/*
 * Checks logic 14302 and its companion 14303. The methods the scheduler calls report the two logic
 * numbers, an empty read-past list and the default phase. CalcHP_Core makes a single
 * SBL_MUKOU_KO_LC call over the parent logic and the number after it.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;

using SBLBase;

// ***********************************************
// ｻﾌﾞﾙｰﾁﾝ名	:SBL14302C
// 作　成　日	:2012/02/04
// 概　　　要	:治療管理科
// -----------------------------------------------
namespace SBLogic
{
	/// <summary>
	/// The Guid fixes this class's COM identity. ClassInterfaceType.None generates no class
	/// interface, so COM callers reach the object through its interfaces such as ISBLogicHP.
	/// </summary>
	[Guid("069A358F-8B4D-4f06-A588-B2A176108D23")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14302HP : SBLBaseHP, ISBLogicHP
	{
		// 調査済ロジック
		private String[] MyLogic = {"0-14302", "0-14303"};

		// 先取り禁止指定
		private String[] MyReadPast = { };

		// レセプト種別限定フラグ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL14302HP()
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

		protected override void CalcHP_Core()
		{
			uint nParentLogic;

			// This comes from GetParentLogic rather than oya_logic. If it returns 14302, the call
			// below gets 14302 and 14303, the two entries of MyLogic.
			nParentLogic = this.GetParentLogic();

			// 注射回数と　項目2の積算回数が異なる
			SBL_MUKOU_KO_LC(rec, nParentLogic, nParentLogic + 1, 5, 0, 0, 0, 0, 0);
		}
	}
}
