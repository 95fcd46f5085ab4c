/*
 * Handles logics 14401, 14402 and 14403 in one CalcHP_Core that branches on the current logic. It
 * looks up records for codes 6173 and 6418. The amount iSanteiOk is the master points, or 0.7 of
 * them rounded by R4SHA5NYU when a 6418 record exists and the date falls in the checked range.
 * iDBDAlgoRec_07 is then reused for a 5907 search starting from the 6173 record. If neither the
 * 6173 record nor the 5907 record exists, the logic gets HO_MUKOU. Otherwise each case applies its
 * own limit on earlier entries, and a reduced addition triggers SBL_KASAN_AND_SETLOC.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 特定健診
    /// HPチェックロジック
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    [Guid("5ACD497C-10F0-47c4-96B5-9CF4B34FDA35")]
    public class SBL14401HP : SBLBaseHP, ISBLogicHP
    {

        private string[] MyLogic = { "0-14401" , "0-14402" , "0-14403" };
        private string[] MyReadPast = { "14401,年,1,0,14401,0,0,0,1" , "14402,週,12,1,14402,0,0,0,1" , "14402,週,12,1,14401,0,0,0,1" , "14403,週,12,1,14403,0,0,0,1" , "14403,週,12,1,14402,0,0,0,1" , "14403,週,12,1,14401,0,0,0,1" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region サンプルロジック
        public SBL14401HP()
        {
        }
        #endregion


        #region ISBLogic 実装


        /// <summary>
        /// ロジック情報取得
        /// テーブル上で登録されているロジックに変更があった場合には
        /// 変更後でないと実行できないため登録してください。
        /// </summary>
        public override uint[] GetLogicsHP()
        {
			return ParseMyLogic(MyLogic);
        }

		public override string[] ReadPast()
		{
			return MyReadPast;
		}

		/// <summary>
        /// 初期化
        /// </summary>
        /// <param name="oVT">VT型の配列</param>
        public override void Init(Object[] oVT)
        {
            //外部変数の初期化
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
        /// マスタ点数計算
        /// </summary>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        #endregion




        #region マスタ点数計算本体
        /// <summary>
        /// マスタ点数計算本体
        /// </summary>
        protected override void CalcHP_Core()
        {
            //各変数の初期化()
            int iNaisiKinsyokuOnlyAlgoRec_10 = 0;
            // First holds the 6418 record. The 5907 search further down overwrites it, so every
            // later test sees the 5907 result, not the 6418 one.
            int iDBDAlgoRec_07 = 0;
            // Receives the 14401 record searched from the 6173 record; only cases 14402 and 14403
            // test it.
            int iMyStatus = 0;
            // Single amount passed to every SBL_SANTEI in the switch; it is fixed before any
            // logic-specific branch.
            int iSanteiOk = 0;

            //チェック判定
            //事前医学管理加算の情報取得
            iNaisiKinsyokuOnlyAlgoRec_10 = SBL_SEARCH_1_BY_LC(rec, 6173, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            //脂質異常症（まだ治療中）のチェック用
            iDBDAlgoRec_07 = SBL_SEARCH_1_BY_LC(rec, 6418, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            // 判定結果返却用
            double dWariConst_04 = 0.7;                            // 内視鏡判定用割り引き係数
            // Set only on the reduced path. Together with bSantei, it decides whether the closing
            // SBL_KASAN_AND_SETLOC block applies.
            bool dWariFlg_04 = false;                               // 割り引きフラグ

            #region 判定結果更新
            HOKEN_IF(HOKEN_EXIST(iDBDAlgoRec_07) && CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 20170701, HokenDefined.KEISAN_END_DATE));
            {
                // Example: MASTER_TEN 250 times 0.7 gives 175 after R4SHA5NYU, and the reduced
                // value is what any case below adds.
                SET_NUM(ref iSanteiOk, R4SHA5NYU(hoken[rec].MASTER_TEN() * dWariConst_04));
                SET_NUM(ref dWariFlg_04, true);
            }
            HOKEN_ELSE();
            {
                SET_NUM(ref iSanteiOk, hoken[rec].MASTER_TEN());
            }
            HOKEN_END_IF();
            #endregion


            // 定期算定あり
            // 最後に計画的な医学管理あり
            iMyStatus = SBL_SEARCH_1_BY_LC(iNaisiKinsyokuOnlyAlgoRec_10, 14401, 3, 0 - 12, 112, 0, 208, 0, 0, 0, 0, 0);


            // Searches from the 6173 record rather than rec and replaces the 6418 record held in
            // this variable.
            iDBDAlgoRec_07 = SBL_SEARCH_1_BY_LC(iNaisiKinsyokuOnlyAlgoRec_10, 5907, 6, 0, 0, 0, 0, 0, 0, 0, 83, 83);



            int cnt = 0;
            // Shared buffer of 1000 slots for the record numbers each SBL_SEARCH_BY_LC_WO_CHILD
            // call returns.
            System.Array result = new Int32[1000];

            // 判定結果処理はプログラムの一番最後にしか移行算定出来ないため。
            bool bSantei = false;


            // Gate for all three logics: without either record, nothing is added and the logic is
            // set to HO_MUKOU.
            HOKEN_IF(HOKEN_EXIST(iNaisiKinsyokuOnlyAlgoRec_10) || HOKEN_EXIST(iDBDAlgoRec_07));
            {
                // This is a real C# switch, so only the matching case's calls run. Any other logic
                // reaches default, does nothing and leaves bSantei false.
                switch (logic)
                {
                case 14401:
                    // The setting selects which search window is counted; the two calls differ
                    // only in their unit, start and start-edge arguments.
                    HOKEN_IF(HokenDefined.GS.SBL_NICOTINE_SHOKAI_1YEAR == 1);
                    {
                        SET_NUM(ref cnt, SBL_SEARCH_BY_LC_WO_CHILD(rec, logic, 1, -1, 48, 0, 192, 0, 0, 0, 0, 0, ref result));
                    }
                    HOKEN_ELSE();
                    {
                        SET_NUM(ref cnt, SBL_SEARCH_BY_LC_WO_CHILD(rec, logic, 2, -3, 80, 0, 192, 0, 0, 0, 0, 0, ref result));
                    }
                    HOKEN_END_IF();

                    // Example: a count of 2 with no 5907 record gives HO_MUKOU. A count of 1, or
                    // any count when a 5907 record exists, adds iSanteiOk.
                    HOKEN_IF(cnt > 1 && HOKEN_NOT_EXIST(iDBDAlgoRec_07));
                    {
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    }
                    HOKEN_ELSE();
                    {
                        SBL_SANTEI(rec, rec, logic, iSanteiOk, 1);
                        SET_NUM(ref bSantei, true);
                    }
                    HOKEN_END_IF();
                    break;
                case 14402:
                    // Hoken7Mode outside past reading, or the presence of a 5907 record, adds the
                    // points with no count check.
                    HOKEN_IF( (HokenDefined.Hoken7Mode && !IS_ReadPast()) || HOKEN_EXIST(iDBDAlgoRec_07));
                    {
                        SBL_SANTEI(rec, rec, logic, iSanteiOk, 1);
                        SET_NUM(ref bSantei, true);
                    }
                    HOKEN_ELSE_IF(HOKEN_EXIST(iMyStatus));
                    {
                        //定期受診前４月以内に実施している場合はアウト
                        cnt = SBL_SEARCH_BY_LC_WO_CHILD(rec, logic, 3, -12, 112, 0, 192, 0, 0, 0, 0, 0, ref result);
                        // The limit for 14402 is three: counts up to 3 still add iSanteiOk, and 4
                        // or more set HO_MUKOU.
                        HOKEN_IF(cnt > 3);
                        {
                            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                        }
                        HOKEN_ELSE();
                        {
                            SBL_SANTEI(rec, rec, logic, iSanteiOk, 1);
                            SET_NUM(ref bSantei, true);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    }
                    HOKEN_END_IF();
                    break;
                case 14403:
                    HOKEN_IF((HokenDefined.Hoken7Mode && !IS_ReadPast()) || HOKEN_EXIST(iDBDAlgoRec_07));
                    {
                        SBL_SANTEI(rec, rec, logic, iSanteiOk, 1);
                        SET_NUM(ref bSantei, true);
                    }
                    HOKEN_ELSE_IF(HOKEN_EXIST(iMyStatus));
                    {
                        //定期受診前４月以内に実施している場合はアウト
                        cnt = SBL_SEARCH_BY_LC_WO_CHILD(rec, logic, 3, -12, 112, 0, 192, 0, 0, 0, 0, 0, ref result);
                        // Same search as 14402 but with a limit of one, so a second entry in the
                        // window already gives HO_MUKOU.
                        HOKEN_IF(cnt > 1);
                        {
                            SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                        }
                        HOKEN_ELSE();
                        {
                            SBL_SANTEI(rec, rec, logic, iSanteiOk, 1);
                            SET_NUM(ref bSantei, true);
                        }
                        HOKEN_END_IF();
                    }
                    HOKEN_ELSE();
                    {
                        SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
                    }
                    HOKEN_END_IF();
                    break;
                default:
                    break;
                }
                #region 割引判定
                // All three conditions must hold: Hoken7Mode off, a case that actually called
                // SBL_SANTEI, and the 0.7 reduction applied earlier.
                HOKEN_IF(!HokenDefined.Hoken7Mode && bSantei && dWariFlg_04);
                {
                    // Plain C# if, so SBL_KASAN_AND_SETLOC runs only when HO_FLAG returns true at
                    // this point.
                    if ((HO_FLAG()))
                    {
                        // Both the 6173 record and rec are passed by reference, so the call may
                        // change these locals; neither is read again here.
                        SBL_KASAN_AND_SETLOC(HokenDefined.CM_KASAN, 347 , 0 , ref iNaisiKinsyokuOnlyAlgoRec_10 , ref rec);
                    }
                }
                HOKEN_END_IF();

                #endregion
            }
            HOKEN_ELSE();
            {
                SBL_JYOUTAI_KETUSTEI(rec, logic, HokenDefined.HO_MUKOU);
            }
            HOKEN_END_IF();
        }

        /// <summary>
        /// Returns the SBL_SEARCH_BY_LC count minus any match whose OYA_REC is not the record
        /// itself, so only records that are their own parent are counted. Example: three matches,
        /// one with a different parent, return 2. The result array still holds all three record
        /// numbers.
        /// </summary>
        private int SBL_SEARCH_BY_LC_WO_CHILD(int rec, uint lc, int unit, int start, int start_edge, int end, int end_edge, int option, int minid13, int maxid13, int minid14, int maxid14, ref System.Array result)
        {
            //SBL_SEARCH_BY_LCは子レセを除かないので、関数で除いてやる
            int cnt = SBL_SEARCH_BY_LC(rec, lc, unit, start, start_edge, end, end_edge, option, minid13, maxid13, minid14, maxid14, ref result);
            int cnt2 = cnt;
            // Only the first cnt entries of result are inspected.
            for (int i = 0; i < cnt; i++)
            {
                int arec = (int)result.GetValue(i);
                if (OYA_REC(arec) != arec)
                {
                    cnt2--;
                }
            }
            return cnt2;
        }

        #endregion

    }
}
