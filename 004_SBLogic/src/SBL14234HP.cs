/*
 * Implements logic 14234 on top of SBLBaseHP. GetLogicsHP and ReadPast give the base its logic
 * number and past-read spec, and the base calls CalcHP_Core. When HOKEN_HOUBETSU_isRousai holds
 * (except SHOCHI_ID3 54 with NCODE 1017), it checks the code with summed procedure points when the
 * result lacks HO_HYOUKA. It then ranks up to five matching records by id_sum, sets records
 * outside the top three that have priority 3 to HO_MUKOU, and gives this logic priority 3.
 * Otherwise, inside the valid date range, it checks the code with the master points.
 */
using SBLBase;
using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace SBLogic
{
    [Guid("1B2FC436-0C2C-466c-8D41-730238D8A40E")]
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14234HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// ParseMyLogic turns this into the numbers returned from GetLogicsHP.
        /// </summary>
        private string[] MyLogic = { "0-14234" };
        private string[] MyReadPast = { "14234,日,0,1,14234,0,0,0,1", };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL14234HP()
            : base()
        {
        }

        /// <summary>
        /// Logicを取得する
        /// </summary>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 必要な過去Readを取得する。
        /// </summary>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="oVT">引数配列</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 適用日
        /// </summary>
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

        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            Array tmp_keki = new int[5]; // SBL_SEARCH_BY_CODEにて使用

            // Opens the outer branch that HOKEN_ELSE and the final HOKEN_END_IF close; the second
            // clause keeps the code pair 54/1017 out of it.
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec) && ((hoken[rec].SHOCHI_ID3() != 54) || (hoken[rec].SHOCHI_NCODE() != 1017)));
            HOKEN_IF((GETRONRIKEKKA(rec, logic) & HokenDefined.HO_HYOUKA) == 0);

            int wk_shotei_ten = 0;				// 処置点数

            // This check gets the summed procedure points, while the else branch passes MASTER_TEN
            // instead.
            SET_NUM(ref wk_shotei_ten, SUM_SHOTEI_TEN(2)); 	// 処置点数を集計する
            SBL_SANTEI_CODE_CK_WITH_BUI(rec, 4, 0, 0, 0, 0, 1, logic,
                                        hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), wk_shotei_ten);
            HOKEN_END_IF();

            SBL_SEARCH_BY_CODE(rec, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 0, 5,
                               0, 0, 0, 0, 0,
                               0, 0, 0, 0, ref tmp_keki);

            if (HO_FLAG()) // 対象期間中(HO_FLG==true)の場合
            {
                int ii;
                ii = 0;
                ArrayList hoken_data_entry = new ArrayList();

                // A -1 ends the list of found record indices, and records whose id_sum is 0 never
                // enter the ranking.
                foreach (int dd in tmp_keki)
                {
                    if (dd == -1)
                    {
                        break;
                    }
                    if (hoken[dd].id_sum != 0)
                    {
                        hoken_data_entry.Add(dd);
                    }
                }

                // 順位付け
                while (ii < 3)
                {
                    int h = -1;
                    int nn = 0;

                    for (int d = 0; d < hoken_data_entry.Count; ++d)
                    {
                        if (hoken[(int)hoken_data_entry[d]].id_sum > nn)
                        {
                            h = d;
                            nn = (int)hoken[(int)hoken_data_entry[d]].id_sum;
                        }
                    }

                    if (h == -1)
                    {
                        break;
                    }

                    hoken_data_entry.RemoveAt(h);
                    ii++;
                }

                // 上位3件以外は無効にする
                foreach (int t in hoken_data_entry)
                    if (RECOV_PRITY(GETRONRIKEKKA(t, logic)) == 3)
                        SBL_JYOUTAI_KETUSTEI(t, logic, SBLBase.HokenDefined.HO_MUKOU);

            } // if (ho_flag())

            {
                // The second element stays 0; only dd[0] carries this logic.
                uint[] dd = new uint[2];

                dd[0] = logic;

                SET_PRITY_LC_INSHOHU(dd, 3);

            }

            HOKEN_ELSE();
            {
                // The check runs only when the computation date lies between SBL_H1810_HKVALID and
                // KEISAN_END_DATE.
                HOKEN_IF(
    CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.GS.SBL_H1810_HKVALID,
                        HokenDefined.KEISAN_END_DATE));
                SBL_SANTEI_CODE_CK(rec, 4, 0, 0, 0, 0, 1, logic,
                    hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), hoken[rec].MASTER_TEN());
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

        }
    }
}
