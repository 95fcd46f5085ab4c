/*
 * Applies exclusion rules for logics 14810 and 14811, choosing one of three rule sets by
 * calculation date or, outside both date windows, by whether a 14810 entry was found. In each
 * branch SBL_MUKOU_KO_LC_ID1_REI_REIS is called only when HO_FLAG() is true. If that call leaves
 * HOKEN_LOC different from the record's own hoken record, the algorithm record is moved and the
 * field rec is reloaded from REC(), so later code works on the new record. The fallback branch
 * also sets status 992 to HO_MUKOU on cheap 4732 entries, and on entries under two code groups
 * that have no 14801.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
    /// <summary>
    /// 麻しん風しん混合ワクチン
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("EBEF8243-487D-4460-8792-1FF057716862"), AutomationProxy(false)]
    public class SBL14810HP : SBLBaseHP, ISBLogicHP
    {
        private string[] MyLogic = new string[] { "0-14810", "0-14811" };
        /// <summary>
        /// These are two past-reference definitions in the format documented on ReadPast: base
        /// logics 14811 and 4732 each look back at 14810 with the same unit, range and flag fields.
        /// </summary>
        private string[] MyReadPast = new string[] { "14811,日,5,1,14810,0,0,0,17", "4732,日,5,1,14810,0,0,0,17" };
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        ///--------------------------------------------------
        ///  @name   GetLogicsHP()
        ///  @brief
        ///  @note   sh/pg2/Algo.c:2003～2006
        ///          実装した論理はreturnで返す
        ///--------------------------------------------------
        /// <summary>実装した論理を返す</summary>
        /// <returns>実装した論理の配列</returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic); //評価ロジックを記載
        }

        ///--------------------------------------------------
        ///  @name   ReadPast()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>実装論理で参照する過去点を定義</summary>
        /// <returns>実装論理で参照する過去点定義の配列
        /// 形式は以下の通り
        /// 基点ロジック,単位,参照単位,過去桁数,過去ロジック,参照method,年齢下限,年齢上限,性別
        /// 例: { "100,日,1,2,400,0,0,0,1" }</returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        ///--------------------------------------------------
        ///  @name   Init()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>初期化</summary>
        /// <param name="oVT">引数に指定した配列に求点エレメントを返す(VB用)</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        ///--------------------------------------------------
        ///  @name   STARTDATE()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>施行開始年月日</summary>
        /// <returns>施行開始年月日</returns>
        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        ///--------------------------------------------------
        ///  @name   ENDDATE()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
        /// <summary>施行終了年月日</summary>
        /// <returns>施行終了年月日</returns>
        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        ///--------------------------------------------------
        ///  @name   SBPhase()
        ///  @brief
        ///  @note   食事箋に渡す食事段階を返します
        ///                  Sb12Defined.SBPHASE_NOTSET      常温
        ///                  Sb12Defined.SBPHASE_UNDEF       不明
        ///                  Sb12Defined.SBPHASE_TEIONSIKI   軟菜食
        ///                  Sb12Defined.SBPHASE_TEIONLIQUID 常菜流動食
        ///                  Sb12Defined.SBPHASE_NANSOKU     軟菜極軟菜
        ///                  Sb12Defined.SBPHASE_KAYUGO      粥食軟菜遷延性
        ///                  Sb12Defined.SBPHASE_KAYUZEN     粥食常菜遷延性
        ///                  Sb12Defined.SBPHASE_KAYUZEN_C2C 粥食常菜中間
        ///                  Sb12Defined.SBPHASE_KAYUGO_C2C  粥食軟菜中間
        ///                  Sb12Defined.SBPHASE_GOTAI       固体成分開始食
        ///                  Sb12Defined.SBPHASE_KAYUZEN_C2T 遷延常菜開始食
        ///--------------------------------------------------
        /// <summary>食事段階を返す</summary>
        /// <returns>食事段階</returns>
        public override short SBPhase()
        {
            return MySBPhase; //HokenDefined.vb でdefineされたPHASEを返す
        }

        ///--------------------------------------------------
        ///  @name   CalcHP()
        ///  @brief
        ///  @note
        ///--------------------------------------------------
		///--------------------------------------------------
        /// <summary>HPから直接呼ばれる一番外側の計算</summary>
        /// <param name="AlgoHandle">papam</param>
        /// <param name="AlgoRec">papam</param>
        /// <param name="Algologic">papam</param>
        /// <param name="Algo_Hoken_if_buf">papam</param>
        /// <returns></returns>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        ///--------------------------------------------------
        ///  @name   CalcHP_Core
        ///  @brief  実際の計算ロジックを記載
        ///  @note
        ///--------------------------------------------------
		///--------------------------------------------------
        /// <summary>
        /// 算定ロジック
        /// </summary>
        /// <returns> </returns>
        /// <remarks>sh/pg2/algo.c 4789～4866</remarks>
        protected override void CalcHP_Core()
        {
            System.Array ChkMasterTbl;
            // tmpTbl0 is a 10-slot buffer of record locations filled by the searches below, and
            // each loop stops at the first -1.
            System.Array tmpTbl0 = new int[10];
            int tmpLoc = 0;

            // loc is searched once up front with mode 4 and offset -4. It decides whether the
            // third branch is taken and is the starting point for every search inside it.
            int loc = SBL_SEARCH_1_BY_LC(rec, 14810, 4, -4);
            // The algorithm's hoken location is first set to the record's own hoken record, so the
            // HOKEN_LOC() comparisons below can tell whether the exclusion call moved it.
            SET_ALGO_HOKEN_LOC(GET_HOKEN_REC(rec));

            // From H2804_START_DATE to KEISAN_END_DATE the exclusion call also receives the list
            // {14801}, and 16726 is appended to the second list, compared with the earlier window.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
            {
                if (HO_FLAG())
                {
                    SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, 14810, 992, new uint[] { 14801, 0 }, new uint[] { 5895, 14810, 981, 989, 997, 16726, 0 }, null, 4, 0, 0, 0, 0, 0);
                    // If the hoken location moved, SRCH_HOKEN_LOC picks the matching algorithm
                    // record and rec is reloaded; without the reload, rec would keep pointing at
                    // the old record.
                    if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                    {
                        SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                        rec = REC();
                    }
                }
            }
            // The earlier window, from H2604_START_DATE to H2804_START_DATE, passes null instead
            // of the 14801 list and leaves out 16726.
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2604_START_DATE, HokenDefined.H2804_START_DATE));
            {
                if (HO_FLAG())
                {
                    SBL_MUKOU_KO_LC_ID1_REI_REIS(rec, 14810, 992, null, new uint[] { 5895, 14810, 981, 989, 997, 0 }, null, 4, 0, 0, 0, 0, 0);
                    if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                    {
                        SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                        rec = REC();
                    }
                }
            }
            //麻疹風疹単独ワクチンと麻疹風疹混合ワクチンの併用
            HOKEN_ELSE_IF(HOKEN_EXIST(loc));
            {
                if (HO_FLAG())
                {
                    // This call starts from loc instead of rec, uses the lists {14801, 14811,
                    // 1761, 1762} and {5895, logic}, and adds a category list from SHIDOU to
                    // CHUSHA. Its trailing arguments 4,0,0,4,0,0 differ from those of the date
                    // branches.
                    SBL_MUKOU_KO_LC_ID1_REI_REIS(loc, 14810, 992, new uint[] { 14801, 14811, 1761, 1762, 0 }, new uint[] { 5895, logic, 0 },
                        new uint[] { (uint)HokenDefined.SHIDOU, (uint)HokenDefined.KENSA, (uint)HokenDefined.GAZOU, (uint)HokenDefined.NAIHUKU, (uint)HokenDefined.TONHUKU, (uint)HokenDefined.GAIYOU, (uint)HokenDefined.CHUYAKU, (uint)HokenDefined.CHUSHA, 0 },
                        4, 0, 0, 4, 0, 0);
                    if (HOKEN_LOC() != GET_HOKEN_REC(rec))
                    {
                        SET_ALGO_REC(SRCH_HOKEN_LOC(rec));
                        rec = REC();
                    }

                    //薬剤マスタ単価が1,000点未満であれば無効とする
                    SBL_SEARCH_BY_LC(loc, 4732, 4, 0, 0, 4, 0, 0, 0, 0, 0, 0, ref tmpTbl0);
                    // Each 4732 entry found from loc with MASTER_TEN below 1000 gets status 992
                    // set to HO_MUKOU. For example, an entry at 850 points is marked, while one at
                    // exactly 1000 is not.
                    foreach (int tmpLoc1 in tmpTbl0)
                    {
                        if (tmpLoc1 == -1)
                        {
                            break;
                        }
                        if (hoken[tmpLoc1].MASTER_TEN() < 1000)
                        {
                            SBL_JYOUTAI_KETUSTEI(tmpLoc1, 992, HokenDefined.HO_MUKOU);
                        }
                    }
                    // tmpLoc copies loc as the search start, and tmpTbl0 is reused to receive the
                    // entries matching the codes SEISHINMIN and RIGAKUMAX.
                    tmpLoc = loc;
                    SBL_SEARCH_BY_CODE_ARRAY(tmpLoc, new int[] { HokenDefined.SEISHINMIN, HokenDefined.RIGAKUMAX, 0 }, new int[] { -1, -1, 0 }, new int[] { -1, -1, 0 }, 4, 0, 0, 4, 0, 0, 0, 0, 0, 0, ref tmpTbl0);
                    foreach (int tmpLoc1 in tmpTbl0)
                    {
                        if (tmpLoc1 == -1)
                        {
                            break;
                        }
                        // A fresh 5-slot ChkMasterTbl is made for each outer entry, so its 134–145
                        // search results never mix with those of the previous entry.
                        ChkMasterTbl = new int[5];
                        SBL_SEARCH_BY_LC_ARRAY(tmpLoc1, new uint[] { 134, 135, 137, 139, 140, 144, 145, 0 }, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0, ref ChkMasterTbl);
                        foreach (int tmpLoc2 in ChkMasterTbl)
                        {
                            if (tmpLoc2 == -1)
                            {
                                break;
                            }
                            int tmpLoc3;
                            // Each entry found with mode 6 under logics 134 to 145 is marked
                            // HO_MUKOU for 992 unless a 14801 entry is found from it with mode 8.
                            tmpLoc3 = SBL_SEARCH_1_BY_LC(tmpLoc2, 14801, 8);
                            if (HOKEN_NOT_EXIST(tmpLoc3))
                            {
                                SBL_JYOUTAI_KETUSTEI(tmpLoc2, 992, HokenDefined.HO_MUKOU);
                            }
                        }
                    }
                }
            }
            HOKEN_END_IF();
        }
    }
}
