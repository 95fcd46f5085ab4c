/*
 * Handles logic 14689. CalcHP_Core searches the current record for code 14688, passing
 * R_MUKOU_MUSHI_REC among the search arguments. It then either books MASTER_TEN(rec) as the amount
 * or sets the logic to HO_MUKOU. The remaining members report the single logic number, an empty
 * read-past list and the default phase, or forward to the base.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;

using SBLBase;

// ***********************************************
// ｻﾌﾞﾙｰﾁﾝ名	:SBL14689C
// 作　成　日	:2014/03/18
// 概　　　要	:外来補液の特金　経過措置
// -----------------------------------------------
//[HP通常版]
namespace SBLogic
{
	[Guid("FB6D95A5-0CE5-4b7a-B480-FDB910951983")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14689HP : SBLBaseHP, ISBLogicHP
	{
		// 調査済ロジック
		private String[] MyLogic = {"0-14689"};

		// 先取り禁止指定
		private String[] MyReadPast = { };

		// レセプト種別限定フラグ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL14689HP()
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
			int iRecNum;
			
			// R_MUKOU_MUSHI_REC sits in the eighth argument, where every other search in these
			// files passes 0, so this search differs from them in that one option.
			iRecNum = SBL_SEARCH_1_BY_LC(rec, 14688, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

			HOKEN_IF(this.HOKEN_EXIST(iRecNum));
				// 特材合計点数が2,000点以下の場合
				SBL_SANTEI(rec, rec, logic, this.MASTER_TEN(rec), 1);
			HOKEN_ELSE();
				// 外来補液基本料感染防止対策地域連携診療計画書を策定していない場合
				SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);	// 無効
			HOKEN_END_IF();
		}
	}
}
