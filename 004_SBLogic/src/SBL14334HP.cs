/*
 * Decides whether logic 14335 is set to HO_MUKOU on a receipt. CalcHP_Core searches the current
 * record for code 14334 and for code 5948. When the running logic is 14335, the 14334 result
 * passes HOKEN_EXIST and the 5948 result does not, it sets 14335's state to HO_MUKOU. The other
 * members report the two logic numbers, an empty read-past list and the default phase, or forward
 * to the base.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;

using SBLBase;

// ***********************************************
// ｻﾌﾞﾙｰﾁﾝ名	:SBL14334HP
// 作　成　日	:2012/09/25
// 概　　　要	:生殖細胞腫瘍マーカー測定
// -----------------------------------------------
//[HP通常版]
namespace SBLogic
{
	[Guid("5C049EFE-5E69-4b20-B093-F50E08041EA8")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14334HP : SBLBaseHP, ISBLogicHP
	{
		// 調査済ロジック
		private String[] MyLogic = {"0-14334" , "0-14335"};

		// 先取り禁止指定
		private String[] MyReadPast = { };

		// レセプト種別限定フラグ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL14334HP()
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
			int nRecNum;
			// tideChk acts as an exemption: when its search result passes HOKEN_EXIST, the
			// condition fails and 14335 is left alone even alongside 14334.
			int tideChk;

			// 14334の摘出
			nRecNum = SBL_SEARCH_1_BY_LC(rec, 14334, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// 生殖細胞砲腫瘍マーカー測定を摘出
			tideChk = SBL_SEARCH_1_BY_LC(rec, 5948, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// 14335であり、14334がヒットする場合（14334と一緒に算定できない。）
			HOKEN_IF(logic == 14335 && this.HOKEN_EXIST(nRecNum) && !this.HOKEN_EXIST(tideChk));
				// HOKEN_IF is an ordinary call ending in a semicolon, so C# runs this line either
				// way. The indentation is only visual, and this line must stay between its
				// HOKEN_IF and HOKEN_END_IF so the pair remains balanced.
				SBL_JYOUTAI_KETUSTEI(rec, 14335, HokenDefined.HO_MUKOU);	// 無効
			HOKEN_END_IF();
		}
	}
}
