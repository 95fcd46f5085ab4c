/*
 * Adds logic numbers to records and rewrites some record codes during a calculation pass.
 * CalcHP_Core first decides whether to run for the current record. If it runs, it calls a fixed
 * sequence of steps, and each step loops over the range returned by MI_SBL_GET_RANGE. The steps
 * add logic numbers (14959, 5981, 16461, 16462), insert or rewrite start-date comment records, and
 * replace item codes through ReplaceItem2 with logic 992. Two static tables are shared by all
 * instances: IryoJohoConv, filled by the constructor, and AppendYJList, filled on the first
 * CalcHP_Core run.
 */
using System;
using System.Collections.Generic;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxyAttribute(false)]
	public class SBL998BeforeHP_JALTAZO202410 : SBLBaseHP_JALTAZO202406, ISBLogicHP
	{
		/// <summary>
		/// Appends five from/to code pairs to the static IryoJohoConv table that ReplaceIryoJoho
		/// consults; e.g. a record at id3 2, ncode 1054 matches and is converted to id3 2, ncode
		/// 1078.
		/// </summary>
		private void InitIryoJohoConv()
		{

			IryoJohoConv.Add(new Id3NcodeConvElem(1, 2021, 1, 2022));
			IryoJohoConv.Add(new Id3NcodeConvElem(2, 1054, 2, 1078));
			IryoJohoConv.Add(new Id3NcodeConvElem(2, 1055, 2, 1079));
			IryoJohoConv.Add(new Id3NcodeConvElem(4, 20367, 4, 20368));
			IryoJohoConv.Add(new Id3NcodeConvElem(4, 20369, 4, 20374));

		}

		/// <summary>
		/// Logic range handed to ParseMyLogic by GetLogicsHP.
		/// </summary>
		String[] MyLogic = new String[] { "0-998" };
		/// <summary>
		/// Empty, so ReadPast requests no past data.
		/// </summary>
		String[] MyReadPast = new String[0];
		Int16 MySBPhase = HokenDefined.SBPHASE_BEFORE10;

        /// <summary>
        /// The conversion table is static, so every constructed instance adds its pairs to the same
        /// shared table.
        /// </summary>
        public SBL998BeforeHP_JALTAZO202410()
		{
			InitIryoJohoConv();
		}

		public override UInt32[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}

		public override String[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(Object[] oVT)
		{
            base.Init(oVT);
        }

		/// <summary>
		/// Start boundary is STARTDATE_202410; the end boundary is inherited unchanged from the
		/// base class.
		/// </summary>
		public override Int64 STARTDATE()
		{
			return STARTDATE_202410;
		}
		public override Int64 ENDDATE()
		{
			return base.ENDDATE();
		}
		public override Int16 SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// Called on every CalcHP_Core run, but the static map is filled only while it is empty, so
		/// its entry is added once per process.
		/// </summary>
		private void InitAppendYJList()
		{
			// AppendYJList[YJノード難病の種類コード] = 病名コード
			if (AppendYJList.Count > 0)
			{
				return;
			}
			AppendYJList["6250404"] = 16716;
		}
		/// <summary>
		/// In Hoken7Mode the pass is skipped only for records with id_hogai 1. Otherwise it runs
		/// only when rec is the record LOCATE_LC returns for R_ALL and this logic, so the
		/// whole-range loops below do not repeat for other records.
		/// </summary>
		protected override void CalcHP_Core()
		{
			if (HokenDefined.Hoken7Mode)
			{
				if (hoken[rec].id_hogai == 1)
				{
					return;
				}
			}
			else if (LOCATE_LC(HokenDefined.R_ALL, logic) != rec)
			{
				return;
			}
			// The additions and comment-record steps run first; the three Replace steps run
			// afterwards and re-tag matched records with logic 992.
			KaigoRouken();
			InitAppendYJList();
			KaishibiToAndFromSentakuComment();
			Corona628728();
			BaseupKasan();
			ReplaceIryoJoho();
			ReplaceIryoDX();
			ReplaceIryoDXIgakukanri();
			ProcessSenteiRyoyou_AddComment(true);
		}
		#region 介護予防ケアマネジメント介護保険外利用料の加算
		/// <summary>
		/// Prefixes checked with StartsWith against the kuKcode of records whose id_1 lies from
		/// NAIHUKU to 13; a match cancels the 14959 addition. A short entry such as "421" covers
		/// every code beginning with those digits.
		/// </summary>
		readonly static string[] YJList = new String[] { 
			"421", 
			"422", 
			"423", 
			"424", 
			"429", 
			"3999412", 
			"3999413", 
			"3999427", 
			"3999425", 
			"6399407", 
			"6399402", 
			"6399408", 
			"6399406", 
			"6399422", 
			"6399416" ,
			"6399420" ,
			"6399419" ,
			"6250"
		};
		/// <summary>
		/// Maps a code string to an int; the only writer is InitAppendYJList.
		/// </summary>
		private static Dictionary<string, int> AppendYJList = new Dictionary<string, int>();
		private static Id3NcodeConvTable IryoJohoConv = new Id3NcodeConvTable();
		private void KaigoRouken()
		{
			// Both checks scan the person's insurance logic numbers; heisetsu repeats the first
			// check to remember which of the two matched.
			if (IsKaigoRoukenHeisetsu() || IsKaigoRoukenSonota())
			{
				Boolean heisetsu = IsKaigoRoukenHeisetsu();
				for (int i = 0; i < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
				{
					bool kasan = false;
					int oya = OYA_REC(i);
					// A record is a candidate if its id_1 is one of the listed classes, 9, or from
					// NAIHUKU through 13, or if its parent record has id_3 71.
					if (hoken[i].id_1 == HokenDefined.SHOSHIN ||
						hoken[i].id_1 == HokenDefined.SAISHIN ||
						hoken[i].id_1 == HokenDefined.SHIDOU ||
						hoken[i].id_1 == 9 ||
						(hoken[i].id_1 >= HokenDefined.NAIHUKU && hoken[i].id_1 <= 13) ||
						hoken[i].id_1 == HokenDefined.CHUSHA ||
						hoken[oya].id_3 == 71)
					{
						// Without heisetsu, the addition needs 16202 to be absent; in both cases
						// 16203 must also be absent.
						if (heisetsu || HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(i, 16202, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
						{
							if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(i, 16203, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
							{
								kasan = true;
							}
						}
						// Injection records get the addition whenever 5449 is absent, even when
						// 16202 or 16203 blocked it above.
						if (hoken[i].id_1 == HokenDefined.CHUSHA && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(i, 5449, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
						{
							kasan = true;
						}
						// 指定難病のY対象の場合は不要とする
						if (hoken[i].id_1 >= HokenDefined.NAIHUKU && hoken[i].id_1 <= 13)
						{
							// This prefix check overrides both rules above for records in the
							// NAIHUKU–13 range.
							string kuKCode = HokenDefined.HC07.GetKuKcode((short)hoken[i].SHOCHI_ID3(), hoken[i].SHOCHI_NCODE(), (int)hoken[i].SHOCHI_SEQ());
							foreach (string num in YJList)
							{
								if (kuKCode.StartsWith(num))
								{
									kasan = false;
									break;
								}
							}
						}
					}
					// The && binds before ||, so any record carrying 16205 turns heisetsu true,
					// and it stays true for all later records. The update follows this record's
					// kasan decision, so it only affects records after it.
					if (heisetsu && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, 16204, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
						HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, 16205, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
					{
						heisetsu = true;
					}
					if (kasan)
					{
						ADD_LOGIC_TO_HOKEN_STRUCT(i, 14959);
					}
					
				}
				
			}
		}
		#endregion
		/// <summary>
		/// 開始日を入力済み選択式コメントに置き換える
		/// </summary>
		private void KaishibiToAndFromSentakuComment()
		{
			// Part one runs only when the SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENT setting is 1 and
			// only looks at code 194/0 records.
			if (HokenDefined.GS.SBL_REPLACE_KAISHIBI_TO_SENTAKUCOMMENT == 1)
			{
				for (int i = 0; i < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
				{
					if (hoken[i].id_hogai == 1)
					{
						// 傷病手当対応
						// 医療保険の情報を見て傷病手当金を登録するときは確認しない
						continue;
					}
					if (SHOCHI_ID3(i) == 194 && SHOCHI_NCODE(i) == 0)
					{
						// 「開始日：yyyy年mm月dd日」を入力済み選択式に置き換え
						int commentId, setNo;
						if (HasKaishibiSentakuComment(i, out commentId, out setNo))
						{
							// 「追加項目情報」に改めてコメントを出力されるのを
							// 防止するため、この項目が上書きされているか見る
							if (HOKEN_NOT_EXIST(SearchSentakuCommentInShohou(i, commentId, setNo)))
							{
								ReplaceKaishibiToSentakuComment(i, 992, commentId, setNo);
								// 金額は0なので、このままだと明細には出力されない
								// 強制的に出力する
								hoken[i].status.delete_sareta = 1; // 強制出力
							}
						}
					}
				}
			}

			// Part two runs outside Hoken7Mode. A record carrying 19151 that has no 194/0 code
			// record gets one rebuilt from the text in id_6_c_str.
			if (HokenDefined.Hoken7Mode == false)
			{
				for (int i = 0; i < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
				{
					if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i, 19151, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
					{
						if (HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_CODE(i,194,0,0,6,0,0,0,0, HokenDefined.R_MUKOU_MUSHI_REC, 0,0,0,0)))
						{
							String str = hoken[i].id_6_c_str;
							// Each value runs from after "id=" or "nc=" to the next comma; e.g.
							// "id=12,nc=3,..." gives _id 12 and _nc 3. "nc=" is searched from the
							// start of the string, not from after the id.
							Int32 index = str.IndexOf("id=");
							if (index != -1)
							{
								Int32 index2 = str.IndexOf(",",index);
								if (index2 != -1)
								{
									Int32 _id = 0;
									String id = str.Substring(index+3,index2 - index-3);
									if (Int32.TryParse(id,out _id))
									{
										index = str.IndexOf("nc=");
										if (index != -1)
										{
											index2 = str.IndexOf(",",index);
											if (index2 != -1)
											{
												Int32 _nc = 0;
												String nc = str.Substring(index+3,index2 - index-3);
												if (Int32.TryParse(nc, out _nc))
												{
													// If the date parse throws, e.g. a piece without '>'
													// or a day that DateTime rejects, the exception is
													// swallowed and the record gets no inserted row.
													try
													{
														Int32 commentId,nc_shohou;
														if (HasKaishibiSentakuCommentInShohou(i,out commentId, out nc_shohou)
														    && commentId == _id
														    && nc_shohou == _nc)
														{
															DateTime dt =new DateTime();
															str = hoken[i].id_6_c_str;
															// Splitting on '<' must give at least four pieces,
															// and pieces 1 to 3 must start with year, month and
															// day ended by '>'. With fewer pieces, dt keeps the
															// default DateTime value.
															String[] a = str.Split(new Char[]{'<'});
															if (a.GetLength(0) >= 4)
															{
																// a[0]はid=XXXXXXX
																String y = a[1].Substring(0,a[1].IndexOf(">"));
																String m = a[2].Substring(0,a[2].IndexOf(">"));
																String d = a[3].Substring(0,a[3].IndexOf(">"));
																Int32 y_;
																Int32 m_;
																Int32 d_;
																Int32.TryParse(y, out y_);
																Int32.TryParse(m, out m_);
																Int32.TryParse(d, out d_);
																dt = new DateTime(y_,m_,d_);
															}
															// 傷病手当金情報
															Int32 oya = OYA_REC(i);
															Int32 newNo = i+1;
															// Inserts a logic-992 record for code 194/0 under
															// the same parent, asking for position i+1. The
															// following lines clear its make flag, force its
															// output, set its unit to TANNI_JIKOKU and give it
															// the parsed date.
															HokenDefined.SBLF.MI_SBL_INSERT_NOREDO(PHALGO_STRUCT(), ref oya, 992, ref newNo, SHOCHI_ID3(oya), SHOCHI_NCODE(oya), 194, 0, 0);
															hoken[newNo].status.make_de_tukurareta = 0;
															hoken[newNo].status.delete_sareta = 1;
															hoken[newNo].id_10_seikyu = (byte)HokenDefined.TANNI_JIKOKU;
															HokenDefined.HC07.SetDate(PHALGO_STRUCT(),newNo,dt.Year,dt.Month,dt.Day,1);
														}
													}
													catch
													{
													}
												}
											}
										}
									}
								}
							}
						}
					}

				}
			}
			
		}
		/// <summary>
		/// 新型コロナの自費分
		/// </summary>
		private void Corona628728()
		{
			// A record with hobetu 628 gets 5981 directly. For hobetu 728, every record sharing
			// its comeh_no gets 5981, except id3 120 records and those already carrying it.
			for (int j = 0; j < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); j++)
			{
				if (GET_HOBETU(j) == 628)
				{
					ADD_LOGIC_TO_HOKEN_STRUCT(j,5981);
				}
				else if (GET_HOBETU(j) == 728)
				{
					UInt32 comeh_no = hoken[j].comeh_no;
					for (int k = 0; k < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); k++)
					{
						if ((hoken[k].comeh_no == comeh_no) &&(SHOCHI_ID3(k) != 120)
						    && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(k,5981, 8,0,0,0, 0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)))
						{
							ADD_LOGIC_TO_HOKEN_STRUCT(k,5981);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// ベースアップ評価料関連の加算
		/// </summary>
		private void BaseupKasan()
		{
			for (int i = 0; i < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
			{
				// Only records carrying 16458 are considered; each LogicPair is used here only
				// through its LogicNum.
				if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i,16458, 8,0,0,0, 0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)))
				{
					LogicPair lpSouGou = new LogicPair(2047, 14943);
					LogicPair lpSouGouPost = new LogicPair(2044, 14943);
					LogicPair lpChiikiHoudou = new LogicPair(2051, 18543);
					LogicPair lpChiikiHoudouTaisyou1 = new LogicPair(2051, 18544);
					// 16461 needs the pair's logic to be found both by the search with 8 and by
					// the search with 4 and 208.
					if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i,lpSouGou.LogicNum, 8,0,0,0, 0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0))
					   && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i,lpSouGou.LogicNum, 4,0,0,0, 208,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)))
					{
						ADD_LOGIC_TO_HOKEN_STRUCT(i, 16461);
					}
					if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i,lpSouGouPost.LogicNum, 8,0,0,0, 0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0))
					   && HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i,lpSouGouPost.LogicNum, 4,0,0,0, 208,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)))
					{
						ADD_LOGIC_TO_HOKEN_STRUCT(i, 16461);
					}
					// 16462 needs the Taisyou1 logic found by the search with 8, while the
					// ChiikiHoudou logic is not found by the search with 5.
					if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(i,lpChiikiHoudouTaisyou1.LogicNum, 8,0,0,0, 0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0))
					   && HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(i,lpChiikiHoudou.LogicNum, 5,0,0,0, 0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)))
					{
						ADD_LOGIC_TO_HOKEN_STRUCT(i, 16462);
					}
				}
			}
		}
		/// <summary>
		/// 介護予防ケアマネジメント療養費
		/// </summary>
		/// <returns></returns>
		private bool IsKaigoRoukenHeisetsu()
		{
			// Reads up to ten logic numbers for each of p.ho_ct insurance entries and returns true
			// at the first 10075.
			CPerson p = new CPerson();
			System.Array hok_num = new UInt32[10];

			for (int k = 0; k < p.ho_ct; k++)
			{
				HokenDefined.HC07.FI_GET_NUM_PERSON_HONAME_HOLOGIC(PHALGO_STRUCT(), k, ref hok_num);
				for (int kk = 0; kk < 10; kk++)
				{
					if ((UInt32)hok_num.GetValue(kk) == 10075)
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// 介護予防ケアマネジメントその他
		/// </summary>
		/// <returns></returns>
		private bool IsKaigoRoukenSonota()
		{
			// Same scan as IsKaigoRoukenHeisetsu, looking for 10076 instead.
			CPerson p = new CPerson();
			System.Array hok_num = new UInt32[10];

			for (int k = 0; k < p.ho_ct; k++)
			{
				HokenDefined.HC07.FI_GET_NUM_PERSON_HONAME_HOLOGIC(PHALGO_STRUCT(), k, ref hok_num);
				for (int kk = 0; kk < 10; kk++)
				{
					if ((UInt32)hok_num.GetValue(kk) == 10076)
					{
						return true;
					}
				}
			}
			return false;
		}

		#region ReplaceIryoJoho
		public void ReplaceIryoJoho()
		{
			if (HokenDefined.Hoken7Mode == false)
			{
				// save7だけ
				return;
			}
			int _startDate = 0;
			// CHECK_KEISAN_HANNI is given a range from 0 to STARTDATE_202412; a true result ends
			// the step.
			int _keisanDate = GET_KEISAN_DATE();
			if (CHECK_KEISAN_HANNI(_keisanDate, _startDate, STARTDATE_202412))
			{
				// 適用開始日前
				return;
			}
			// Converts only non-hogai records whose comeh_no is at or after the make_cvisit
			// cutoff. On a table match, the record is tagged 992 and ReplaceItem2 swaps in the
			// target id3/ncode, taking j by ref.
			for (int j = 0; j < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); j++)
			{
				int toId3;
				int toNcode;
				if (hoken[j].id_hogai == 0 && hoken[j].comeh_no >= make_cvisit(2024,12,1)) // 診療年月日を見る
				{
					if (IryoJohoConv.Match(SHOCHI_ID3(j), SHOCHI_NCODE(j), out toId3, out toNcode))
					{
						ADD_LOGIC_TO_HOKEN_STRUCT(j, 992);
						HokenDefined.HC07.ReplaceItem2(PHALGO_STRUCT(), ref j, 992, RET_HO_FLAG(), toId3, toNcode, 0);
					}
				}
			}
		}
		#endregion
		#region ReplaceIryoDX
		/// <summary>
		/// For id3 1 records at ncode 2026, 2036 or 2037, the target comes from the first logic
		/// found in the order 6555 then 6556 then 6507, giving 2036, 2037 or 2026. If none is
		/// found, toNcode stays 0 and nothing changes. E.g. a 2026 record carrying 6555 becomes
		/// 1/2036 with logic 992, while a 2036 record carrying 6555 is left as is.
		/// </summary>
		public void ReplaceIryoDX()
		{
			for (int j = 0; j < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); j++)
			{
				if (hoken[j].id_hogai == 0)
				{
					Int32 toId3 = 1;
					Int32 toNcode = 0;
					if (SHOCHI_ID3(j) == 1)
					{
						if (SHOCHI_NCODE(j) == 2026 || SHOCHI_NCODE(j) == 2036 || SHOCHI_NCODE(j) == 2037)
						{
							Boolean _isTeiju = false;
							if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(j, 6555, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
							{
								toNcode = 2036;
							}
							else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(j, 6556, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
							{
								toNcode = 2037;
							}
							else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(j, 6507, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
							{
								toNcode = 2026;
							}
							if (toNcode > 0 && SHOCHI_NCODE(j) != toNcode)
							{
								_isTeiju = true;
							}
							if (_isTeiju)
							{
								ADD_LOGIC_TO_HOKEN_STRUCT(j, 992);
								HokenDefined.HC07.ReplaceItem2(PHALGO_STRUCT(), ref j, 992, RET_HO_FLAG(), toId3, toNcode, 0);
							}
						}
					}
				}
			}
		}
		#endregion
		/// <summary>
		/// Same selection as ReplaceIryoDX, but for id3 4 records: 6555 gives 20376, 6556 gives
		/// 20377 and 6507 gives 20371, and only a differing target causes a replacement.
		/// </summary>
		public void ReplaceIryoDXIgakukanri()
		{
			for (int j = 0; j < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); j++)
			{
				if (hoken[j].id_hogai == 0)
				{
					Int32 toId3 = 4;
					Int32 toNcode = 0;
					if (SHOCHI_ID3(j) == 4)
					{
						if (SHOCHI_NCODE(j) == 20371 || SHOCHI_NCODE(j) == 20376 || SHOCHI_NCODE(j) == 20377)
						{
							Boolean _isTeiju = false;
							if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(j, 6555, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
							{
								toNcode = 20376;
							}
							else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(j, 6556, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
							{
								toNcode = 20377;
							}
							else if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(j, 6507, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
							{
								toNcode = 20371;
							}
							if (toNcode > 0 && SHOCHI_NCODE(j) != toNcode)
							{
								_isTeiju = true;
							}
							if (_isTeiju)
							{
								ADD_LOGIC_TO_HOKEN_STRUCT(j, 992);
								HokenDefined.HC07.ReplaceItem2(PHALGO_STRUCT(), ref j, 992, RET_HO_FLAG(), toId3, toNcode, 0);
							}
						}
					}
				}
			}
		}

	}
}
