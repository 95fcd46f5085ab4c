/*
 * Computes the points for the logic codes 1109, 5010 and 5625 on the current record rec, deciding
 * which code to charge and which point-table variant to use. CalcHP_Core first finds the 5010 and
 * 5625 candidates under rec and drops the 5010 candidate when the parent has no 1109 record. When
 * the parent is not valid, it may move rec to the parent or to a candidate, depending on the
 * parent's 2303 status. It then charges 5625 or 5010, picking the variant from the other codes
 * present, with separate tables inside and outside the H2004_START_DATE to KEISAN_END_DATE range.
 * The HOKEN_IF, HOKEN_ELSE_IF, HOKEN_ELSE and HOKEN_END_IF calls are ordinary method calls, so
 * they must stay paired in the order shown.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SBLBase;
using SailBoatLib;
namespace SBLogic
{
    [GuidAttribute("222b3a8a-885d-435c-ae29-09a38f4e9f2c"), ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL1109HP : SBLBaseHP, ISBLogicHP
    {
		/// <summary>
		/// CalcHP_Core tests logic against 1109, 5010 and 5625 from this list, so a code added here
		/// needs a matching branch there.
		/// </summary>
		string[] MyLogic = new string[]{"0-1109","0-5010","0-5625"};
		string[] MyReadPast = new string[]{};
		short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL1109HP()
            : base()
        {
        }

		public override uint[] GetLogicsHP()
		{
			return this.ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return this.MyReadPast;
		}
		public override void Init(object[] oVT)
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
        /// <summary>
        /// Passes the arguments unchanged to the base implementation; the rules for this class are
        /// in CalcHP_Core.
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            int nRec = 0;
            int nSANTEI_Rec = 0;
            // Both candidates are looked up from the original rec before any branch can reassign
            // rec, so later searches may start from a different record than these two did.
            nSANTEI_Rec = SBL_SEARCH_1_BY_LC(rec, 5010u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            nRec = SBL_SEARCH_1_BY_LC(rec, 5625u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // 親保険が有効か？
            HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(hoken[rec].OYA_REC(), 1109u, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                // After this, the 5010 candidate counts as absent in every test below whenever the
                // parent lacks a 1109 record, even if the 5010 record exists.
                SET_NUM(ref nSANTEI_Rec, HokenDefined.NOT_EXIST);
            HOKEN_END_IF();
            // All charges below are nested under this test, which is why the 5010 fallback further
            // down can rely on nSANTEI_Rec being present.
            HOKEN_IF(HOKEN_EXIST(nSANTEI_Rec) || HOKEN_EXIST(nRec));
                HOKEN_IF(!((ISBLFunction)HokenDefined.SBLF).MI_SBL_IS_VALID(PHALGO_STRUCT(), hoken[rec].OYA_REC()));
                    HOKEN_IF((logic == 5010u || logic == 5625u) && CK_HOKEN_REC_STATUS_WOLOGIC(hoken[rec].OYA_REC(), 2303u) == HokenDefined.HO_YUKOU);
                        SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));
                        //後で振り分け補正を行うために再評価を促します
                        if (HO_FLAG())
                        {
                            cm_SaiHyoukaHokenRec(hoken[rec].OYA_REC(), 2303u, 0, 0);
                        }
                        // These are plain C# tests: if HOKEN_LOC() no longer matches rec's record,
                        // the algorithm record moves to the location found from rec and rec is
                        // reloaded from REC(), so all later searches start there.
                        if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                        {
                            SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                            rec = REC();
                        }
                    HOKEN_END_IF();
                    HOKEN_IF(CK_HOKEN_REC_STATUS_WOLOGIC(hoken[rec].OYA_REC(), 2303u) == HokenDefined.HO_YUKOU);
                        HOKEN_IF(logic == 1109u);
                            // For logic 1109 with a HO_YUKOU parent status, rec moves to the 5010
                            // record if it survived the parent check, else to the 5625 record;
                            // with nSANTEI_Rec cleared above, rec becomes nRec.
                            SET_NUM(ref rec, HOKEN_EXIST(nSANTEI_Rec) ? nSANTEI_Rec : nRec);
                        HOKEN_END_IF();
                    HOKEN_ELSE();
                        HOKEN_IF(logic == 5010u || logic == 5625u);
                            // A 5010 or 5625 run otherwise moves rec up to the parent, so the
                            // presence searches below look under the parent.
                            SET_NUM(ref rec, hoken[rec].OYA_REC());
                        HOKEN_END_IF();
                    HOKEN_END_IF();
                HOKEN_END_IF();
                // Inside the range, 5625 is preferred and charged from table 1053; outside it,
                // only 5010 is charged, from table 1020.
                HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2004_START_DATE, HokenDefined.KEISAN_END_DATE));
                    // 介護施設入所療養をチェック
                    HOKEN_IF(HOKEN_EXIST(nRec));
                        // The three code groups are tested in order and the first match wins, so
                        // records holding both 1117 and 1115 get variant 5 with TEN_DIGITAL_ZOUEI,
                        // not variant 4.
                        HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1117u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                                 HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1118u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                                 HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1450u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                                 HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1451u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                                 HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16507u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                            SBL_SANTEI(nRec, rec, 5625u, (int)GETTEN(nRec, 5625, 87, 1053, 5, HokenDefined.TEN_DIGITAL_ZOUEI()), 1);
                            // The chosen variant number is stored with the charged record; the
                            // variant 0 fallback makes no such call.
                            SETDENCD_LOC(nRec, 5);
                        HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1115u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                                      HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1116u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                                      HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16506u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                            SBL_SANTEI(nRec, rec, 5625u, (int)GETTEN(nRec, 5625, 87, 1053, 4, HokenDefined.TEN_DIGITAL_TOKUSHU()), 1);
                            SETDENCD_LOC(nRec, 4);
                        HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14421u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                                      HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14422u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                                      HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14423u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                            SBL_SANTEI(nRec, rec, 5625u, (int)GETTEN(nRec, 5625, 87, 1053, 3, HokenDefined.TEN_DIGITAL_NYUUBOU()), 1);
                            SETDENCD_LOC(nRec, 3);
                        HOKEN_ELSE();
                            SBL_SANTEI(nRec, rec, 5625u, (int)GETTEN(nRec, 5625, 87, 1053, 0, HokenDefined.TEN_DIGITAL_TANJYUN()), 1);
                        HOKEN_END_IF();
                        // After 5625 is charged, the 5010 candidate's state is set to HO_MUKOU; if
                        // nSANTEI_Rec was cleared above, this call receives NOT_EXIST.
                        SBL_JYOUTAI_KETUSTEI(nSANTEI_Rec, 5010u, HokenDefined.HO_MUKOU);
                    HOKEN_ELSE();
                        // Reached inside the range only when nRec is absent, so nSANTEI_Rec is
                        // present here; the variant is 0 with a fixed 15 instead of a TEN_DIGITAL
                        // value.
                        SBL_SANTEI(nSANTEI_Rec, rec, 5010u, (int)GETTEN(nSANTEI_Rec, 5010, 87, 1020, 0, 15), 1);
                    HOKEN_END_IF();
                HOKEN_ELSE();
                    // 介護施設入所療養をチェック
                    HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1117u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                             HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1118u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                             HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1450u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                             HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1451u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                             HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16507u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                        // Outside the range the same groups and variants 5, 4, 3 and 0 apply, but
                        // always to 5010 and table 1020.
                        SBL_SANTEI(nSANTEI_Rec, rec, 5010u, (int)GETTEN(nSANTEI_Rec, 5010, 87, 1020, 5, HokenDefined.TEN_DIGITAL_ZOUEI()), 1);
                        SETDENCD_LOC(nSANTEI_Rec, 5);
                    HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1115u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                                  HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1116u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                                  HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 16506u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                        SBL_SANTEI(nSANTEI_Rec, rec, 5010u, (int)GETTEN(nSANTEI_Rec, 5010, 87, 1020, 4, HokenDefined.TEN_DIGITAL_TOKUSHU()), 1);
                        SETDENCD_LOC(nSANTEI_Rec, 4);
                    HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14421u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                                  HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14422u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)) ||
                                  HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14423u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
                        SBL_SANTEI(nSANTEI_Rec, rec, 5010u, (int)GETTEN(nSANTEI_Rec, 5010, 87, 1020, 3, HokenDefined.TEN_DIGITAL_NYUUBOU()), 1);
                        SETDENCD_LOC(nSANTEI_Rec, 3);
                    HOKEN_ELSE();
                        SBL_SANTEI(nSANTEI_Rec, rec, 5010u, (int)GETTEN(nSANTEI_Rec, 5010, 87, 1020, 0, HokenDefined.TEN_DIGITAL_TANJYUN()), 1);
                    HOKEN_END_IF();
                HOKEN_END_IF();
            HOKEN_END_IF();
            // Runs after all branches, whatever was charged.
            SET_PRITY_LC_INSHOHU(new uint[] { 2527u, 2671u, 5010u, 0u }, 1);
        }// CalcHP_Core メソッドの終わり

    }
} // SBLogic の終わり
