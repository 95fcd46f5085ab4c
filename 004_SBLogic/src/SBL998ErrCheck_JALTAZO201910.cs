/*
 * Checks the care-insurance records of the current record's visit against the points that their
 * service codes give, reports any mismatch, and then fills in missing service codes. CalcHP_Core
 * first scans from rec onward over records of the same comeh_no that are outside id_hogai. It
 * groups mismatch messages by id_4 and flushes them whenever id_4 changes, then outputs them as
 * warnings in Hoken7Mode and as GETU7-prefixed errors otherwise. A second pass writes a
 * provisional code, built by SetNewServiceCode and MakeTmpDencd, into records that have points but
 * no code, and reports codes that the lookup cannot find.
 */
using System;
using System.Collections.Generic;
using SailBoatLib;
using SBLBase;

namespace SBLogic {
	public class SBL998ErrCheck_JALTAZO201910 : SBLBaseHP_JALTAZO201804, SBLBase.ISBLogicHP {

		
		/// <summary>
		/// ParseMyLogic in GetLogicsHP turns the single entry "0-998" into logic numbers.
		/// </summary>
		private string[] MyLogic = {
// ■□■□  アルゴリズム実行条件  ■□■□ --> SB_ALGO_LOGIC テーブルに記載
// ロジック
			"0-998"
		};	// End MyLogic

		/// <summary>
		/// Left empty, so ReadPast returns an empty array.
		/// </summary>
		private string[] MyReadPast = {
		};	// End MyReadPast

		private Int16 MySBPhase = HokenDefined.SBPHASE_ERRCHECK;

		public SBL998ErrCheck_JALTAZO201910() : base() {

		}	// End constructor


#region "□□□□  算定ロジックの情報  □□□□"

		public override uint[] GetLogicsHP() {
			return ParseMyLogic(MyLogic);
		}	// End GetLogic()

		public override string[] ReadPast() {
			return MyReadPast;
		}	// End ReadPast()

		public override void Init(object[] oVT) {
			base.Init(oVT);

		}	// End Init()

		// 適用開始日
		public override long STARTDATE() {
			return STARTDATE_201910;
		}	// End STARTDATE()

		// 適用終了日
		public override long ENDDATE() {
			return base.ENDDATE();
		}	// End ENDDATE()

		public override Int16 SBPhase() {
			return MySBPhase;
		}	// End SBPhase()

#endregion    // "算定ロジックの処理情報"

#region "□□□□  算定ロジックのメイン処理本体  □□□□"

		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf) {
			// 画面からの引数
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);


		}	// End CalcHP()

#endregion		// "CalcHP"

		protected override void CalcHP_Core() {
			// The checks run outside Hoken7Mode, or inside it only when SBL_ErrOutKaigoSc is 1.
			if (!HokenDefined.Hoken7Mode || GS201804.SBL_ErrOutKaigoSc == 1) {
				CHokenPtr work = new CHokenPtr();
				int lop;
				byte id_8;
				uint comeh;

				id_8 = work[rec].id_4;
				comeh = work[rec].comeh_no;
				bool errOut = false;
				List<string> list = new List<string>();
				List<string> list2 = new List<string>();
				string savMsg = null;
				//                                    入力画面からこのアルゴリズムが実行されたとき
				// エラーメッセージを返却

				if (work[rec].id_hogai == 1) {
					// 保外は除く
					return;
				}

				for (lop = rec; lop < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); lop++) {	// 診療年月日は、保険情報のNULLを読み込まないように、
					// レコードの範囲を制約する。
					if (work[lop].id_hogai != 1 && work[lop].comeh_no == comeh) {

						bool viChanged = false;
						// A change of id_4 flushes the pending group: the held savMsg is kept only
						// while errOut is still false, and list2 messages are always kept. Because
						// id_8 starts as rec's id_4, the first group never sets viChanged, so all
						// its messages go to list2.
						if (work[lop].id_4 != id_8) {
							if (!errOut && savMsg != null) {
								list.Add(savMsg);
							}
							if (list2.Count > 0) {
								list.AddRange(list2);
							}
							list2.Clear();
							savMsg = null;
							viChanged = true;
							id_8 = work[lop].id_4;
						}

						if(HOKEN_HOUBETSU_IsKaigo(lop) != 0 && getStrDencd((int)work[lop].ku_dencd).Length == 6 && (CK_HOKEN_REC_STATUS(lop) & HokenDefined.HO_MUKOU) == 0 && SHOCHI_ID3(lop) == 119) {
							int tani = this.GetTanisuuFromServiceCode(lop);
							// A lookup result of 0 or -1 on a record with zero points sets errOut.
							// Nothing resets errOut, so every savMsg flushed after this point is
							// dropped.
							if (tani == 0 || tani == -1) {
								if (work[lop].id_sum == 0) {
									errOut = true;
								}
							} else {
								if (tani != work[lop].id_sum) {
									int year, month, day;
									re_cvisit(comeh, out year, out month, out day);
									// The year from re_cvisit is offset from 1900, so a value of
									// 119 prints as 2019.
									string msg = string.Format("次のレコードの点数がkaigosc.dbfの点数と一致していません。\r\n{0}/{1}/{2} サービスコード:{3} 項目名:{4} 算定点数:{5} kaigosc.dbfの点数:{6}", year+1900, month, day, getStrDencd((int)work[lop].ku_dencd), HokenDefined.HC07.GetKU_NAME(PHALGO_STRUCT(), lop), work[lop].id_sum, tani);
									// Only the first mismatch after an id_4 change is held in
									// savMsg; later mismatches in the same group go to list2.
									if (viChanged) {
										savMsg = msg;
									} else {
										list2.Add(msg);
									}
								}
							}
						}
						
						
					}
				}	// End for (lop = rec; lop < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); lop++)

				// The last group is flushed here in the same way, because no id_4 change follows
				// it.
				if (!errOut && savMsg != null) {
					list.Add(savMsg);
				}
				if (list2.Count > 0) {
					list.AddRange(list2);
				}
				if (list.Count > 0) {
					foreach (string l in list) {
						if (HokenDefined.Hoken7Mode) {
							OUT_WARNINGMSG(l);
						} else {
							OUT_ERRMSG("GETU7:501 " + l);
						}
					}
				}

				// This pass starts at 0, so same-visit records before rec are checked too, and
				// id_hogai is not tested here.
				for (lop = 0; lop < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); lop++) {
					if (work[lop].comeh_no == comeh) {
						if (HOKEN_HOUBETSU_IsKaigo(lop) != 0 && SHOCHI_ID3(lop) == 119) {
							if (work[lop].id_sum > 0 && work[lop].ku_dencd == 0) {
								// 算定点数があるのにサービスコードがない
								string newDencd = SetNewServiceCode(lop);
								// 新サービスコードを登録
								SET_HOKEN_KU_DENCD(lop, getIntDencd(newDencd));

								// The doubled braces make string.Format print literal braces
								// instead of reading them as placeholders.
								string msg = string.Format("{0}にサービスコードが設定されていません。暫定的なサービスコードとして{1}を設定しました。{{2}}{{???-??????}}コメントを使用して、サービスコードを強制算定してください。", HokenDefined.HC07.GetKU_NAME(PHALGO_STRUCT(), lop), newDencd);
								if (HokenDefined.Hoken7Mode) {
									OUT_WARNINGMSG(msg);
								} else {
									OUT_ERRMSG("GETU7:502 " + msg);
								}
							} else if(work[lop].id_sum > 0 && work[lop].ku_dencd != 0 && getStrDencd((int)work[lop].ku_dencd).Length == 6) {
								int tani = this.GetTanisuuFromServiceCode(lop);
								if (tani == -1) {
									// コードの存在しないエラー
									string msg = string.Format("{0}のサービスコード{1}がkaigosc.dbfに見つかりません。正しいサービスコードでない可能性があります。", HokenDefined.HC07.GetKU_NAME(PHALGO_STRUCT(), lop), getStrDencd((int)work[lop].ku_dencd));
									if (HokenDefined.Hoken7Mode) {
										OUT_WARNINGMSG(msg);
									} else {
										OUT_ERRMSG("GETU7:501 " + msg);
									}
								}
							}

						}
					}

				}	// End for (lop = 0; lop < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); lop++)

			}
		}	// End CalcHP_Core
		/// <summary>
		/// Keeps the first two characters of the code and zeroes the rest, so "151234" becomes
		/// "150000". A code shorter than two characters gives "990000".
		/// </summary>
		private string MakeTmpDencd(int loc) {
			string dencd = getStrDencd((int)hoken[loc].ku_dencd);
			if (dencd.Length >= 2) {
				return dencd.Substring(0, 2) + "0000";
			} else {
				// せめてもの心づけ
				return "990000";
			}
		}
		/// <summary>
		/// Takes the code type from the parent record when it differs from loc and has a code.
		/// Otherwise it takes the nearest earlier same-visit care record that has points and a
		/// code, then the nearest later one, and falls back to "990000" when none is found.
		/// </summary>
		private string SetNewServiceCode(int loc) {
			int oya = OYA_REC(loc);
			if (oya != loc && hoken[oya].ku_dencd != 0) return MakeTmpDencd(oya);	// 親の点数表の種別を使用する

			uint comeh = hoken[loc].comeh_no;

			for (int lop = loc - 1; lop >= 0; lop--) {
				if (hoken[lop].comeh_no == comeh && HOKEN_HOUBETSU_IsKaigo(lop) != 0 && hoken[lop].id_sum > 0 && hoken[lop].ku_dencd != 0) {
					return MakeTmpDencd(lop);
				}
			}
			for (int lop = loc + 1; lop < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); lop++) {
				if (hoken[lop].comeh_no == comeh && HOKEN_HOUBETSU_IsKaigo(lop) != 0 && hoken[lop].id_sum > 0 && hoken[lop].ku_dencd != 0) {
					return MakeTmpDencd(lop);
				}
			}
			// せめてもの心づけ
			return "990000";
		}	// End SetNewServiceCode()
	}	// End public class SBL998ErrCheck_JALTAZO201910 : SBLBaseHP_JALTAZO201804
}
