/*
 * Decides which fee items to add automatically, or to offer for confirmation, for the record at
 * `rec`, by running positional searches (SBL_SEARCH_1_BY_LC and its array forms) against `rec` and
 * the shared `hoken` record table. When a method's conditions hold, it either creates the item
 * directly (CHECKANDMAKE_2, MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2) or queues a confirmation query
 * (QUERYMAKE2, QUERYMAKE_SETLOC2). The return-typed methods are guard chains that exit at the
 * first failed condition. Several methods gate their calls with HOKEN_IF / HOKEN_ELSE_IF /
 * HOKEN_ELSE / HOKEN_END_IF statements, which are nested and must stay balanced one HOKEN_END_IF
 * per HOKEN_IF. Global switches in HokenDefined and HokenDefined.GS decide whether each check runs
 * at all.
 */
using SBLBase;
using SailBoatLib;
using System;
using System.Windows.Forms;

using System.Data.OleDb;

namespace SBLogic
{
    /// <summary>
    /// 点数計算集計支援
    /// </summary>
    public partial class SBL998HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        //*************************************************************************
        // 機  能  概  要  :  ［生活習慣病管理料］自動算定判定
        // パ ラ メ ー タ  :  なし
        // 戻   り   値  :   なし
        //*************************************************************************
        /// <summary>
        /// 生活習慣病管理料
        /// </summary>
        private void JidouSanteiSeikatsuShuukan()
        {
            // The guards below run in a fixed order, and the first one that fails ends the method
            // with nothing added. The method continues only in Hoken7 mode, with an 8213 record
            // present, with messages not suppressed, and with no 4113, 1000 or 1600 record found
            // under the 0x50/0xb0 or 0x50/0x0 search masks. The record must also not be inpatient,
            // and none of the five candidate codes may already be entered.
            int icheck;                 // 汎用ﾜｰｸ

            // 対象モードでない場合は対象にしない
            if (!HokenDefined.Hoken7Mode)
            {
                return;
            }

            // 対象レコードがない場合はチェックしない
            if (HOKEN_NOT_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 8213,
                                                         5,
                                                         0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                return;
            }


            // メッセージ抑止の場合は自動算定しない
            if (SBLBaseHP_JALTAZO202406.GS202406.NOMSG_SEIKATSUSHUKAN == 1)
            {
                return;
            }

            // 紹介状がある場合は算定できない
            icheck = this.SBL_SEARCH_1_BY_LC(rec, 4113, 2, 0, 0x50, 0, 0xb0, 0, 0, 0, 0, 0);
            if (HOKEN_EXIST(icheck))
            {
                return;
            }

            // 入院日はチェックしない
            if (IS_NYUIN(rec))
            {
                return;
            }

            // 往診がある場合は算定できない
            icheck = base.SBL_SEARCH_1_BY_LC(rec, 1000, 2, 0, 0x50, 0, 0x0, 0, 0, 0, 0, 0);
            if (HOKEN_EXIST(icheck))
            {
                return;
            }



            // 在宅療養指導料がある場合は算定できない
            icheck = base.SBL_SEARCH_1_BY_LC(rec, 1600, 2, 0, 0x50, 0, 0x0, 0, 0, 0, 0, 0);
            if (HOKEN_EXIST(icheck))
            {
                return;
            }


            // 生活習慣病管理料用法集
            int[] halgo_code = { 1081, 1055, 20261, 20359, 20360 };

            // 生活習慣病管理料を算定した場合
            if (HOKEN_EXIST(this.SBL_SEARCH_1_BY_CODE_ARRAY(rec, 
                                                            new int[]{4, 4, 4, 4, 4, 0}, 
                                                            halgo_code, 
                                                            new int[]{0, 0, 0, 0, 0, 0}, 
                                                            5, 
                                                            0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                return;// 表示しない
            }

            // 選択する
            int ret;
            // Each entry in etn_choice is the category for the code at the same index in
            // halgo_code, so a single index returned by the list box picks both.
            int[] etn_choice = { 4, 4, 4, 4, 4 };
            int[] choice_flag = new int[5];

            // The returned value is used as an index into the two arrays, and -1 is treated as no
            // selection, which is what the prompt's cancel option describes.
            ret = this.CheckUserListBox(etn_choice,
                                        halgo_code,
                                        choice_flag,
                                        "生活習慣病管理料",
                                        "生活習慣病管理料を算定しますか？算定する場合は下記の中から選んで「OK」を押してください。いずれも算定しない場合は「キャンセル」を押してください。",
                                        0);
            if (ret != -1)
            {
                // For example, ret = 2 creates code 20261 under category 4 with its point value
                // from GETTEN_CODE(4, 20261, 0, 0), counted once per visit (R_1RAIIN).
                this.CHECKANDMAKE_2(HokenDefined.R_1RAIIN, etn_choice[ret], halgo_code[ret], "", (long)GETTEN_CODE(etn_choice[ret], halgo_code[ret], 0, 0));
            }
        }


        //*************************************************************************
        // 機  能  概  要  :  ［労災電子化加算］自動判定
        // パ ラ メ ー タ  :  なし
        // 戻   り   値  :   なし
        //*************************************************************************
        /// <summary>
        /// 労災電子化加算
        /// </summary>
        private void JidouSanteiRousaiDenshikaKasan()
        {
            // irec stays NOT_EXIST unless the loop finds a record that shares the current record's
            // visit number (comeh_no) and is a workers' accident (労災) record.
            CHokenPtr Hoken = new CHokenPtr();
            int irec = HokenDefined.NOT_EXIST;

            // 該当する件レコードを探す
            uint comeNo = Hoken[rec].comeh_no;
            
            // 該当する件の労災レコードを探す
            for (int ii = 0; ii < ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RANGE(PHALGO_STRUCT()); ii++)
            {
                // 同じ件番号かつ労災に限定
                if (Hoken[ii].comeh_no == comeNo && HOKEN_HOUBETSU_isRousai(ii))
                {
                    // Only the first matching record is used, and the loop exits on it. The upper
                    // bound is re-read from MI_SBL_GET_RANGE on every pass.
                    irec = ii;
                    break;
                }
            }

            // 労災があれば
            if (HOKEN_EXIST(irec) && PopupRousaiDenshikaKasan(irec))
            {
                // 労災電子化加算にチェック
                HOKEN_IF(CHECK_USER(((IMCINF07)HokenDefined.HC07).GetKUName(3, 1002)));
                ((IMCINF04)HokenDefined.HC04).MI_CHECKANDMAKE_HOKEN_CHIGAI_MUSHI_2(
                    PHALGO_STRUCT(), rec, logic, 
                    RET_HO_FLAG(), 
                    HokenDefined.R_CAL_1M | HokenDefined.R_MUKOU_MUSHI_REC, 3, 
                    1002, 
                    ((IMCINF07)HokenDefined.HC07).GetKUName(3, 1002), 
                    (int)GETTEN_CODE(3, 1002, 0, 3));
                // The item is created only after the popup accepts irec. It is still created
                // against `rec` rather than irec, with monthly counting (R_CAL_1M), while ignoring
                // invalid records.
                HOKEN_END_IF();
            }
        }


        //*************************************************************************
        // 機  能  概  要  :  ［特定疾患療養指導管理料］ 算定判定
        // パ ラ メ ー タ  :  なし
        // 戻   り   値  :   算定可能ならtrue
        //*************************************************************************
        private bool CanTokuteiShikkanSantei()
        {
            // larray receives the record positions that SBL_SEARCH_BY_LC finds; lcount is how many
            // of those positions are valid.
            System.Array larray = new int[5];
            int ii;
            int lcount;
            int irec;

            // 措置入院
            if (HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 2002,
                                                         2,
                                                         0, 0x50, 0, 0x60, 0, 0, 0, 0, 0)))
            {
                return false;
            }


            // 該当レコードごとに関連レコードがなければ算定しない
            lcount = this.SBL_SEARCH_BY_LC(rec, 2658,
                                                2,
                                                0, 0x50, 0, 0x60, 0, 0, 0, 0, 0,
                                                ref larray);
            // If no 2658 record exists, the loop is skipped and the method returns true, unless
            // the 2002 check above has already returned false.
            if (lcount > 0)
            {
                for (ii = 0; ii < lcount; ii++)
                {
                    irec = (int)larray.GetValue(ii);
                    // This search starts from each found record irec, not from rec, so every 2658
                    // record needs its own 1600 record. For example, with two 2658 records where
                    // only the first has one, the second pass returns false.
                    if (HOKEN_NOT_EXIST(this.SBL_SEARCH_1_BY_LC(irec, 1600, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
                    {
                        return false;
                    }
                }
            }

            // Reached only when no 2002 record exists and every 2658 record has a related 1600
            // record.
            return true;
        }


        //************************************************************************************
        // 機  能  概  要  :  小児かかりつけ診療料の自動算定処理を行う
        // パ ラ メ ー タ  :  rec : レコード位置
        // 戻   り   値  :  算定位置（算定しない場合は -1）
        //************************************************************************************
        private int JidouSanteiShouniKakaritsuke(int rec)
        {
            //  起動パラメータで自動算定オフの場合は終了
            if (!HO_FLAG()) { return (-1); }

            // 計算日が対象期間の場合は加算を算定しない
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H2804_START_DATE))
            {
                // The returns before the existing-item search all give -1: when the HO_FLAG switch
                // is off, when the calculation date falls in the range CHECK_KEISAN_HANNI tests
                // against H2804_START_DATE, when CheckPatientAge fails, and when the auto-input
                // option is 0.
                return -1;
            }

            // 算定可能年齢であるか判定
            if (!CheckPatientAge()) { return (-1); }

            // 起動オプションで自動算定オフの場合は終了
            if (HokenDefined.GS.SBL_SHOUNIKAKARI_AUTOINPUT == 0) { return (-1); }

            int loc;
            // query_type is what the method returns. It stays -1 unless QUERYMAKE_SETLOC2 sets it,
            // which happens only when the record is outpatient, a 6414 record exists and a code is
            // chosen below.
            int query_type = -1;

            // 既に算定していたら何もしない
            loc = this.SBL_SEARCH_1_BY_LC(rec, 14792, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            if (HOKEN_EXIST(loc))
            {
                // When 14792 is already entered, its position is returned in place of a new query,
                // so callers get a location either way.
                return loc;
            }

            CHokenPtr Hoken = new CHokenPtr();

            //外来なら
            if (Hoken[rec].IS_GAIRAI())
            {
                //  対象レコードがある場合
                if (HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 6414, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
                {
                    ///////////////////////////////////////////////////////////////////////////////////////
                    //初診か再診かを判断する
                    ///////////////////////////////////////////////////////////////////////////////////////
                    int locShoshin, locSaisin;
                    bool ShoshinFlag;
                    locShoshin = this.SBL_SEARCH_1_BY_LC(rec, 1510, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    locSaisin = this.SBL_SEARCH_1_BY_LC(rec, 1058, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
                    // The flag defaults to false, and only a 1510 record turns it true. If both
                    // 1510 and 1058 exist, the first branch wins and the flag stays true.
                    ShoshinFlag = HokenDefined.FALSE;
                    HOKEN_IF(HOKEN_EXIST(locShoshin));
                        SET_NUM(ref ShoshinFlag, HokenDefined.TRUE);
                    HOKEN_ELSE_IF(HOKEN_EXIST(locSaisin));
                        SET_NUM(ref ShoshinFlag, HokenDefined.FALSE);
                    HOKEN_END_IF();

                    //算定する用法を決める
                    int algo_shouni = 0;
                    // The code table is: 1000 with first visit gives 20190, or 20259 when the
                    // option is 2; 1000 with return visit gives 20188 or 20257. The branch for
                    // 1001 without 2756 gives 20191 or 20260 for a first visit and 20189 or 20258
                    // for a return visit. For example, option 1 with 1001, no 2756 and only 1058
                    // present gives 20189.
                    HOKEN_IF(HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 1000, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
                        HOKEN_IF(ShoshinFlag == HokenDefined.TRUE);
                            // 初診
                            SET_NUM(ref algo_shouni, HokenDefined.GS.SBL_SHOUNIKAKARI_AUTOINPUT == 2 ? 20259 : 20190);
                        HOKEN_ELSE();
                            // 再診
                            SET_NUM(ref algo_shouni, HokenDefined.GS.SBL_SHOUNIKAKARI_AUTOINPUT == 2 ? 20257 : 20188);
                        HOKEN_END_IF();
                    HOKEN_ELSE_IF(HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 1001, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && HOKEN_NOT_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 2756, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0 )));
                        HOKEN_IF(ShoshinFlag == HokenDefined.TRUE);
                            // 初診
                            SET_NUM(ref algo_shouni, HokenDefined.GS.SBL_SHOUNIKAKARI_AUTOINPUT == 2 ? 20260 : 20191);
                        HOKEN_ELSE();
                            // 再診
                            SET_NUM(ref algo_shouni, HokenDefined.GS.SBL_SHOUNIKAKARI_AUTOINPUT == 2 ? 20258 : 20189);
                        HOKEN_END_IF();
                    HOKEN_END_IF();

                    // algo_shouni stays 0 when neither the 1000 nor the 1001 condition holds, and
                    // then no query is made.
                    HOKEN_IF(algo_shouni > 0);
                        string halgo_msg = ((IMCINF07)HokenDefined.HC07).GetKUName((short)HokenDefined.SHIDOU_SONOTA, algo_shouni);

                        QUERYMAKE_SETLOC2(
                            HokenDefined.R_1RAIIN,
                            HokenDefined.SHIDOU_SONOTA,
                            algo_shouni,
                            (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:01 " : "") + halgo_msg,
                            (long)GETTEN_CODE(HokenDefined.SHIDOU_SONOTA, algo_shouni, 0, 0),
                            out query_type
                        );
                    HOKEN_END_IF();
                }
            }
            // Returns -1 here unless QUERYMAKE_SETLOC2 set query_type above.
            return query_type;
        }


        //************************************************************************************
        // 機  能  概  要  :  算定可能年齢であるか判定する
        // パ ラ メ ー タ  :  なし
        // 戻   り   値  :  算定可能年齢ならtrue
        //************************************************************************************
        public bool CheckPatientAge() {
        
            // The default limit is strict, so age 6 already fails. A 19072 record raises the limit
            // to 7 and also admits age 7 when hoken[rec].month is below 4.
            int AgeLimitPoint = 6;  // 算定可能年齢

            // 対象レコードがある場合は算定可能年齢を延長する
            if (HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 19072, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)))
            {
                AgeLimitPoint = 7;
                // Worked case with a 19072 record: age 6 passes, age 7 with month 3 passes, and
                // age 7 with month 4 fails at the final return false.
                if (NENREI(rec) < AgeLimitPoint)
                {
                    return true;
                }
                else if (NENREI(rec) == AgeLimitPoint && hoken[rec].month < 4)
                {
                    return true;
                }

                return false;
            }

            // Without a 19072 record, only ages 0 to 5 pass.
            if (NENREI(rec) < AgeLimitPoint)
            {
                return true;
            }

            return false;
        }


        //*************************************************************************
        // 機  能  概  要  :  外来診療料の選択可能か判定する
        // パ ラ メ ー タ  :  なし
        // 戻   り   値  : なし  
        //*************************************************************************
        public void CheckNanbyouTenkanJibika()
        {
            // Each of the three queries at the end is decided on its own, so one call can queue
            // zero to three of them.
            if (!HO_FLAG())
            {
                return;
            }
            int loc_comment, shoshin_loc, houmon_loc;

            // shubyomei is passed to every COUNT_SICK_KIND call as a filter. It is SICK_SHUBYOUMEI
            // when a 6292 record exists and 0 otherwise.
            int shubyomei = 0;

            //主病名編集
            HOKEN_IF(HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 6292, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            SET_NUM(ref shubyomei, HokenDefined.SICK_SHUBYOUMEI);
            HOKEN_END_IF();

            // A 2330 record blocks the disease count below. The 1635 and 2332 records, found under
            // mask 0x50, matter only when NOMSG_NANBYOUGAIRAI is 2.
            loc_comment = this.SBL_SEARCH_1_BY_LC(rec, 2330, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            shoshin_loc = this.SBL_SEARCH_1_BY_LC(rec, 1635, 2, 0, 0x50, 0, 0, 0, 0, 0, 0, 0);
            houmon_loc = this.SBL_SEARCH_1_BY_LC(rec, 2332, 2, 0, 0x50, 0, 0, 0, 0, 0, 0, 0);


            int iloc;
            // With option 0 the disease check always runs, and with option 2 it runs only when
            // neither 1635 nor 2332 is found. With any other value sick_exist stays false, so the
            // 4/1047 query is never made.
            bool sick_exist = false;
            // 抑制オプションに応じて疾病判定をする
            if (HokenDefined.GS.NOMSG_NANBYOUGAIRAI == 0 || (HokenDefined.GS.NOMSG_NANBYOUGAIRAI == 2 && HOKEN_NOT_EXIST(shoshin_loc) && HOKEN_NOT_EXIST(houmon_loc)))
            {
                // 対象疾病が登録されているかチェック
                if (HOKEN_NOT_EXIST(loc_comment))
                {
                    // Counts kinds 0 to 3 under both 8007 and 8011 for the record's visit number.
                    // The || chain stops at the first count above zero.
                    sick_exist = COUNT_SICK_KIND(0, 8007, shubyomei, (int)hoken[rec].comeh_no) > 0
                            || COUNT_SICK_KIND(1, 8007, shubyomei, (int)hoken[rec].comeh_no) > 0
                            || COUNT_SICK_KIND(2, 8007, shubyomei, (int)hoken[rec].comeh_no) > 0
                            || COUNT_SICK_KIND(3, 8007, shubyomei, (int)hoken[rec].comeh_no) > 0
                            || COUNT_SICK_KIND(0, 8011, shubyomei, (int)hoken[rec].comeh_no) > 0
                            || COUNT_SICK_KIND(1, 8011, shubyomei, (int)hoken[rec].comeh_no) > 0
                            || COUNT_SICK_KIND(2, 8011, shubyomei, (int)hoken[rec].comeh_no) > 0
                            || COUNT_SICK_KIND(3, 8011, shubyomei, (int)hoken[rec].comeh_no) > 0;
                }
            }

            // Queues 4/1047 once per visit with the halgo15_tmpstr47 message when a matching
            // disease was found.
            HOKEN_IF(sick_exist);
            QUERYMAKE2(HokenDefined.R_1RAIIN, 4, 1047, HokenDefined.halgo15_tmpstr47, (double)GETTEN_CODE(4, 1047, 0, 0));
            HOKEN_END_IF();

            // The 4/1046 query depends only on an 8006 record, not on the disease check or the
            // suppression option.
            iloc = this.SBL_SEARCH_1_BY_LC(rec, 8006, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(iloc));
            QUERYMAKE2(HokenDefined.R_1RAIIN, 4, 1046, HokenDefined.halgo15_tmpstr56, (double)GETTEN_CODE(4, 1046, 0, 0));
            HOKEN_END_IF();

            // 15歳未満の場合
            HOKEN_IF((hoken[rec].NENREI() < 15 && HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 8201, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))));
            // Reached when the patient is under 15 and an 8201 record exists, for example age 14
            // with 8201 queues 4/1091, while age 15 does not.
            QUERYMAKE2(HokenDefined.R_1RAIIN, 4, 1091, HokenDefined.halgo15_tmpstr57, (double)GETTEN_CODE(4, 1091, 0, 0));
            HOKEN_END_IF();
        }


        //*************************************************************************
        // 機  能  概  要  :  小児科加算に紐づく外来診療料の起動判定
        // パ ラ メ ー タ  :  なし
        // 戻   り   値  : なし  
        //*************************************************************************
        public void CheckShouniGairai(int locKakaritsuke, ref int ShounikaGairai_loc)
        {
            // On the age test below, Flg becomes true when the patient is under 6. It also becomes
            // true when a 4128 record found under mask 0x50/0x60 belongs to a patient under 6.
            Boolean Flg = HokenDefined.FALSE;

            // 判定条件1.年齢判定
            HOKEN_IF(hoken[rec].NENREI() < 6);
            SET_NUM(ref Flg, HokenDefined.TRUE);
            HOKEN_ELSE();
                int loc;
                // 関連レコードの年齢判定
                loc = this.SBL_SEARCH_1_BY_LC(rec, 4128, 2, 0, 0x50, 0, 0x60, 0, 0, 0, 0, 0);
                // The ternary indexes hoken[loc] only when loc exists, so a missing record yields
                // false instead of an invalid index.
                HOKEN_IF((HOKEN_EXIST(loc) ? (hoken[loc].NENREI() < 6) : HokenDefined.FALSE));
                SET_NUM(ref Flg, HokenDefined.TRUE);
                HOKEN_END_IF();
            HOKEN_END_IF();

            // 外来診療料
            loc = this.SBL_SEARCH_1_BY_LC(rec, 4128, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            // The query branch needs an outpatient record, a 6078 record, the age flag set, and no
            // existing kakaritsuke position passed in (locKakaritsuke). The 4128 search just above
            // uses different masks from the one in the age test, so loc may change here.
            HOKEN_IF(hoken[rec].IS_GAIRAI() && HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 6078, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && (Flg == HokenDefined.TRUE) && HOKEN_NOT_EXIST(locKakaritsuke));
            // An existing 4128 record is returned through ShounikaGairai_loc, and no new query is
            // made.
            HOKEN_IF(HOKEN_EXIST(loc));
            SET_NUM(ref ShounikaGairai_loc, loc);
            HOKEN_ELSE();
            // From here on, loc and Flg are reused for the 1510 and 1058 searches.
            loc = this.SBL_SEARCH_1_BY_LC(rec, 1510, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            int loc2 = this.SBL_SEARCH_1_BY_LC(rec, 1058, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);
            Flg = HokenDefined.FALSE;
            // This block stays open until its HOKEN_END_IF just before the final two, so the
            // 1000/1001 code choice runs only when a 1510 record exists.
            HOKEN_IF(HOKEN_EXIST(loc));
            SET_NUM(ref Flg, HokenDefined.TRUE);
            HOKEN_IF(HOKEN_EXIST(loc2));
            // A 1058 record beside the 1510 one takes precedence and the flag ends up false.
            SET_NUM(ref Flg, HokenDefined.FALSE);
            HOKEN_END_IF();

            // The flag now means in-house prescription instead of age: 1000 picks the first-visit
            // codes and 1001 the return-visit ones, and true picks <院内処方>, false <院外処方>.
            HOKEN_IF(HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 1000, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            HOKEN_IF(Flg == HokenDefined.TRUE);
            QUERYMAKE_SETLOC2(
                   HokenDefined.R_1RAIIN,
                   HokenDefined.SHIDOU_SONOTA,
                   1068,
                   (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:01 " : "") + "小児科外来診療料<院内処方>初診時",
                   (long)GETTEN_CODE(HokenDefined.SHIDOU_SONOTA, 1068, 0, 0),
                   out ShounikaGairai_loc
                );
            HOKEN_ELSE();
            QUERYMAKE_SETLOC2(
                   HokenDefined.R_1RAIIN,
                   HokenDefined.SHIDOU_SONOTA,
                   1057,
                   (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:02 " : "") + "小児科外来診療料<院外処方>初診時",
                   (long)GETTEN_CODE(HokenDefined.SHIDOU_SONOTA, 1057, 0, 0),
                   out ShounikaGairai_loc
                );
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 1001, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)) && HOKEN_NOT_EXIST(this.SBL_SEARCH_1_BY_LC(rec, 2756, 5, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
            HOKEN_IF(Flg == HokenDefined.TRUE);
            QUERYMAKE_SETLOC2(
                   HokenDefined.R_1RAIIN,
                   HokenDefined.SHIDOU_SONOTA,
                   1062,
                   (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:03 " : "") + "小児科外来診療料<院内処方>再診時",
                   (long)GETTEN_CODE(HokenDefined.SHIDOU_SONOTA, 1062, 0, 0),
                   out ShounikaGairai_loc
              );
            HOKEN_ELSE();
            QUERYMAKE_SETLOC2(
                   HokenDefined.R_1RAIIN,
                   HokenDefined.SHIDOU_SONOTA,
                   1061,
                   (HokenDefined.GS.SBL_NUM_MESSAGEBOX ? "SBLogic:998:04 " : "") + "小児科外来診療料<院外処方>再診時",
                   (long)GETTEN_CODE(HokenDefined.SHIDOU_SONOTA, 1061, 0, 0),
                   out ShounikaGairai_loc
                );
            HOKEN_END_IF();

            // The last three HOKEN_END_IF calls close, in order, the 1510 block, the existing-4128
            // check and the outer eligibility condition.
            HOKEN_END_IF();

            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

        }

    }
}
