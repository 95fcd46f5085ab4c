/*
 * Works on the pair 2358 and 2359. CalcHP_Core checks the current record for codes 14810 and 14923
 * and chooses a final argument of 0 or R_MUKOUWL992_MUSHI_REC. It passes that argument with code
 * 5895 to SBL_YUKOU_KO_LC_REIS over the parent logic and the number after it. All three read-past
 * entries begin with 2359, and the last one names 14810 with the same value 4 that the first
 * search passes.
 */
using System;
using System.EnterpriseServices;
using System.Runtime.InteropServices;

using SBLBase;

// ***********************************************
// ｻﾌﾞﾙｰﾁﾝ名	:SBL2358HP
// 作　成　日	:2014/02/21
// 概　　　要	:入院時食事療養（Ⅰ）
// -----------------------------------------------
namespace SBLogic
{
	[Guid("56047617-59f8-4204-bd59-27c1f2a33a0a")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL2358HP : SBLBaseHP, ISBLogicHP
	{
		// 調査済ロジック
		private String[] MyLogic = {"0-2358", "0-2359"};

		// 先取り禁止指定
		// 2359,月,0,1,2358,0,0,0,1       [10月請求　12月から1月　20131118]
		// 2359,月,0,1,1060,0,0,0,1       [10月請求　12月から1月　20131118]
		// 2359,日,4,0,14810,0,0,0,1      [10月請求　12月から1月　20131118]
		private String[] MyReadPast = {"2359,月,0,1,2358,0,0,0,1" , "2359,月,0,1,1060,0,0,0,1" , "2359,日,4,0,14810,0,0,0,1"  };

		// レセプト種別限定フラグ
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL2358HP()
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
			int teiyoukaisuu;    // 提供回数
			int satsueiReg;      // 撮影有りか
			int mushiReg;        // 注射手術無しか
			// teiyoukaisuu starts at 0, and the HOKEN_IF block below is the only place that sets
			// it to R_MUKOUWL992_MUSHI_REC.
			teiyoukaisuu = 0;

			// The -4 after the 4 sets this search apart from the 14923 one, which passes 5 and 0.
			satsueiReg = SBL_SEARCH_1_BY_LC(rec, 14810, 4, -4, 0, 0, 0, 0, 0, 0, 0, 0);
			mushiReg   = SBL_SEARCH_1_BY_LC(rec, 14923, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			
			HOKEN_IF(this.HOKEN_EXIST(satsueiReg) || this.HOKEN_EXIST(mushiReg));
				// 短期滞在手術等基本料３を算定している患者については、
				// 変更後の点数-短期滞在手術等基本料３の指導料（38点）の点数で算定すること。 ※26.2.25保険局医療課事務連絡 p.2
				this.SET_NUM(ref teiyoukaisuu, HokenDefined.R_MUKOUWL992_MUSHI_REC);
			HOKEN_END_IF();

			// The code list is 5895 followed by a 0 entry. teiyoukaisuu is the last argument, and
			// oya_logic + 1 supplies the second number of the pair.
			this.SBL_YUKOU_KO_LC_REIS(rec, oya_logic, oya_logic + 1, new uint[]{5895, 0}, 5, 0, 0, 0, 0, teiyoukaisuu);
		}

	}
}
