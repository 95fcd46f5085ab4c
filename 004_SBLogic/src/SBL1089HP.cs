/*
 * Applies GENNGAKU(0.9, 3) to the current record when a same-BUI record with the same parent code,
 * or a record matched by codes 4404/4418 or logic 18101, lies in a different SHOHOU. It skips
 * records whose id_sum is already below MASTER_TEN. It never reduces while a logic 1912 or 5867
 * record is found. CheckHokenChigai decides whether the searches use the SAME_ID_KO variants and
 * which extra flags i carries.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// ☆外来迅速検体検査加算（１回につき）（コード：1089）
	/// </summary>
	[Guid("b465055a-258d-4390-abfc-8a7879e45299"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL1089HP : SBLBaseHP, ISBLogicHP
	{
		// ロジック定義
		string[] MyLogic = new string[1] {
			"0-1089"
		};

		// 過去参照ロジック
		string[] MyReadPast = new string[] {
			"1089,月,0,1,1089,0,0,0,1",
			"1089,月,0,1,5995,0,0,0,1",
			"1089,月,0,1,5996,0,0,0,1",
			"1089,月,0,1,5997,0,0,0,1"
		};

		// SBフェーズ定義
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL1089HP()
		{
		}

		/// <summary>
		/// ロジックを返す
		/// </summary>
		public override UInt32[] GetLogicsHP()
		{
			return this.ParseMyLogic(MyLogic);
		}

		/// <summary>
		/// 過去参照ロジックを返す
		/// </summary>
		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
		/// ロジック初期処理
		/// </summary>
		public override void Init(object[] oVT)
		{
			base.Init(oVT);
		}

		/// <summary>
		/// ロジック開始日
		/// </summary>
		public override Int64 STARTDATE()
		{
			return base.STARTDATE();
		}

		/// <summary>
		/// ロジック終了日
		/// </summary>
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}

		/// <summary>
		/// SBフェーズを返す
		/// </summary>
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		/// <summary>
		/// 1レコード分の処理
		/// </summary>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			long MasterTen;
			int SubAlgoRec1, subAlgoRec, SubAlgoRec2;
			int i;
			bool flag;
			double algoTen;

			// 既に点数が減額されている場合は処理しない
			flag = false;
			// A non-zero id_sum below MASTER_TEN counts as already reduced: master 100 with id_sum
			// 90 returns, while id_sum 0 or 100 continues.
			MasterTen = hoken[rec].MASTER_TEN();
			algoTen = hoken[rec].id_sum;
			if(MasterTen > algoTen && algoTen != 0)
			{
				flag = true;
			}

			if(flag)return;

			i = 0;
			// i collects extra search flags: R_SAME_HOKEN3 when CheckHokenChigai returns 2, and
			// R_SAME_HOKEN2 added after the parent-code search when it returns 1.
			if(CheckHokenChigai(rec) == 2) 
			{
				i |= HokenDefined.R_SAME_HOKEN3;
			}

			// 同一部位、同一の親コードのレコードを検索する
			subAlgoRec = SBL_SEARCH_1_BY_CODE(rec, hoken[rec].OYA_ID3(), hoken[rec].OYA_NCODE(),-1,2,0,80,0,208, HokenDefined.R_SAME_BUI | i, 0,0,0,0);
            // With CheckHokenChigai 1, the first result is replaced by the SAME_ID_KO search.
            // R_SAME_HOKEN2 is ORed into i only afterwards, so it affects the SubAlgoRec1 searches
            // but not this one.
            if (CheckHokenChigai(rec) == 1) 
			{
				// 同一部位、同一の親コードのレコードを検索する（保険が同じもの）
				subAlgoRec = SBL_SEARCH_1_BY_CODE_SAME_ID_KO(rec, hoken[rec].OYA_ID3(), hoken[rec].OYA_NCODE(),-1,2,0,80,0,208, HokenDefined.R_SAME_BUI | i, 0,0,0,0);
				i |= HokenDefined.R_SAME_HOKEN2;
			}

			SubAlgoRec1 = HokenDefined.NOT_EXIST;
			// SubAlgoRec1 is searched only when this record's SHOCHI code is KENSANAIYOU_MAX with
			// 4404 or 4418, or when a logic 18101 record exists. The code-array search runs first,
			// and the 18101 search runs only if that finds nothing.
			HOKEN_IF((hoken[rec].SHOCHI_ID3() == HokenDefined.KENSANAIYOU_MAX && (hoken[rec].SHOCHI_NCODE() == 4404
				|| hoken[rec].SHOCHI_NCODE() == 4418
				)) || HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18101, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
				if(CheckHokenChigai(rec) == 1)
				{
					//保険での探索
					SET_NUM(ref SubAlgoRec1, SBL_SEARCH_1_BY_CODE_ARRAY_SAME_ID_KO(rec, new int[3]{HokenDefined.KENSANAIYOU_MAX, HokenDefined.KENSANAIYOU_MAX,
																		 0}, new int[3]{4404 , 4418 , 0},
                                                                         new int[3]{-1, -1, 0}, 2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC | i, 0, 0, 0, 0));
                    if(HOKEN_NOT_EXIST(SubAlgoRec1))
					{
						SET_NUM(ref SubAlgoRec1, SBL_SEARCH_1_BY_LC_SAME_ID_KO(rec, 18101, 2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC | i, 0, 0, 0, 0));
					}
				}
				else
				{
					SET_NUM(ref SubAlgoRec1, SBL_SEARCH_1_BY_CODE_ARRAY(rec, new int[3]{HokenDefined.KENSANAIYOU_MAX, HokenDefined.KENSANAIYOU_MAX,
																		 0}, new int[3]{4404 , 4418 , 0},
                                                                         new int[3]{-1, -1, 0}, 2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC | i, 0, 0, 0, 0));

                    if (HOKEN_NOT_EXIST(SubAlgoRec1))
					{
						SET_NUM(ref SubAlgoRec1, SBL_SEARCH_1_BY_LC(rec, 18101, 2, 0, 80, 0, 208, HokenDefined.R_MUKOU_MUSHI_REC | i, 0, 0, 0, 0));
					}
				}
			HOKEN_END_IF();

			// ロジック1912を算定している場合は、本レコードは減額しない。
			SubAlgoRec2 = HokenDefined.NOT_EXIST;
			SubAlgoRec2 = SBL_SEARCH_1_BY_LC(rec, 1912, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// A reduction needs all of the following: no 1912 record, HO_FLAG true, subAlgoRec or
			// SubAlgoRec1 found in a different SHOHOU, and no 5867 record.
			HOKEN_IF(HOKEN_NOT_EXIST(SubAlgoRec2));
				if(HO_FLAG())
				{
					HOKEN_IF((HOKEN_EXIST(subAlgoRec) && hoken[subAlgoRec].IS_NOT_SAME_SHOHOU(rec)			// 同一の傷病名でなくても算定可
								|| HOKEN_EXIST(SubAlgoRec1) && hoken[SubAlgoRec1].IS_NOT_SAME_SHOHOU(rec))		// 同一の傷病名でなくても算定可
								&& HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5867, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
						// If GENNGAKU leaves id_sum below MASTER_TEN, the check at the top makes a
						// later pass on this record return early.
						GENNGAKU(0.9, 3);
					HOKEN_END_IF();
				}
			HOKEN_END_IF();
		}
	}
}
