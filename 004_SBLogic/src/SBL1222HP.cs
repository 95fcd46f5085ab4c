/*
 * Charges 0-1222 from a cc volume. SUM_YUKETU_CC_IN_1SHOHOU(140) gives the total; when a HOZONCHI
 * 1000 line exists, the part above 200 is either added from that line or split off into hozon. The
 * total is stored on rec, and the charge formula is then chosen by calculation date: 200 cc blocks
 * of MASTER_TEN from H10_START_DATE, 200 cc blocks of TEN_HOZONKETSU_YUKETSU in the H8 to H10
 * range, otherwise 400 cc blocks with two GETTEN_LOC slots. Last, a line with code 6233 or 6234
 * triggers a YUKETUMAX query with its own dosage figure.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;
using SailBoatLib;

namespace SBLogic
{
	[Guid("a2b9e7d8-ec6f-49f3-a410-196ba4fcdc9f")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1222HP : SBLBaseHP, ISBLogicHP
	{
		private String[] MyLogic = new String[1] { "0-1222" };
		/// <summary>
		/// Unlike most handlers here, ReadPast returns one entry; the string is handed on exactly
		/// as written.
		/// </summary>
		private String[] MyReadPast = new String[1] { "1222,月,0,1,14214,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL1222HP() {}

		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(this.MyLogic);
		}
		
		public override String[] ReadPast()
		{
			return MyReadPast;
		}

		public override void Init(Object[] oVT)
		{
			base.Init(oVT);
		}

		public override long STARTDATE()
		{
			return base.STARTDATE();
		}

		public override long ENDDATE()
		{
			return base.ENDDATE();
		}

		public override short SBPhase()
		{
			return MySBPhase;
		}

		public override void CalcHP(
			int AlgoHandle,
			int AlgoRec,
			int Algologic,
			int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		
		protected override void CalcHP_Core()
		{
			int		derate = 0;
			int		yuketuEX = 0;		//200cc超過算処理

			float	dummy;
			float	yuketu, hozon;

			yuketu = 0;
			dummy = 0;

			//総ＣＣ数量
			yuketu = SUM_YUKETU_CC_IN_1SHOHOU(140);

			hozon = 0;
			// derate and yuketuEX hold the rows found for HOZONCHI codes 1000 and 1001. They are
			// only tested through HOKEN_EXIST and compared with rec, never used to index hoken
			// directly.
			derate = SBL_SEARCH_1_BY_CODE(
						rec,
						HokenDefined.HOZONCHI,
						1000,
						-1,
						5,
						0, 0, 0, 0, 0, 0, 0, 0, 0);

			yuketuEX = SBL_SEARCH_1_BY_CODE(
							rec,
							HokenDefined.HOZONCHI,
							1001,
							-1,
							5,
							0, 0, 0, 0, 0, 0, 0, 0, 0);

			// When the 1000 line exists and the 1001 line is rec itself, the value
			// CM_SUM_YUKETU_YAKU_CC_1SHOHOU gives for derate and code 140, less 200, is added to
			// yuketu. For example, 500 returned with yuketu at 300 gives dummy 300 and yuketu 600.
			HOKEN_IF(HOKEN_EXIST(derate) && rec == yuketuEX);
			{
				SET_NUM(ref dummy,
						CM_SUM_YUKETU_YAKU_CC_1SHOHOU(derate, 140));
				SET_NUM(ref dummy, dummy - 200);
				SET_NUM(ref yuketu, yuketu +
						dummy);
			}
			// With a 1000 line, no 1001 line and more than 200 in total, the excess moves into
			// hozon and yuketu is capped. For example, yuketu 450 becomes hozon 250 and yuketu
			// 200.
			HOKEN_ELSE_IF(HOKEN_EXIST(derate) &&
						HOKEN_NOT_EXIST(yuketuEX) && yuketu > 200);
			{
				SET_NUM(ref hozon, yuketu - 200);
				SET_NUM(ref yuketu, 200);
			}
			HOKEN_END_IF();
			
			// This stores the possibly capped yuketu; the hozon branch below overwrites it with
			// yuketu + hozon.
			SET_VOLUME(rec, yuketu);

			// HOKEN_IF is an ordinary call ending in a semicolon, so each braced block below runs
			// as plain C#. The branching can act only through the helper calls inside the block.
			HOKEN_IF(CHECK_KEISAN_HANNI(
						GET_KEISAN_DATE(),
						HokenDefined.H10_START_DATE,
						HokenDefined.KEISAN_END_DATE));
			{
				// The excess is priced in KIRIAGE(hozon / 200.00) units of the HOZONCHI 1001
				// amount, added to one MASTER_TEN; hozon 250 passes 1.25 to KIRIAGE.
				HOKEN_IF(hozon > 0);
					SBL_SANTEI(rec, rec, logic,
						(int)(
							hoken[rec].MASTER_TEN() +
							GETTEN_CODE(HokenDefined.HOZONCHI,
										1001, 0,
										350.00) *
							KIRIAGE(hozon / 200.00)),1);
					
					SET_VOLUME(rec, yuketu + hozon);
				// The two terms add up to MASTER_TEN times KIRIAGE(yuketu / 200.00), because the
				// KIRISUTE parts cancel; yuketu 450 passes 2.25.
				HOKEN_ELSE_IF(yuketu >= 200);
					SBL_SANTEI(rec, rec, logic,
						hoken[rec].MASTER_TEN() *
						KIRISUTE(yuketu / 200.00) +
						hoken[rec].MASTER_TEN() *
						(KIRIAGE(yuketu / 200.00) -
							KIRISUTE(yuketu / 200.00)),1);
				// Below 200, exactly one MASTER_TEN is charged.
				HOKEN_ELSE();
					SBL_SANTEI(rec, rec, logic,
							hoken[rec].MASTER_TEN(),1);
				HOKEN_END_IF();
			}
			// The H8_START_DATE to H10_START_DATE range uses the same 200 cc split, but with
			// GETTEN_LOC slot 1 for TEN_HOZONKETSU_YUKETSU in place of MASTER_TEN.
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(
						GET_KEISAN_DATE(),
						HokenDefined.H8_START_DATE,
						HokenDefined.H10_START_DATE));
			{
				HOKEN_IF(yuketu >= 200);
					SBL_SANTEI(rec, rec, logic,
						(int)(
							GETTEN_LOC(rec, 1,
								HokenDefined.
									TEN_HOZONKETSU_YUKETSU()) *
							KIRISUTE(yuketu / 200.00) +
							GETTEN_LOC(rec, 1,
								HokenDefined.
									TEN_HOZONKETSU_YUKETSU()) *
							(KIRIAGE(yuketu / 200.00) -
								KIRISUTE(yuketu / 200.00))),1);
				HOKEN_ELSE();
					SBL_SANTEI(rec, rec, logic,
						(int)GETTEN_LOC(rec, 1,
							HokenDefined.
								TEN_HOZONKETSU_YUKETSU()),1);
				HOKEN_END_IF();
			}
			HOKEN_ELSE();
			{
				// Outside both ranges the unit is 400. GETTEN_LOC(rec, 1, 500) multiplies the
				// KIRISUTE count and GETTEN_LOC(rec, 2, 250) multiplies the remainder term, so
				// yuketu 900 passes 2.25 to both. Below 400, a single slot-2 amount is charged.
				HOKEN_IF(yuketu >= 400);
					SBL_SANTEI(rec, rec, logic,
						(int)(GETTEN_LOC(rec, 1, 500) *
								KIRISUTE(yuketu / 400.00) +
							  GETTEN_LOC(rec, 2, 250) *
								(KIRIAGE(yuketu / 400.00) -
									KIRISUTE(yuketu / 400.00))),1);
				HOKEN_ELSE();
					SBL_SANTEI(rec, rec, logic,
						(int)GETTEN_LOC(rec, 2, 250),1);
				HOKEN_END_IF();
			}
			HOKEN_END_IF();

			//過剰投与予防チェック
			int		maxCode = -1;
			int 	Dosage_chk = 0;

			// maxCode and Dosage_chk keep -1 and 0 unless a 6233 or 6234 line is found. 6233 is
			// tested first.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(
									rec, 6233, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			{
				SET_NUM(ref maxCode, 1018);
				SET_NUM(ref Dosage_chk, 200);
			}
			HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(
									rec, 6234, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			{
				SET_NUM(ref maxCode, 1019);
				SET_NUM(ref Dosage_chk, 70);
			}
			HOKEN_END_IF();
			
			// The query names maxCode under YUKETUMAX, takes its name from GetKUName, and takes
			// its value from GETTEN_CODE with Dosage_chk as the last argument.
			HOKEN_IF(maxCode != -1);
			{
				QUERYMAKE2(
					HokenDefined.R_CAL_1M,
					HokenDefined.YUKETUMAX,
					maxCode, 
					((SailBoatLib.IMCINF07)HokenDefined.HC07).GetKUName(
						(short)(HokenDefined.YUKETUMAX), maxCode),
					(GETTEN_CODE(HokenDefined.YUKETUMAX, maxCode, 0, Dosage_chk)));
			}
			HOKEN_END_IF();
		}
	}
}
