/*
 * Rule class for logic code 1878 on the SBLBaseHP_JALTAZO201804 base, with one past-read entry for
 * 1878. Its check searches for each of five logic codes. For every hit it moves the algorithm
 * position to that hit's record, and if HO_FLAG() is set inside a HOKEN_EXIST block it redirects
 * the current logic to that code through RedirectLogicHP. After all codes are processed it makes
 * one SBL_MUKOU_KO_LC_ID1_REI_REIS call with fixed code lists.
 */
#pragma warning disable 1591

namespace SBLogic
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using SailBoatLib;

    /// <summary>
	///		SBL1878 の概要の説明です。
	/// </summary>
	[Guid("1b8d47c2-7560-45c9-8791-6ac005c7362f")]
	[AutomationProxy(false)]
	[ClassInterface(ClassInterfaceType.None)]
    public class SBL1878HP_JALTAZO201804 : SBLBase.SBLBaseHP_JALTAZO201804
    , SBLBase.ISBLogicHP
	{

		//-- データメンバ --
		private string[] MyLogic = new string[] { "0-1878" };
		private string[] MyReadPast = new string[] { "1878,週,0,1,1878,0,0,0,1" };
		private short MySBPhase = SBLBase.HokenDefined.SBPHASE_DEFAULT;

		/// <summary>
		/// 
		/// </summary>
		public SBL1878HP_JALTAZO201804()
			: base()
		{
		}

		#region ISBLogic メンバ

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

	    protected override void CalcHP_Core()
		{
            int nRec;	// 保険レコード番号
            // The same variable is passed to every search, so only entries below the current
            // length are read from it.
            System.Array ChkArray = new Int32[5];	// チェック配列
			uint[] AfLogicList = new uint[]{
				1024, 1027, 4215, 14168, 14169
			};

			foreach (uint AfLogic in AfLogicList)
			{
				int length;
				// 行為ロジックごとに該当データをサーチ
				length = SBL_SEARCH_BY_LC(rec, AfLogic, 3, 0, 112, 0, 128, 0, 0, 0, 0, 0, ref ChkArray);

				// 該当したデータ分、ループ
				if (length != 0)
				{
					// チェック配列のレコード番号取得
					int[] hokenRec = new int[length];
					// All hit indexes are turned into record numbers before any SET_ALGO_HOKEN_LOC
					// call. This keeps every lookup ahead of the first position move.
					for (int i = 0; i < length; i++)
					{
						// 配列からレコード番号を取り出す
						int HokenIdx = (int)ChkArray.GetValue(i);
						// 保険レコード番号を格納
						hokenRec[i] = GET_HOKEN_REC(HokenIdx);
					}

					for (int i = 0; i < length; i++)
					{
						// 処理位置を移動
						SET_ALGO_HOKEN_LOC(hokenRec[i]);

						nRec = SRCH_HOKEN_LOC((int)ChkArray.GetValue(i));
						// Hits whose SHOCHI_ID3() is 255 get neither the HOKEN_IF block nor a
						// redirect.
						if (hoken[nRec].SHOCHI_ID3() != 255)
						{
							HOKEN_IF(HOKEN_EXIST(nRec));
							{
								if (HO_FLAG())
                                {
                                    RedirectLogicHP(PHALGO_STRUCT(), nRec, (int)logic, (int)AfLogic);
                                }
							}
							HOKEN_END_IF();
						}
					}
				}
			}

            // Runs once, after every redirect, with 7015 as the code. Each code list ends in 0,
            // and the trailing values repeat the 3, 0, 112, 0, 128 used by the loop's search.
            SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, logic, 7015,
									new uint[]{
										1879, 5895, 997, 5336, 16317, 14174, 14585, 16605, 0
									},
									new uint[]{ 5895, 0 },
									null,
									3, 0, 112, 0, 128, 0
			);
		}
		#endregion
	}
}
