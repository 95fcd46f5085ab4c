/*
 * Sets logics 14345 and 14368 to HO_MUKOU once the running logic has been counted at least twice
 * and the linked record sits before the current one and passes CK_INAI against R_CAL_1M. Before
 * that test, the linked record is searched for code 16808. If that result passes HOKEN_EXIST and
 * the calculation date lies in the H2804_START_DATE to KEISAN_END_DATE range, CalcHP_Core returns
 * with no change. MyReadPast holds one monthly entry for each logic, each naming itself.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;

using SBLBase;

// ***********************************************
// ｻﾌﾞﾙｰﾁﾝ名	:SBL14345HP
// 作　成　日	:2014/02/20
// 概　　　要	:入院時食事療養（Ⅱ）
// -----------------------------------------------
namespace SBLogic
{
	[Guid("D60CA3C8-7537-495c-ACBF-1A58F6CECF86")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14345HP : SBLBaseHP, ISBLogicHP
	{
		// 調査済ロジック
		private String[] MyLogic = {"0-14345", "0-14368"};

		// 先取り禁止指定
		// 14345,月,0,1,14345    レセプト同コードの限度回数チェックレセ
		// 14368,月,0,1,14368    レセプト同コードの限度回数チェックレセ
		private String[] MyReadPast = { "14345,月,0,1,14345,0,0,0,1" ,  "14368,月,0,1,14368,0,0,0,1" };

		// レセプト種別限定フラグ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL14345HP()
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
			// iCount is compared with 2 below. Because the test is an && chain, a count of 1 ends
			// it before hoken[mousiyulink] is read, and nothing is voided.
			int iCount;
			// This holds the search result for code 16808 in the linked record, and only
			// HOKEN_EXIST reads it.
			int iNegCount;
			float fNegCount;

			int mousiyulink;

			// The uint array holds the running logic followed by 0, and iCount receives its count.
			SBL_COUNT_SUM_LC(rec, new uint[]{logic, 0}, 7, 2, 0, 80, 0, 0, 0, out iCount, out fNegCount);

			// mousiyulink serves three roles: it is the record searched next, it is compared with
			// rec, and it indexes hoken[] below, so it must be a record number.
			mousiyulink = SBL_SEARCH_1_BY_LC(rec, logic, 2, 0, 80, 0, 0, 0, 0, 0, 0, 0);

			// 申し送り有効であるか判断(申し送り基準での摘出レセプトが同月にある場合は、
			// 申し送り基準レセを受診として判断しない。これが本来の判定方法だが、今回は
			// 限度回数のチェックが主目的なので、レセプト存在のチェックのみ行う)
			iNegCount = SBL_SEARCH_1_BY_LC(mousiyulink, 16808, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// 診療日の判定期間と申し送りで有効となる回数の判定は期間が異なるため、厚労省はこのレセを有効と判断
			// するので、同じ判定を行う、よって対象外となる期間はここで終了
			if(this.CHECK_KEISAN_HANNI(this.GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE) && this.HOKEN_EXIST(iNegCount))
				return;

			// 診療日が申し送り基準以前　&&　かつ　基準内診療日　があり
			// 申し送り無効の場合に　次回診療で起算するレセプトと診療日が基準内のレセプトは無効とする
			HOKEN_IF(iCount >= 2 &&   // かつ
				     mousiyulink < rec &&
				     CK_INAI(HokenDefined.R_CAL_1M, (Int32)hoken[mousiyulink].HOK_COMEH_NO()));
				// 入院時食事療養（Ⅱ）基本料が算定できない。
				this.SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);	// 無効
			// This closes the voiding block. The early return above skips the block entirely
			// because that return is a real C# exit, unlike the HOKEN_IF calls.
			HOKEN_END_IF();
		}
	}
}
