/*
 * Registers logic numbers 1924 and 14998 and picks one of three routes in CalcHP_Core from the
 * current logic number and GB_G_DPCDataMode. Logic 1924 in mode 2 is handed off to 14998 through
 * DeferCall. The other two routes both pass the list from GetMukouTargetLogics to a base-class
 * MUKOU routine with occurrence code 7013. The remaining members only forward to the base class or
 * return fixed data.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using SBLBase;
using SailBoatLib;


namespace SBLogic
{
	[ClassInterface( ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1924HP_JALTAZO202204 : SBLBaseHP_JALTAZO202204, ISBLogicHP
	{
		// 今回使用するロジック番号
		private string[] MyLogic = new string[] { 
			/*ロジック（医科入院）*/
		"0-1924" // 算定保留及び再請求の取扱いについて
			, "0-14998"  // 算定保留及び再請求の取扱いについて (DPC専用)


			/*ロジック（医科在宅）*/

			/*ロジック（調剤）*/

			/*ロジック（歯科）*/

			/*ロジック（歯科訪問診療）*/
		};
		//今回レセプト処理で読んでいるロジック番号を格納

		//他の下位ロジックを読みたい場合はそれも入力する
		private string[] MyReadPast = new string[] {
		};

		//出力順制御
		private Int16 MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;


		/*----------------------------------------------------------------------------*/

		/// <summary>コンストラクタ</summary>
		public SBL1924HP_JALTAZO202204()
		{
		}

		/// <summary>診療報酬ロジック動作時必要テーブル登録のインターフェース</summary>
		/// <returns>ロジック格納要素</returns>
		public override UInt32[] GetLogicsHP() { return (ParseMyLogic(MyLogic)); }

		/// <summary>ロジック読み込み依存関係登録のインターフェース</summary>
		/// <returns>ロジック格納配列</returns>
		public override string[] ReadPast() { return (MyReadPast); }

		/// <summary>初期処理 VTなるオブジェクト</summary>
		/// <param name="oVT">各テーブル定義情報</param>
		override public void Init(object[] oVT)
		{
			base.Init(oVT);
		}


		/// 以下は並びについて
		/// <summary>有効終了日の下位定義</summary>
		/// <returns>出力順に使用</returns>
		public override long ENDDATE() { return base.ENDDATE(); }


		/// <summary>出力順を規定します。</summary>
		public override Int16 SBPhase() { return MySBPhase; }


		override public void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			//ここではシステム特別共通の呼び出し処理を書く
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// Both numbers check for mode 2, so with any other mode both 1924 and 14998 take the final
		/// branch. For example, logic 1924 in mode 2 calls DeferCall with 14998 and 1 and does
		/// nothing else.
		/// </summary>
		protected override void CalcHP_Core()
		{
			//DPC関連
			if (logic == 1924 && ((IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2)
			{
				((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 14998, 1);
			}
			else if (logic == 14998 && ((IGBINF01)HokenDefined.GB01).GB_G_DPCDataMode == 2)
			{
				MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN |
										HokenDefined.R_REIS_KO_YUKOU |
										HokenDefined.R_NYUIN_REC,
										logic,
										7013,
										null,
										GetMukouTargetLogics(),
										new uint[] { 1925, logic, 5895, logic, 0 });
			}
			else
			{
				// Unlike the 14998 branch, this call passes rec itself and the value 4. Its second
				// list is {5895, 1925, logic, 0}, not {1925, logic, 5895, logic, 0}.
				SBL_MUKOU_KO_LC_ID1_REI_REIS(rec,
											logic,
											7013,
											GetMukouTargetLogics(),
											new uint[] { 5895, 1925, logic, 0 },
											null,
											4, 0, 0, 0, 0, HokenDefined.R_NYUIN_REC |
														  HokenDefined.R_REIS_KO_YUKOU);
			}
		}

		/// <summary>無効対象ロジック一覧を作成します。</summary>
		private uint[] GetMukouTargetLogics()
		{
			// A new array is built on each call, so the slot edits below never carry over between
			// records.
			uint[] targets = new uint[] {
				1925, 0, 5469, 5400, 5507, 5503, 4881, 981, 989, 997, 5509, 5510,
				5505, 14801, 18033, 0, 0, 14147, 14149, 16332, 14158, 14153, 1376, 0
			};
			targets[1] = logic;
			// Slots 15 and 16 take whatever LogicPair.GetLogic returns for 1422/17000 and
			// 1938/16715.
			targets[15] = LogicPair.GetLogic(1422, 17000);
			targets[16] = LogicPair.GetLogic(1938, 16715);
			return targets;
		}
	}
}
