/*
 * Aligns care-insurance points with the points found in kaigosc.dbf for each record's
 * six-character service code. It then reports the mismatches that remain and gives a provisional
 * service code to kaigo records that carry points but no code. CalcHP_Core runs three passes in a
 * fixed order: a correction pass over child records, a report pass over the records from rec
 * onward that share its comeh_no, and a code-assignment pass that calls SetNewServiceCode and
 * MakeTmpDencd. Only the correction pass ignores the Hoken7Mode and SBL_ErrOutKaigoSc gate. When
 * record rec is self-pay (id_hogai 1), all three passes are skipped.
 */
using System.Collections.Generic;
using SailBoatLib;
using SBLBase;


namespace SBLogic
{
    public class SBL998ErrCheck_JALTAZO202104 : SBLBase.SBLBaseHP_JALTAZO202104, ISBLogicHP
    {
        /// <summary>
        /// Logic range that GetLogicsHP passes to ParseMyLogic.
        /// </summary>
        private string[] MyLogic = { "0-998" };
        private string[] MyReadPast = {};
        /// <summary>
        /// SBPhase reports this value, declaring the logic for the error-check phase.
        /// </summary>
        private short MySBPhase = SBLBase.HokenDefined.SBPHASE_ERRCHECK;
        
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
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }
        public override short SBPhase()
        {
            return MySBPhase;
        }
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        protected override void CalcHP_Core()
        {
            // keepHoubetu and keepNo are read before the correction pass. That pass changes only
            // id_sum, so they stay valid for the later passes.
            CHokenPtr hoken = new CHokenPtr();


            //現在の法別
            byte keepHoubetu = hoken[rec].id_4;
            //現在の請求もれ番号
            uint keepNo = hoken[rec].comeh_no;

            //自費の時は点数合わせをしない
            if (hoken[rec].id_hogai != 1)
            {
                // The correction pass walks every record from 0, not just those with keepNo, so it
                // can rewrite points under other comeh_no values as well.
                for (int j = 0; j < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); j++)
                {
                    //自費は除外
                    if (hoken[j].id_hogai == 1) { continue; }
                    //介護請求モードかつサービスコードの長さが6
                    if (HOKEN_HOUBETSU_IsKaigo(j) != 0 && getStrDencd((int)hoken[j].ku_dencd).Length == 6)
                    {
                        // Records flagged HO_MUKOU keep their points here and are also skipped by
                        // the report pass.
                        if ((CK_HOKEN_REC_STATUS(j) & HokenDefined.HO_MUKOU) != 0) continue;	// 無効レコードは対象外

                        //振興枝番は親の情報にしたがう
                        if (SHOCHI_ID3(j) != 119 || OYA_REC(j) == j) continue;

                        // Only records with SHOCHI_ID3 119 whose OYA_REC is another record reach
                        // this point. A record that is its own parent keeps its points and is left
                        // to the report pass.
                        int tanisu = GetTanisuuFromServiceCode(j);

                        // Points change only when both values are positive and differ: id_sum 500
                        // with a lookup of 520 becomes 520. With id_sum 0, or a lookup of 0 or -1,
                        // the record is left unchanged.
                        if (tanisu > 0 && hoken[j].id_sum > 0 && hoken[j].id_sum != tanisu)
                        {
                            //点数が違っていたら修正する
                            hoken[j].id_sum = tanisu;
                        }
                    }
                }
            }

            //エラーチェックを7月限から適用するか
            if (!HokenDefined.Hoken7Mode || SBLBase.SBLBaseHP_JALTAZO201804.GS201804.SBL_ErrOutKaigoSc == 1)
            {
                // Since corrected child records now match, a mismatch reported below comes from a
                // parent record or from a child the correction pass left alone, such as one with
                // id_sum 0.
                bool backPrint = false;
                List<string> errMsgList = new List<string>();
                List<string> errMsgList2 = new List<string>();
                string oyaErrMsg = null;

                //自費は除外
                if (hoken[rec].id_hogai == 1) { return; }

                // The scan starts at rec, so earlier records are not reported in this pass;
                // self-pay records are skipped without ending it.
                for (int j = rec; j < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); j++)
                {
                    //自費は除外
                    if (hoken[j].id_hogai == 1) { continue; }
                    if (hoken[j].comeh_no == keepNo)
                    {
                        bool oya_flag = false;

                        //法別が変わっていたら
                        if (hoken[j].id_4 != keepHoubetu)
                        {
                            // A change of id_4 closes the previous group: its first-record message
                            // is flushed before the rest of its messages, then the group state is
                            // cleared.
                            if (!backPrint && oyaErrMsg != null)
                            {
                                errMsgList.Add(oyaErrMsg);
                            }
                            if (errMsgList2.Count > 0)
                            {
                                errMsgList.AddRange(errMsgList2);
                            }
                            errMsgList2.Clear();
                            oyaErrMsg = null;
                            // Only a record that opens a new id_4 group is flagged. The group that
                            // begins at rec never is, so its messages all land in errMsgList2.
                            oya_flag = true;

                            //記録しておく
                            keepHoubetu = hoken[j].id_4;
                        }

                        //介護請求モードかつサービスコードの長さが6
                        if (HOKEN_HOUBETSU_IsKaigo(j) != 0 && getStrDencd((int)hoken[j].ku_dencd).Length == 6)
                        {
                            //代表点数に立てていないレコードは対象外
                            if ((CK_HOKEN_REC_STATUS(j) & HokenDefined.HO_MUKOU) != 0) continue;

                            //振興枝番は親の情報にしたがう
                            if (SHOCHI_ID3(j) != 119) continue;

                            // A result of 0 or -1 means the code has no entry; any other value is
                            // compared with id_sum.
                            int tanisu = GetTanisuuFromServiceCode(j);

                            //サービスコードがkaigosc.dbfにない場合
                            if (tanisu == 0 || tanisu == -1)
                            {
                                // 点数が0
                                if (hoken[j].id_sum == 0)
                                {
                                    // backPrint is never reset. Example: a flagged parent
                                    // mismatches and its message waits in oyaErrMsg; then a child
                                    // with zero points and no entry sets this, and that message
                                    // and every later first-record message are dropped.
                                    backPrint = true;
                                }
                            }
                            //kaigosc.dbfの点数と違う場合
                            else if (tanisu != hoken[j].id_sum)
                            {
                                int yy, mm, dd;
                                // Every message in this call uses the date found from keepNo. The
                                // year is printed as yy + 1900, so yy = 121 prints 2021.
                                re_cvisit(keepNo, out yy, out mm, out dd);

                                string tmpPrint = string.Format("次のレコードの点数がkaigosc.dbfの点数と一致していません。\r\n{0}/{1}/{2} サービスコード:{3} 項目名:{4} 算定点数:{5} kaigosc.dbfの点数:{6}",
                                    yy + 1900, mm, dd, getStrDencd((int)hoken[j].ku_dencd), HokenDefined.HC07.GetKU_NAME(PHALGO_STRUCT(), j), hoken[j].id_sum, tanisu);

                                if (oya_flag)
                                {
                                    oyaErrMsg = tmpPrint;
                                }
                                else
                                {
                                    errMsgList2.Add(tmpPrint);
                                }
                            }
                        }
                    }
                }
                // Final flush for the last group, with the same rule as a mid-scan change.
                if (!backPrint && oyaErrMsg != null)
                {
                    errMsgList.Add(oyaErrMsg);
                }
                if (errMsgList2.Count > 0)
                {
                    errMsgList.AddRange(errMsgList2);
                }
                #region エラー出力を行う
                if (errMsgList.Count > 0)
                {
                    foreach (string errMsg in errMsgList)
                    {
                        // Messages are printed in list order: as plain warnings in Hoken7Mode, or
                        // as errors prefixed GETU7:501 otherwise.
                        if (HokenDefined.Hoken7Mode)
                        {
                            OUT_WARNINGMSG(errMsg);
                        }
                        else
                        {
                            OUT_ERRMSG("GETU7:501 " + errMsg);
                        }
                    }
                }
                #endregion

                //点数があるのにサービスコードがない
                for (int j = 0; j < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); j++)
                {
                    // This pass covers every record from 0 that has keepNo, is kaigo and has
                    // SHOCHI_ID3 119, including self-pay and HO_MUKOU records. A code assigned
                    // here is not point-checked in this call.
                    if (hoken[j].comeh_no == keepNo && HOKEN_HOUBETSU_IsKaigo(j) != 0 && SHOCHI_ID3(j) == 119)
                    {
                        if (hoken[j].id_sum > 0 && hoken[j].ku_dencd == 0)
                        {
                            // The provisional code is written into the record through
                            // SET_HOKEN_KU_DENCD and named in the 502 message. The doubled braces
                            // in the text come out as literal braces.
                            string tmp990000 = SetNewServiceCode(j);
                            SET_HOKEN_KU_DENCD(j, getIntDencd(tmp990000));

                            string tmp_errMsg = $"{HokenDefined.HC07.GetKU_NAME(PHALGO_STRUCT(), j)}にサービスコードが設定されていません。暫定的なサービスコードとして{tmp990000}を設定しました。{{2}}{{???-??????}}コメントを使用して、サービスコードを強制算定してください。";

                            if (HokenDefined.Hoken7Mode)
                            {
                                OUT_WARNINGMSG(tmp_errMsg);
                            }
                            else
                            {
                                OUT_ERRMSG("GETU7:502 " + tmp_errMsg);
                            }
                        }
                        //記載されているサービスコードがkaigosc.dbfにない場合、警告エラーを出力する
                        else if (hoken[j].id_sum > 0 && hoken[j].ku_dencd != 0 && getStrDencd((int)hoken[j].ku_dencd).Length == 6)
                        {
                            int tanisuu = GetTanisuuFromServiceCode(j);
                            // Only -1 raises this message; a lookup of 0 passes silently here.
                            if (tanisuu == -1)
                            {
                                string error_msg = $"{HokenDefined.HC07.GetKU_NAME(PHALGO_STRUCT(), j)}のサービスコード{getStrDencd((int)hoken[j].ku_dencd)}がkaigosc.dbfに見つかりません。正しいサービスコードでない可能性があります。";
                                if (HokenDefined.Hoken7Mode)
                                {
                                    OUT_WARNINGMSG(error_msg);
                                }
                                else
                                {
                                    OUT_ERRMSG("GETU7:501 " + error_msg);
                                }
                            }
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// サービスコードから作った990000という値を返す
        /// </summary>
        private string MakeTmpDencd(int loc)
        {
            // Keeps the first two characters of the record's code and zeroes the rest, for example
            // 151234 becomes 150000. A code string shorter than two characters gives 990000.
            string dencd = getStrDencd((int)hoken[loc].ku_dencd);
            if (dencd.Length >= 2)
            {
                string tmp = dencd.Substring(0, 2) + "0000";
                return tmp;
            }
            else
            {
                return "990000";
            }
        }
        /// <summary>
        /// サービスコードのセット処理
        /// </summary>
        private string SetNewServiceCode(int loc)
        {
            // Tries the parent's code first when OYA_REC names another record whose code is
            // nonzero. Next it tries the nearest earlier and then the nearest later record with
            // the same comeh_no that is kaigo and has points and a code, and otherwise returns
            // 990000.
            int oyaRec = OYA_REC(loc);

            if (oyaRec != loc)
            {
                if (hoken[oyaRec].ku_dencd != 0u)
                {
                    return MakeTmpDencd(oyaRec);
                }
            }

            byte houbetu = hoken[loc].id_4;
            uint kensaki = hoken[loc].comeh_no;
            // The backward scan skips records with another comeh_no instead of stopping at them,
            // so it can reach index 0.
            for (int i = loc - 1; i >= 0; i--)
            {
                //請求もれ番号が違う場合は対象外（前方向チェック）
                if (hoken[i].comeh_no != kensaki) { continue; }

                //条件を満たしていればコードを提案する
                if (HOKEN_HOUBETSU_IsKaigo(i) != 0 && hoken[i].id_sum > 0 && hoken[i].ku_dencd != 0)
                {
                    return MakeTmpDencd(i);
                }
            }
            for (int i = loc + 1; i < HokenDefined.SBLF.MI_SBL_GET_RANGE(PHALGO_STRUCT()); i++)
            {
                //請求もれ番号が違う場合は対象外（後方向チェック）
                if (hoken[i].comeh_no != kensaki) { continue; }

                //条件を満たしていればコードを提案する
                if (HOKEN_HOUBETSU_IsKaigo(i) != 0 && hoken[i].id_sum > 0 && hoken[i].ku_dencd != 0)
                {
                    return MakeTmpDencd(i);
                }
            }
            return "990000";
        }
    }
}
