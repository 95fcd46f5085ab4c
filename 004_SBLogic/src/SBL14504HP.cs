/*
 * Prices one record of logic 14504 from its service-time value and care level, then either stores
 * a code and amount or marks the record invalid. CalcHP_Core first picks a base amount ycode and a
 * code dencd from a table of four time bands by six care levels. In the 6-to-8 band it adds an
 * extension when a 5475 record exists, and it scales the amount by 0.7 when a 5476 or 5477 record
 * exists, remapping the code through GetTsushoKaigoDencd. A nonzero ycode is stored with 150000
 * added to dencd; zero means no table cell matched, so the record becomes HO_MUKOU, after an
 * optional Hoken7Mode warning whose text errorCode selects.
 */
using System;

namespace SBLogic
{
	/// <summary>
	/// 未受服ＨＰ認定作成ロジック - 要介護状態区分による見直し(14504)
	///
	///
	///
	/// </summary>
	[System.Runtime.InteropServices.Guid("CE8B8750-62AA-4242-B634-D126F55421B1")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.AutomationProxy(false)]
	public class SBL14504HP : SBLBase.SBLBaseHP
	, SBLBase.ISBLogicHP
	{
		private string[] MyLogic           = new string[] { "0-14504" };
		/// <summary>
		/// Empty, so ReadPast asks for no earlier data for this logic.
		/// </summary>
		private string[] MyReadPast        = new string[] { };
		private short    MySBPhase         = SBLBase.HokenDefined.SBPHASE_DEFAULT;
		//***************************************************************************
		// 以下は、特に変更する必要がありません
		//***************************************************************************
		#region 継ロジック共通(EndDate,StartDate,GetLogicsHP,ReadPast,Init,CalcLogic)
		public override uint[]   GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		public override void     Init( object[] oVT )
		{
            base.Init( oVT );
		}
		public override long     STARTDATE()
		{
			return base.STARTDATE();
		}
		public override long     ENDDATE()
		{
			return base.ENDDATE();
		}
		public override short    SBPhase()
		{
			return MySBPhase;
		}
		public override void  CalcHP( int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf )
		{
			base.CalcHP( AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf );
		}
		#endregion

		/// <summary>
		/// 【通所ID独自拡張】
		/// 従前の介護保険申請用の通所介護利用時間コードから、予防申請用の通所介護利用時間コードへの
		/// マッピングを行う。
		/// </summary>
		/// <param name="dencd">介護給付算定のdencd</param>
		/// <param name="baseDencd">予防給付算定の先頭dencd</param>
		/// <returns>予防給付の同じ内容のdencd</returns>
		private int GetTsushoKaigoDencd(int dencd, int baseDencd)
		{
			// Maps a table code, including any +100 or +200 extension offset, onto a block
			// starting at baseDencd: the hundreds step above 1140 becomes tens and the last digit
			// is kept. Example: 1443 with base 8400 gives (303/100)*10 + 3 = 33, so 8433; after a
			// +200 extension, 1643 gives (503/100)*10 + 3 = 53, so 8453.
			return (baseDencd + ((dencd - 1140) / 100) * 10 + dencd % 10);
		}

		/// <summary>
		/// ロジック本体
		/// </summary>
		protected override void CalcHP_Core()
		{
			// All locals start at 0, so a record that matches no band or care level keeps ycode 0
			// and ends in the HO_MUKOU branch at the end.
			int ycode      = 0;
			int yolCode    = 0;
			int ysecho     = 0;
			int snum       = 0;
			int dencd      = 0;
			int recKazan   = 0;		// 過算定レコード
			int youkaigo   = 0;
			int errorCode  = 0;
			string errorMessageVariable = null;
			
			// 要介護状態区分
			youkaigo = GET_YOUKAIGO_KUBUN(rec);

			dencd = 0;
			// Each band is half-open, for example 2 <= SHOCHI_JIKAN() < 3; a value below 2, or 8
			// or more, falls through to ERR_JIKAN_RANGE_OVER.
			HOKEN_IF(hoken[rec].SHOCHI_JIKAN() >= 2 && hoken[rec].SHOCHI_JIKAN() < 3);
				HOKEN_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_SHIEN));
					// In each code the hundreds part gives the band (11 to 14) and the last digit
					// gives the level (0 for YOUKAIGO_SHIEN up to 5 for YOUKAIGO_5).
					// GetTsushoKaigoDencd relies on this layout. Only this band passes its
					// fractional amounts through R4SHA5NYU; the other bands use whole numbers.
					SET_NUM(ref ycode, R4SHA5NYU(  277.2) );
					SET_NUM(ref dencd, 1140               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_1));
					SET_NUM(ref ycode, R4SHA5NYU(  305.9) );
					SET_NUM(ref dencd, 1141               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_2));
					SET_NUM(ref ycode, R4SHA5NYU(  352.8) );
					SET_NUM(ref dencd, 1142               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_3));
					SET_NUM(ref ycode, R4SHA5NYU(  399  ) );
					SET_NUM(ref dencd, 1143               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_4));
					SET_NUM(ref ycode, R4SHA5NYU(  445.2) );
					SET_NUM(ref dencd, 1144               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_5));
					SET_NUM(ref ycode, R4SHA5NYU(  491.4) );
					SET_NUM(ref dencd, 1145               );
				HOKEN_ELSE();
					// A care level outside the six handled leaves ycode at 0 and records
					// ERR_YOUKAIGO_KUBUN_MASHI, which is used only to pick the warning text at the
					// end.
					SET_NUM(ref errorCode, SBLBase.HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
				HOKEN_END_IF();
			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 3 && hoken[rec].SHOCHI_JIKAN() < 4);
				HOKEN_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_SHIEN));
					SET_NUM(ref ycode, 396                );
					SET_NUM(ref dencd, 1240               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_1));
					SET_NUM(ref ycode, 437                );
					SET_NUM(ref dencd, 1241               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_2));
					SET_NUM(ref ycode, 504                );
					SET_NUM(ref dencd, 1242               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_3));
					SET_NUM(ref ycode, 570                );
					SET_NUM(ref dencd, 1243               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_4));
					SET_NUM(ref ycode, 636                );
					SET_NUM(ref dencd, 1244               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_5));
					SET_NUM(ref ycode, 702                );
					SET_NUM(ref dencd, 1245               );
				HOKEN_ELSE();
					SET_NUM(ref errorCode, SBLBase.HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
				HOKEN_END_IF();
			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 4 && hoken[rec].SHOCHI_JIKAN() < 6);
				HOKEN_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_SHIEN));
					SET_NUM(ref ycode, 529                );
					SET_NUM(ref dencd, 1340               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_1));
					SET_NUM(ref ycode, 588                );
					SET_NUM(ref dencd, 1341               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_2));
					SET_NUM(ref ycode, 683                );
					SET_NUM(ref dencd, 1342               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_3));
					SET_NUM(ref ycode, 778                );
					SET_NUM(ref dencd, 1343               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_4));
					SET_NUM(ref ycode, 872                );
					SET_NUM(ref dencd, 1344               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_5));
					SET_NUM(ref ycode, 967                );
					SET_NUM(ref dencd, 1345               );
				HOKEN_ELSE();
					SET_NUM(ref errorCode, SBLBase.HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
				HOKEN_END_IF();
			HOKEN_ELSE_IF(hoken[rec].SHOCHI_JIKAN() >= 6 && hoken[rec].SHOCHI_JIKAN() < 8);
				HOKEN_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_SHIEN));
					SET_NUM(ref ycode, 707                );
					SET_NUM(ref dencd, 1440               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_1));
					SET_NUM(ref ycode, 790                );
					SET_NUM(ref dencd, 1441               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_2));
					SET_NUM(ref ycode, 922                );
					SET_NUM(ref dencd, 1442               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_3));
					SET_NUM(ref ycode, 1055               );
					SET_NUM(ref dencd, 1443               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_4));
					SET_NUM(ref ycode, 1187               );
					SET_NUM(ref dencd, 1444               );
				HOKEN_ELSE_IF((youkaigo == SBLBase.HokenDefined.YOUKAIGO_5));
					SET_NUM(ref ycode, 1320               );
					SET_NUM(ref dencd, 1445               );
				HOKEN_ELSE();
					SET_NUM(ref errorCode, SBLBase.HokenDefined.ERR_YOUKAIGO_KUBUN_MASHI);
				HOKEN_END_IF();
			HOKEN_ELSE();
				// A time outside the four bands leaves ycode at 0 and records
				// ERR_JIKAN_RANGE_OVER, which selects halgo20_tmpstr3b in the Hoken7Mode warning.
				SET_NUM(ref errorCode, SBLBase.HokenDefined.ERR_JIKAN_RANGE_OVER);
			HOKEN_END_IF();
			
			// 他事業を行う届出がない場合は加算なし
			recKazan = SBL_SEARCH_1_BY_LC( rec, 5475, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0 );

			// The extension applies only in the 6-to-8-hour band and only when a 5475 record
			// exists and a care level matched.
			HOKEN_IF(HOKEN_EXIST(recKazan) && ycode != 0 && hoken[rec].SHOCHI_JIKAN() >= 6 && hoken[rec].SHOCHI_JIKAN() < 8);
				// The combined time of this record and the 5475 record decides the extension: a
				// sum of 9 or more adds 100 to ycode and 200 to dencd, a sum of 8 adds 50 and 100,
				// and a lower sum adds nothing because snum stays 0. Example: YOUKAIGO_3 at 7 plus
				// 2 gives 9, so ycode 1055 becomes 1155 and dencd 1443 becomes 1643.
				HOKEN_IF((hoken[rec].SHOCHI_JIKAN() + hoken[recKazan].SHOCHI_JIKAN()) >= 9);
					SET_NUM(ref snum, 100);
					ADD(ref dencd, 200);
				HOKEN_ELSE_IF((hoken[rec].SHOCHI_JIKAN() + hoken[recKazan].SHOCHI_JIKAN()) >= 8);
					SET_NUM(ref snum, 50);
					ADD(ref dencd, 100);
				HOKEN_END_IF();
				// Sits outside the inner sum test, so when neither sum branch matched, snum is
				// still 0 and ycode is unchanged.
				ADD(ref ycode, snum);
			HOKEN_END_IF();
			
			// These searches come after the extension, so the 0.7 scaling below applies to the
			// extended amount and remaps the extended code.
			yolCode = SBL_SEARCH_1_BY_LC( rec, 5476, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			ysecho  = SBL_SEARCH_1_BY_LC( rec, 5477, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0 );
			
			// 5476 is checked first, so when both records exist the 8400 block is used and 5477 is
			// ignored. Example: ycode 1155 becomes R4SHA5NYU of 808.5, and dencd 1643 becomes
			// 8453.
			HOKEN_IF(HOKEN_EXIST(yolCode));
				SET_NUM(ref ycode, R4SHA5NYU(ycode * 0.7));
                SET_NUM(ref dencd, GetTsushoKaigoDencd(dencd, 8400));
			HOKEN_ELSE_IF(HOKEN_EXIST(ysecho));
				SET_NUM(ref ycode, R4SHA5NYU(ycode * 0.7));
				SET_NUM(ref dencd, GetTsushoKaigoDencd(dencd, 9400));
			HOKEN_END_IF();
			
			// Zero times 0.7 stays zero, so the scaling above cannot turn an unmatched record into
			// a priced one.
			HOKEN_IF(!(ycode == 0));
				// The offset is added only at storage time, after all remapping, so
				// GetTsushoKaigoDencd receives the plain table code. Example: 8453 is stored as
				// 158453.
				ADD(ref dencd, 150000);
				SET_HOKEN_KU_DENCD(rec, dencd);
				SBL_SANTEI_CK( rec, 5, 0, 0, 0, 0, 1, logic, ycode );
			HOKEN_ELSE();
				// This is a plain C# check on the static Hoken7Mode flag; when the flag is off the
				// warning is skipped, but the record is still set HO_MUKOU below.
				if (SBLBase.HokenDefined.Hoken7Mode) {
					// A warning is due only when HOKEN_GAI() is 0, the result from
					// MI_SBL_GET_RONRI_KEKKA is 0 (taken as 0 when HO_FLAG() is false), and hoken
					// mode 0 reads as 1.
					bool warnTarget = (hoken[rec].HOKEN_GAI() == 0)
						&& (HO_FLAG() ? ((SailBoatLib.ISBLFunction)SBLBase.HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0) == 0
						&& (byte)GET_NUM_hoken_mode(0) == 1;
					HOKEN_IF(warnTarget);
						// An out-of-range time gets halgo20_tmpstr3b; any other cause, including
						// an unmatched care level, gets halgo20_tmpstr4.
						HOKEN_IF(errorCode == SBLBase.HokenDefined.ERR_JIKAN_RANGE_OVER);
                            SET_NUM(ref errorMessageVariable, SBLBase.HokenDefined.halgo20_tmpstr3b);
						HOKEN_ELSE();
                            SET_NUM(ref errorMessageVariable, SBLBase.HokenDefined.halgo20_tmpstr4);
						HOKEN_END_IF();
						OUT_WARNINGMSG(errorMessageVariable);
					HOKEN_END_IF();
				}
				SBL_JYOUTAI_KETUSTEI( rec, logic, SBLBase.HokenDefined.HO_MUKOU );
			HOKEN_END_IF();
		}
	}
}
