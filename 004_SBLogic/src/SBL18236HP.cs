/*
 * Computes a monthly point charge for one record under logic 0-18236. It first finds the record's
 * matching diagnosis entry. Only when the calculation date falls between H1804_START_DATE and
 * KEISAN_END_DATE, and the period check on that entry returns 0, does it go on. It then maps the
 * record's SHOCHI_NCODE through a fixed table, looks up points and a transmission code for
 * category 54, stores the code and records the charge. The two HOKEN_IF calls open nested blocks
 * that the two HOKEN_END_IF calls close in reverse order.
 */
using SailBoatLib;
using SBLBase;
using System;
using System.Runtime.InteropServices;

namespace SBLogic
{
	/// <summary>
	/// SBL18236HP の概要の説明です。
	/// </summary>
	[Guid("328544F7-A5B4-4404-B18C-9A8BAE8F0CE5"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL18236HP : SBLBaseHP , ISBLogicHP
	{
		// ロジックリスト
		private string[] MyLogic = new string[] {"0-18236"};

		// 過去データ (SHERPROC用)
		private string[] MyReadPast = new string[0];

		// null:柔整判断　1:算定　2:算定関わらず表示　3:表示　4:印字
		// 5:表示(科目テーブル・出力科目取得無し)　6:出力のみ(科目テーブル取得無し)
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// 傷病名Ncode定義体
		int[][] aNcodeConvert = new int[][]{
											new int[]{2027, 1001},
											new int[]{2015, 1004},
											new int[]{2016, 1005},
											new int[]{2017, 1006},
											new int[]{2018, 1007}
										   };
		/// <summary>
		/// 傷病名Ncodeを相談Ncodeに変換する
		/// </summary>
		/// <param name="sNcode">傷病名Ncode</param>
		/// <returns>相談Ncode</returns>
		private int ConvertJokusouToSoushou(int sNcode)
		{
			// Linear search over the five rows; GetLength(0) on this jagged array is its row
			// count. For example 2015 maps to 1004, while a code absent from the table, such as
			// 9999, gives 0.
			for(int cnt=0; cnt<aNcodeConvert.GetLength(0); cnt++)
			{
				if(aNcodeConvert[cnt][0] == sNcode)
					return aNcodeConvert[cnt][1];
			}
			// 見つからなければ0を返す
			return 0;
		}

		public SBL18236HP()
		{
		}

		/// <summary>
		/// 使用ロジックリスト
		/// </summary>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去データ判定用ロジックリストを返す
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// 初期化垂れ流し
		/// </summary>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// 開始日取得垂れ流し
		/// </summary>
		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// 終了日取得垂れ流し
		/// </summary>
		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// あん摩マッサージ等（18年4月診療分）
		/// </summary>
		protected override void CalcHP_Core()
		{
			int nHandle = 0;
			int nCount = 0;
			int nType = 0;
			int nDensan = 0;
			// Three-element buffer that CHECK_KIKANNAI_GETKIKAN receives by ref.
			int[] kikan = new int[3];

			#region 対象レコード探し（傷病名の中から数字集守に該当するものを抽出）
			// The handle returned here is the one the period check below evaluates.
			nHandle = SBL_SEARCH_1_BY_CODE(rec,
											HokenDefined.ID_SUUJI_SHUSHOKU,
											(short)0,				// 対象者の意味なので何でもよい
											(short)-1,				// 選択肢はすべて対象
											6,						// 傷病名ページ
											(short)0,
											(short)0,
											(short)0,				// 縦位置なので何でもよい
											(short)0,				// ページなので何でもよい
											HokenDefined.R_MUKOU_MUSHI_REC,
											(short)0,
											(short)0,
											(short)0,
											(short)0);
			#endregion
			#region 条件設定
			#region 不適用でないならば月単位で算定
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE() , HokenDefined.H1804_START_DATE, HokenDefined.KEISAN_END_DATE));
			#region 2ヶ月以上であるか
			// Nested inside the date-range block, so both conditions must hold before any points
			// are set.
			HOKEN_IF(CHECK_KIKANNAI_GETKIKAN(HokenDefined.R_2MONTH, nHandle, ref kikan) == 0);
			#region 対象であったらカウントを増やす
			// 振り分けは「症状以外」固定とする。
			SET_NUM(ref nType , ConvertJokusouToSoushou(hoken[rec].SHOCHI_NCODE()));
			// 点数を算定する
			SET_NUM(ref nCount , GETTEN_CODE(54, nType, 0, 0));
			// 伝送コードを算定する
			SET_NUM(ref nDensan , GETDENCD_CODE(54, nType, 0));
			// パッチ当て情報に記録
			SET_HOKEN_KU_DENCD(rec , nDensan);
			// レセ情報に記録
			SBL_SANTEI(rec, rec, logic, nCount, 1);
			#endregion
			// Closes the period-check block; it must come before the closing of the outer
			// date-range block below.
			HOKEN_END_IF();
			#endregion

			HOKEN_END_IF();
			#endregion
		}
		#endregion
	}
}
