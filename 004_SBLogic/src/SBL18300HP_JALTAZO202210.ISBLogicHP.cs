using System.Windows.Forms;
using System.Runtime.InteropServices;
using SailBoatLib;

using SBLBase;
using SBLogic;

namespace SBLogic

/**********************************************************************************************************/
/* システム名  調剤報酬算定支援システム																	  */
/* ファイル名  SBL18300HP_JALTAZO202210.cs																	  */
/* バージョン  Ver1.0																					  */
/* アセンブリ名  SBLogic																				  */
/* 概要        医科ロジック保険判定																		  */
/**********************************************************************************************************/

{
	/// <summary>
	/// ロジックインターフェース及びメソッドを定義するインターフェースCOM公開クラス
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public partial class SBL18300HP_JALTAZO202210 : SBLBaseHP_JALTAZO202210, ISBLogicHP
	{
		/// <summary>
		/// Each entry is parsed by ParseMyLogic into the array returned from GetLogicsHP; the empty
		/// entry is part of that input.
		/// </summary>
		private string[] MyLogic = new string[]{
			"((((H000000000000000000000000000000000000000000000000000000111000000000000000000000010000*0000000001*0000000000**************000000000000000000**********",// ・・・毎フェイズ起動 00CET00001 改正後 解釈パターン③　海外での点数観察料
			"((((H000000000000000000000000000000000000000000000000000000111000000000000000000000020000*0000000001*0000000000**************000000000000000000**********",// ・・・毎フェイズ起動 00CET00002 改正後 解釈パターン④　海外での診療情報提供料(Ⅱ)
		"",
		"@@@@@@@@@@@@@@@HHHHHHHHHHHHHHHHFHHHHHHHHHHHHHHHHHHHHHHHHHHHHGGGGGGGGGGGGGGFFFFFFFFFFFFFFFFFFFFFFFF**********HHHGHHHGGHGGHHHHHHHHHHHHHHHHHHHHHHG**********HHHHFHHHHFHHHHHHHHHHEIIIIIIIIIIIIIIIIIIIIHHHHHHHHHHHHHHHHHH**********"// 給付記号 00CET00004 緩和医療料
		};

		/// <summary>
		/// One empty flag string is returned from ReadPast.
		/// </summary>
		private string[] MyReadPast =
				new string[] { "" };

		//求めたフェーズを保管
		private short MySBPhase;


		// --------------------------------------------------------------------
		// 内     容  ：ロジックを整数配列で返す
		// 引     数  ：無し
		// 戻  り  値  ：ロジック結果
		// 機能概要    ：
		// --------------------------------------------------------------------
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		// --------------------------------------------------------------------
		// 内     容  ：過去のデータ再読込フラグの取得
		// 引     数  ：無し
		// 戻  り  値  ：過去のデータ再読込フラグを０|１のフラグの文字配列で返す
		// 機能概要    ：
		// --------------------------------------------------------------------
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		// --------------------------------------------------------------------
		// 内     容  ：初期化
		// 引     数  ：oVT           [IN]     レセプト情報
		// 戻  り  値  ：無し
		// 機能概要    ：
		// 特記事項    ：
		// --------------------------------------------------------------------
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		// --------------------------------------------------------------------
		// 内     容  ：時刻取得
		// 引     数  ：無し
		// 戻  り  値  ：long
		// 機能概要    ：
		// --------------------------------------------------------------------
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}
		public override short SBPhase()
		{
			// MySBPhase is never assigned in this class, so this returns its default of zero.
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// HOKEN_IF / HOKEN_ELSE / HOKEN_END_IF mark branch blocks in order, so their nesting must
		/// stay intact: the outer HOKEN_IF (points present) is closed by the HOKEN_ELSE before the
		/// warning block and the final HOKEN_END_IF.
		/// </summary>
		protected override void CalcHP_Core()        //内部から呼ばれる本体
		{
			int TenNo = 0;
			int Ten = 0;
			string strTenNo = "";

			int nTmpYouKaigo = 0;

			// ************************
			// 要介護を取得
			// ************************
			nTmpYouKaigo = GET_YOUKAIGO_KUBUN(rec);

			// ************************
			// 要介護区分から点数テーブルを取得
			// ************************
			GetKaigoCodeTen(logic, nTmpYouKaigo, ref TenNo, ref Ten, ref strTenNo);

			// 点数がある場合のみ対象
			HOKEN_IF(Ten != 0);

			//保険無し時の合計点数初期化
			if (HO_FLAG())
			{
				hoken[rec].id_sum = 0;
			}

			// 計算日付による電算コードの切替
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2704_START_DATE, HokenDefined.KEISAN_END_DATE));
			// Within the calculation date range, the billing code comes from the string code
			// returned by the table lookup; otherwise the integer code TenNo is used.
			SET_HOKEN_KU_DENCD(rec, getIntDencd(strTenNo));         // 電算コードセット
			HOKEN_ELSE();
			{
				SET_HOKEN_KU_DENCD(rec, TenNo);         // 電算コードセット
			}
			HOKEN_END_IF();

			// The count check is passed the looked-up points Ten, so it runs only on the branch
			// where Ten is non-zero.
			SBL_SANTEI_CK_FOR_KAIGO(rec, 5, 0, 0, 0, 0, 1, logic, Ten);

			// Everything from here to the last HOKEN_END_IF is the branch taken when no fee points
			// were found for the care level.
			HOKEN_ELSE();

			//保険分岐
			if (HokenDefined.Hoken7Mode)
			{
				// The warning is raised only when the item is not outside insurance, the logic
				// result is zero (always treated as zero when HO_FLAG is false), and hoken mode 0
				// equals 1.
				HOKEN_IF(hoken[rec].HOKEN_GAI() == 0
					&& (HO_FLAG() ? ((SailBoatLib.ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0
					&& (byte)GET_NUM_hoken_mode(0) == 1);
				string argmsg = null;
				SET_NUM(ref argmsg, HokenDefined.halgo20_tmpstr4b);
				OUT_WARNINGMSG(argmsg);
				HOKEN_END_IF();
			}

			// Marks the item state with HO_MUKOU on the no-points branch.
			SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);

			HOKEN_END_IF();
		}
	}
}
