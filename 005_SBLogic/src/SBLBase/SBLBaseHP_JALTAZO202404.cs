/*
 * Computes care-insurance items for the period that starts at STARTDATE_202404, extending the
 * earlier class. KaigoShokuintouShoguuKaizenKasan202406 finds the first existing master in a list
 * of item codes and uses its position to pick a rate and a service code. It writes units, rate,
 * code, division and name into the LT_JYOY_10 record, posts the computed amount and schedules a
 * deferred call. If no listed master exists, any LT_JYOY_10 record is marked invalid instead.
 * SetTanisuuFromServiceCode asks HC07 for units by service code and otherwise keeps the given
 * points.
 */
using SailBoatLib;

namespace SBLBase
{
    public abstract class SBLBaseHP_JALTAZO202404 : SBLBaseHP_JALTAZO202304
    {
        protected const long STARTDATE_202404 = 20240401;
        protected const long STARTDATE_202406 = 20240601;

        private const int LT_JYOY_10 = 16395;
        private const int TUUBAN_2633 = 2633;
        private const int DEFER_CALL_EVENT_ID = 14763;
        private const int FI_KASAN_KUBUN = 47;
        private const int FI_TANKA_MODE = 28;
        private const int FI_TANKA_NAME = 25;
        private const int FI_NAME = 16;

        /// <summary>
        /// Returns 20240401 in place of the base class start date.
        /// </summary>
        public override long STARTDATE()
        {
            return STARTDATE_202404;
        }
        // ２０２４年６月改正対応
        public void KaigoShokuintouShoguuKaizenKasan202406(int rec, int shotei_tanni, uint[] rate, string[] serviceCode)
        {
            // Nothing is written or invalidated unless HO_FLAG holds.
            if (!HO_FLAG()) return;

            // A code's position in this list is the index j into rate and serviceCode, and j + 1
            // is stored as the addition division, so both arrays need an entry at every index the
            // search can return.
            uint[] hoken_lt = {   
                6525,	6526,   6527,	6528,	    // 介護_処遇改善(単価)
                6529,	6530,   6531,	6532,	    // 介護_特定処遇改善(単価)
                6533,	6534,   6535, 	6536,	    // 介護_ベースアップ等(単価)
                6537,	6538,   6539,   6540,       // 介護_処遇改善(単価)_経過措置
                6541,	6542        	            // 介護_特定処遇改善(単価)_経過措置
            };

            // From 20250401 up to KEISAN_END_DATE only the first four codes are searched, so j is
            // then between 0 and 3.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20250401, HokenDefined.KEISAN_END_DATE))
            {
                // 2025年4月以降は先頭の4区分のみを申請対象とする
                hoken_lt = new uint[] { 
                    6525,	6526,   6527,	6528,	    // 介護_処遇改善(単価)
                };
            }

            // 該当する保険のマスタが有るか確認する
            int j = -1;
            // The first code found wins. For example, if only 6530 exists, j is 5, so rate[5] and
            // serviceCode[5] are used and the division stored is 6.
            for (int i = 0; i < hoken_lt.GetLength(0); i++)
            {
                if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, hoken_lt[i], 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)))
                {
                    j = i;
                    break;
                }
            }

            //確認する
            if (j != -1)
            {
                // サービス使用単位 の 2633保険 を検索する
                int hokenId = SBL_SEARCH_1_BY_LC(rec, (uint)LT_JYOY_10, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);
                if (HOKEN_NOT_EXIST(hokenId))
                {
                    if (HokenDefined.Hoken7Mode)
                    {
                        // The new record's id starts as rec + 1, and both values are passed by ref
                        // to InsertKo2.
                        hokenId = rec + 1;
                        ((IMCINF07)HokenDefined.HC07).InsertKo2(PHALGO_STRUCT(), ref rec, ref hokenId, (uint)LT_JYOY_10, 119, TUUBAN_2633, 0);
                    }
                    else
                    {
                        // Outside Hoken7Mode a missing LT_JYOY_10 record ends the method with
                        // nothing written.
                        return;
                    }
                }
                // 保険データは見つかった。
                int hd_id = hokenId;
                hoken[hd_id].id_12 = shotei_tanni;
                // 率
                hoken[hd_id].id_14 = (float)rate[j];
                int ku_dencd;
                // A numeric service code is stored as is, and any other code goes through
                // getIntDencd.
                if (int.TryParse(serviceCode[j], out ku_dencd))
                {
                    SET_HOKEN_KU_DENCD(hd_id, ku_dencd);
                }
                else
                {
                    SET_HOKEN_KU_DENCD(hd_id, getIntDencd(serviceCode[j]));
                }

                int hoken_no = PHALGO_STRUCT();
                int sec = RET_HO_FLAG();

                ((IMCINF07)HokenDefined.HC07).FI_SET_NUM_HOKEN(hoken_no, sec, hd_id, FI_KASAN_KUBUN, (j + 1));

                string ku_name = ((IMCINF07)HokenDefined.HC07).GetKU_NAME(hoken_no, hd_id);
                // 保険単価項目がある場合はそちらにセットする
                byte tankamode_flg = (byte)((IMCINF07)HokenDefined.HC07).FI_GET_NUM_HOKEN(hoken_no, hd_id, FI_TANKA_MODE);
                // When the record has a unit-price mode, the name goes to field 25, otherwise to
                // field 16.
                if (tankamode_flg != 0)
                {
                    ((IMCINF07)HokenDefined.HC07).FI_SET_NUM_HOKEN(hoken_no, sec, hd_id, FI_TANKA_NAME, ku_name);
                }
                else
                {
                    ((IMCINF07)HokenDefined.HC07).FI_SET_NUM_HOKEN(hoken_no, sec, hd_id, FI_NAME, ku_name);
                }
                // 算定値を計算
                int value = (int)R4SHA5NYU(((double)(shotei_tanni * (long)rate[j]) / 1000));
                // The product is taken in long to avoid int overflow, then divided by 1000 and
                // rounded by R4SHA5NYU. For example, 2500 units at rate 137 give 342.5 before
                // rounding.
                SBL_SANTEI(hd_id, rec, (uint)LT_JYOY_10, value, 1);

                ((IMCINF07)HokenDefined.HC07).DeferCall(PHALGO_STRUCT(), LT_JYOY_10, DEFER_CALL_EVENT_ID, 3);
            }
            else
            {
                // With no listed master, an existing LT_JYOY_10 record is set to HO_MUKOU so it
                // does not stay in effect.
                int hd_id = SBL_SEARCH_1_BY_LC(rec, (uint)LT_JYOY_10, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC);
                if (HOKEN_EXIST(hd_id))
                {
                    SBL_JYOUTAI_KETUSTEI(hd_id, (uint)LT_JYOY_10, HokenDefined.HO_MUKOU);
                }
            }
        }
        // サービスコードから単位数を計算する短縮化をした
        public int SetTanisuuFromServiceCode(int rec, int orgten)
        {
            // 2019年10月より前ならKaigoScの検索は使わない。(従来と同等に点数をセットする)
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, 20191001))
            {
                // Dates in the range ending at 20191001 keep the given points unchanged.
                return orgten;
            }

            // 本コードが来ることはないが、一応。
            if (!HO_FLAG()) return orgten;

            short error = ((IMCINF07)HokenDefined.HC07).SetTanisuuFromServiceCode(PHALGO_STRUCT(), rec);

            if (error != 0)
            {
                // A nonzero result means the units come from the record's id_sum, and only a
                // positive sum is flagged as computed.
                int ret = (int)hoken[rec].id_sum;
                if (ret > 0)
                {
                    // 算定済みを付与
                    hoken[rec].status.tensuu_ga_keisansareta = 1;
                }
                return ret;
            }
            else
            {
                // A zero result is reported only outside Hoken7Mode or when SBL_ErrOutKaigoSc is
                // 1, and never for records with id_hogai set to 1. Hoken7Mode reports it as a
                // warning and other modes as an error.
                if (!HokenDefined.Hoken7Mode || SBLBaseHP_JALTAZO201804.GS201804.SBL_ErrOutKaigoSc == 1)
                {
                    // 保険外ではない時、KAIGOSC.DBFを参照するように明確に指示されている保険で
                    // エラーの場合だけ出力する
                    if (hoken[rec].id_hogai != 1)
                    {
                        string msg = string.Format("サービスコード:{0} がkaigosc.dbfに登録されていません。点数が正しくない恐れがあります。", getStrDencd((int)hoken[rec].ku_dencd));
                        if (HokenDefined.Hoken7Mode)
                        {
                            OUT_WARNINGMSG(msg);
                        }
                        else
                        {
                            OUT_ERRMSG("GETU7:500 " + msg);
                        }
                    }
                }
                // The given points are returned whether or not a message was written.
                return orgten;
            }
        }
    }
}
