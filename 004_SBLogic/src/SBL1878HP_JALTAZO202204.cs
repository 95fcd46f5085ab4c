/*
 * Rule class for logic codes 1878 and 18685 on the SBLBaseHP_JALTAZO202204 base. It does not
 * override STARTDATE, so the base value applies. When called as 1878 while GB_G_DPCDataMode is 2,
 * it hands off to 18685 through DeferCall and stops. In every other case it runs the redirect
 * pass: it searches five codes, moves the position to each hit, and redirects through
 * RedirectLogicHP when HO_FLAG() holds. It finishes with one SBL_MUKOU_KO_LC_ID1_REI_REIS call.
 */
#pragma warning disable 1591

namespace SBLogic
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using SBLBase;
	using SailBoatLib;

	/// <summary>
	///		SBL1878(内科的指導管理加算(月))の概要の説明です。
	/// </summary>
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
    public class SBL1878HP_JALTAZO202204 : SBLBase.SBLBaseHP_JALTAZO202204
    , SBLBase.ISBLogicHP
	{

		#region データメンバの定義
		//-- データメンバ --
		private string[] MyLogic = new string[] {
			"0-1878", 
			"0-18685"
			};		// 判定論理
		/// <summary>
		/// One past-read entry, keyed to 1878, returned as-is by ReadPast.
		/// </summary>
		private string[] MyReadPast = new string[] { 
			"1878,週,0,1,1878,0,0,0,1"
			};		// 前月読込ロジック
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;		// SBPHASE

		/// <summary>
		/// 
		/// </summary>
		public SBL1878HP_JALTAZO202204()
			: base()
		{
		}
		#endregion

		#region ISBLogic メンバ
		//---------------------------------------
		// インポートメソッド（ライブラリで使用）
		//---------------------------------------

		/// <summary>
		/// チェック対象ロジック番号取得
		/// </summary>
		/// <returns></returns>
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 前月読込ロジックの設定
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// 初期処理
		/// </summary>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);

			return;
		}

		/// <summary>
		/// 算定終了日
		/// </summary>
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		/// <summary>
		/// SBLogic契約Phase
		/// </summary>
		public override short SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// チェック処理
		/// </summary>
		/// <param name="AlgoHandle">アルゴハンドル</param>
		/// <param name="AlgoRec">対象行為のレコード番号</param>
		/// <param name="Algologic">対象行為のロジック番号(IFチェックによる状態変更対象)</param>
		/// <param name="Algo_Hoken_if_buf">対象行為のレセプトライブラリリテラル(IFチェックによる状態変更対象)</param>
		/// <returns>行為結果</returns>
		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// チェック処理本体
		/// </summary>
		protected override void CalcHP_Core()
		{
			int length;		// 該当件数
			int nRec;		// 保険レコード番号
			System.Array ChkArray = new Int32[5];	// チェック配列

			// DPCデータモードの場合は18685へ後回しにする
			if (logic == 1878 && ((IGBINF01)SBLBase.HokenDefined.GB01).GB_G_DPCDataMode == 2)
			{
				((IMCINF07)SBLBase.HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), (int)logic, 18685, 1);
				// The early return skips both the redirect pass and the final call for 1878 in
				// that mode. Because 18685 is in MyLogic, a call with that logic fails the 1878
				// test and runs the full pass.
				return;
			}

			// Codes are searched in this order, so redirects for an earlier code happen before the
			// next code is searched.
			uint[] AfLogicList = new uint[]{
				1024, 1027, 4215, 14168, 14169
			};

			// 対象ロジックごとに検索
			foreach (uint AfLogic in AfLogicList)
			{
				// length is the number of hits. Zero skips this code, and ChkArray is overwritten
				// by the next search.
				length = SBL_SEARCH_BY_LC(rec, AfLogic, 3, 0, 112, 0, 128, 0, 0, 0, 0, 0, ref ChkArray);

				if (length != 0)
				{
					// 該当レコードの保険レコード番号を控える
					int[] hokenRec = new int[length];
					// Record numbers for every hit are collected first, so each lookup happens
					// before the algorithm position is moved below.
					for (int i = 0; i < length; i++)
					{
						int HokenIdx = (int)ChkArray.GetValue(i);
						hokenRec[i] = GET_HOKEN_REC(HokenIdx);
					}

					// 控えた位置ごとに振替を行う
					for (int i = 0; i < length; i++)
					{
						SET_ALGO_HOKEN_LOC(hokenRec[i]);
						nRec = SRCH_HOKEN_LOC((int)ChkArray.GetValue(i));
						// A SHOCHI_ID3() of 255 excludes the hit from the HOKEN_IF block and from
						// any redirect.
						if (hoken[nRec].SHOCHI_ID3() != 255)
						{
							HOKEN_IF(HOKEN_EXIST(nRec));
							{
								if (HO_FLAG())
								{
									// The redirect targets the record found through
									// SRCH_HOKEN_LOC, not rec, and uses the loop's current code as
									// the new logic.
									RedirectLogicHP(PHALGO_STRUCT(), nRec, (int)logic, (int)AfLogic);
								}
							}
							HOKEN_END_IF();
						}
					}
				}
			}

			// Reached only when no deferral happened. The list ends with 16629, 16387, 16388 and
			// 18687, followed by the closing 0, and null is passed for the third list.
			SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, logic, 7015,
									new uint[]{
										1879, 5895, 997, 5336, 16317, 14174, 14585, 16605,
										16629, 16387, 16388, 18687, 0
									},
									new uint[]{ 5895, 0 },
									null,
									3, 0, 112, 0, 128, 0
			);
		}

		#endregion
	}
}
