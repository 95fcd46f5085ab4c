/*
 * Adjusts combined test totals for logics 1062, 1066, 1061, 1075, 1078 and 1660 when a CM_KASAN
 * total record exists but none shares this record's id_ko. Each of the six logic codes maps to one
 * test logic, and CalcHP_Core counts items under that logic. It subtracts a recomputed price from
 * the found total record and inserts a new record carrying that price after the run of records
 * sharing comeh_no and id_4. It then marks every record found for the logic with HO_HYOUKA.
 * CalcTenJihoken supplies the price from per-logic count tiers.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	/// <summary>
	/// ☆生化学検査（２）イのロジック（コード：18139）
	/// </summary>
	[Guid("7570ED01-7BC6-433e-BB05-C8B4E742624C"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
	public class SBL18139HP : SBLBaseHP, ISBLogicHP
	{
		// ロジック定義
		string[] MyLogic = new string[6] {
			"0-18139", "0-18140", "0-18141", "0-18142", "0-18143", "0-18144"
		};

		// 過去参照ロジック
		string[] MyReadPast = new string[] {
		};

		// SBフェーズ定義
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		// コンストラクタ
		public SBL18139HP()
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
			// 注意！結果なしも含めた検査項目数を求めているのでSBL_COUNT_SUM_LC_MARUMEの引数のlp,nをしていない

			Array WorkArr = new int[30];
			int Count = 0, HokenCount = 0, i, num;
			int CountSameJyu = 0;
			int temp_rec = rec;
			float SumTen = 0, SumTenSameJyu = 0;
			// KenSaLC follows logic: 18139 gives 1062, 18140 gives 1066, 18141 gives 1061, 18142
			// gives 1075, 18143 gives 1078 and 18144 gives 1660. Any other logic leaves 0, and
			// CalcTenJihoken then returns 0.
			uint KenSaLC = 0;
			int EndRec;
			int HokenSyubetsu = -1;
			int KasanRec = -1;
			int ShochiNcode, ShochiSeq, Ten;
			uint ComehNo;
			byte Id4, SubShohouNo;

			// ロジックの組み合わせ確認
			if (logic == 18139) KenSaLC = 1062; 
			else if(logic == 18140) KenSaLC = 1066; 
			else if(logic == 18141) KenSaLC = 1061; 
			else if(logic == 18142) KenSaLC = 1075; 
			else if(logic == 18143) KenSaLC = 1078; 
			else if(logic == 18144) KenSaLC = 1660;
				
			// このレコードを含む同一保険、同一受診日、同一レセプト種別、同一診療年月の検査項目数（X）と点数の合計（Y）を求める。
			SBL_COUNT_SUM_LC_MARUME(rec, new uint[2] { KenSaLC, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, HokenDefined.R_SAME_HOKEN2, out Count, out SumTen);

			// 保険を問わず、検査項目数と点数の合計を求める。
			SBL_COUNT_SUM_LC_MARUME(temp_rec, new uint[2] { KenSaLC, 0 }, 2, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, 0, out CountSameJyu, out SumTenSameJyu);

			// このレコードと同一保険の加算のレコードを検索する
			HokenCount = SBL_SEARCH_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, -1, -1, KenSaLC, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref WorkArr);
			// HokenSyubetsu ends as the first CM_KASAN record with the same id_ko as rec, or stays
			// -1 when none matches or HokenCount is 0.
			for(i=0; i<HokenCount; i++)
			{
				num = (int)WorkArr.GetValue(i);
				if(hoken[rec].id_ko == hoken[num].id_ko)
				{
					HokenSyubetsu = num;
					break;
				}
			}

			// 加算のレコードを検索する（最大１件）
			KasanRec = SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, -1, -1, KenSaLC, KENSA_MARUME2(rec) ? 6 : 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			// 加算はあるが、同一保険の加算がない場合
			if(HOKEN_EXIST(KasanRec) && HOKEN_NOT_EXIST(HokenSyubetsu))
			{
				// Only this branch changes anything: a CM_KASAN record exists for KenSaLC, but
				// none matched id_ko above.
				ShochiNcode = hoken[KasanRec].SHOCHI_NCODE();
				ShochiSeq = hoken[KasanRec].SHOCHI_SEQ();

				// 点数を求める
				Ten = CalcTenJihoken(KenSaLC, Count, SumTen);
				// Ten is moved, not added. For example, id_sum 300 and Ten 120 leave 180 on
				// KasanRec and put 120 on the inserted record, while a Ten of 0 skips both steps.
				if(Ten > 0)
				{
					hoken[KasanRec].id_sum -= Ten;

					// このレコードの後で、同一の来院番号・区分が続く位置を求める。
					ComehNo = hoken[rec].comeh_no;
					Id4 = hoken[rec].id_4;
					// EndRec stops at the first later record whose comeh_no or id_4 differs, or at
					// the range end, so the insert lands after the current block.
					for(EndRec = rec + 1; EndRec < ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()); EndRec++)
					{
						if(hoken[EndRec].comeh_no != ComehNo || hoken[EndRec].id_4 != Id4)
						{
							break;
						}
					}

					// SubShohouNo is read before the insert because rec is also passed by ref and
					// may change.
					SubShohouNo = hoken[rec].id_sub_shohou_no;
					((ISBLFunction)HokenDefined.SBLF).MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref rec, logic, ref EndRec, (int)hoken[rec].id_3, (int)hoken[rec].id_3_5, 255, ShochiNcode, ShochiSeq);
					// EndRec is passed by ref, and the fields below are written to whatever index
					// it holds after the insert.
					hoken[EndRec].id_sum = Ten;

					hoken[EndRec].status.tensuu_ga_keisansareta = 1;
					hoken[EndRec].status.total_de_tukurareta = 1;
					hoken[EndRec].status.make_de_tukurareta = 0;
					hoken[EndRec].id_sub_shohou_no = SubShohouNo;
					hoken[EndRec].logic_code2 = KenSaLC;
				}

				// 対象の検査項目すべてにHO_HYOUKAをたてる
				HokenCount = SBL_SEARCH_BY_LC(rec, logic, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref WorkArr);
				for(i=0; i<HokenCount; i++)
				{
					num = (int)WorkArr.GetValue(i);
					((IMCINF07)HokenDefined.HC07).MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), num, (int)logic, HokenDefined.HO_HYOUKA);
				}
			}
		}

		/// <summary>
		/// Returns the fixed GETTEN price for the tier that count reaches, or the summed points
		/// truncated to int below the lowest tier. For logic 1062, count 9 uses argument 2, and
		/// count 4 returns (int)123.7 = 123; an unlisted logic returns 0.
		/// </summary>
		private int CalcTenJihoken(uint kensaLogic, int count, float sum)
		{
			if (kensaLogic == 1062) // 血液化学（１）イ
			{
				if (count >= 10)
				{
					return (int)GETTEN(rec, 1062, 71, 2800, 1, HokenDefined.TEN_KETUEKIKAGAKU1());
				}
				else if (count >= 8)
				{
					return (int)GETTEN(rec, 1062, 71, 2800, 2, HokenDefined.TEN_KETUEKIKAGAKU2());
				}
				else if (count >= 5)
				{
					return (int)GETTEN(rec, 1062, 71, 2800, 3, HokenDefined.TEN_KETUEKIKAGAKU3());
				}
				else
				{
					return (int)sum;
				}
			}
			else if(kensaLogic == 1066) // 内分泌学的検査
			{
				if (count >= 8) 
				{
					return (int)GETTEN(rec, 1066, 71, 3200, 1, HokenDefined.TEN_NAIBUNPI1());
				}
				else if (count >= 6) 
				{
					return (int)GETTEN(rec, 1066, 71, 3200, 2, HokenDefined.TEN_NAIBUNPI2());
				}
				else if (count >= 3) 
				{
					return (int)GETTEN(rec, 1066, 71, 3200, 3, HokenDefined.TEN_NAIBUNPI3());
				}
				else
				{
					return (int)sum;
				}
			}
			else if(kensaLogic == 1061) // 出血凝固検査（１）イ
			{
				if (count >= 5) 
				{
					return (int)GETTEN(rec, 1061, 71, 2400, 1, HokenDefined.TEN_SHUKKETU1());
				}
				else if (count >= 3) 
				{
					return (int)GETTEN(rec, 1061, 71, 2400, 2, HokenDefined.TEN_SHUKKETU2());
				}
				else
				{
					return (int)sum;
				}
			}
			else if(kensaLogic == 1075) // 腫瘍マーカー（２）
			{
				// 1075 tests count == 3 and count == 2, so a count of 4 or more takes argument 1,
				// while 0 or 1 returns the sum.
				if (count >= 4) 
				{
					return (int)GETTEN(rec, 1075, 71, 3400, 1, HokenDefined.TEN_SYUYOU_MARK2_3());
				}
				else if (count == 3) 
				{
					return (int)GETTEN(rec, 1075, 71, 3400, 2, HokenDefined.TEN_SYUYOU_MARK2_2());
				}
				else if (count == 2) 
				{
					return (int)GETTEN(rec, 1075, 71, 3400, 3, HokenDefined.TEN_SYUYOU_MARK2_1());
				}
				else
				{
					return (int)sum;
				}
			}
			else if(kensaLogic == 1078) // 肝炎ウイルスマーカー（３）
			{
				// These tiers and GETTEN arguments match the branches in SBL1078HP.
				if (count >= 5) 
				{
					return (int)GETTEN(rec, 1078, 71, 5000, 1, HokenDefined.TEN_KANEN_VIRUS1());
				}
				else if (count == 4) 
				{
					return (int)GETTEN(rec, 1078, 71, 5000, 2, HokenDefined.TEN_KANEN_VIRUS2());
				}
				else if (count == 3) 
				{
					return (int)GETTEN(rec, 1078, 71, 5000, 3, HokenDefined.TEN_KANEN_VIRUS3());
				}
				else
				{
					return (int)sum;
				}
			}
			else if(kensaLogic == 1660) // 自己抗体検査
			{
				if (count >= 3) 
				{
					return (int)GETTEN(rec, 1660, 171, 5223, 1, HokenDefined.TEN_JIKO_KOUTAI2());
				}
				else if (count == 2) 
				{
					return (int)GETTEN(rec, 1660, 171, 5223, 2, HokenDefined.TEN_JIKO_KOUTAI1());
				}
				else
				{
					return (int)sum;
				}
			}
			return 0;
		}

	}
}
