/*
 * Adds a newborn or infant surcharge record to the current receipt under logic key 0-1908. The
 * lifecycle overrides delegate to the base class or return fixed settings. CalcHP_Core picks a
 * multiplier of 1 for a newborn, or 0.7 when the age is below 3. It turns that multiplier into
 * points, either from the prescribed score or from two bundle totals looked up first, and writes
 * the addition records. It then sets priority keys on the created location and on the receipt. The
 * HOKEN_IF family are plain calls, so steps that belong to one branch only are guarded by
 * HO_FLAG().
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DATE = System.UInt32;
using ITEM = System.UInt32;
using RECEKEY = System.Int32;
using HPINDEX = System.Int32;
using RECEINDEX = System.Int32;
using PARENTINDEX = System.Int32;
using LOGIC = System.UInt32;
using SBLINDEX = System.Int32;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1908HP_JALTAZO202406 : SBLBaseHP_JALTAZO202406, ISBLogicHP
    {
        #region 記載要領チェックリストに規定されている算定対象レセプトのキー
        /// <summary>
        /// GetLogicsHP passes these strings to ParseMyLogic to get the numeric logic keys this
        /// class is run for.
        /// </summary>
        private string[] MyLogic = {
        "0-1908"
        };
        //前回
        private string[] MyReadPast = {
        };
        #endregion
        #region 記載要領チェックリストに規定されているため、変更不可
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;
        public SBL1908HP_JALTAZO202406() : base() { }
        #region 記載要領チェックリストに規定されている算定対象レセプトのキー
        public override UInt32[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }
        #endregion
        /// <summary>
        /// Returns the empty MyReadPast array, so no previous receipts are requested.
        /// </summary>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }
        #endregion

        #region 初期化記述部：変更不可
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }
        #endregion

        #region SBL運用終了時期 必要に応じて変更可
        /// <summary>
        /// SBL運用終了時期
        /// </summary>
        /// <returns>SBL運用終了時期　LONG型：YYYYMMDD</returns>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }
        #endregion

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }
        #region 再チェック用モジュール：必要に応じて変更可
        /// <summary>
        /// 再チェック用モジュール(内部的に別のCalcHPを呼んでいるので変更禁止)
        /// </summary>
        /// <param name="AlgoHandle">アルゴリズムハンドル</param>
        /// <param name="AlgoRec">起点レセプト</param>
        /// <remarks>CalcHP(AlgoHandle, Algorit.Rec, Algorit.Logic, Algorit.Hoken_if_buf)でコールされる。</remarks>
        public override void CalcHP(RECEKEY AlgoHandle, RECEINDEX AlgoRec, HPINDEX Algologic, HPINDEX Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }
        #endregion

        #region SBLの再計算対象にする場合は、下記メソッドをオーバーライドする
        protected override void CalcHP_Core()
        {
            #region 変数の宣言
            int iBASENENREI = 0;
            int iCalcValue = 0;               //加算点数を一時的に保持しておくための変数
            string sKU = "";
            int iLoc = 0;
            double dSummary = 0;
            #endregion
            // The infant branch applies when the age is below this value, so ages 0 to 2 qualify.
            SET_NUM(ref iBASENENREI, 3);
            RECEINDEX irec_BundleShochiTotal_ELEMENT1 = HokenDefined.NOT_EXIST;
            RECEINDEX irec_BundleShochiTotal_ELEMENT2 = HokenDefined.NOT_EXIST;
            // Bundle totals are looked up only outside Hoken7Mode; otherwise both indexes stay
            // NOT_EXIST for the HOKEN_EXIST tests below.
            if (HokenDefined.Hoken7Mode == false)
            {
                irec_BundleShochiTotal_ELEMENT1 = SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA1_BASE, -1, 1101u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
                irec_BundleShochiTotal_ELEMENT2 = SBL_SEARCH_1_BY_CODE_AND_LC(rec, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA2_BASE, -1, 1101u, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            }
            HOKEN_IF(hoken[rec].IsSHINSEIJI());//if(レセプトがが新生児である)
            SET_NUM(ref dSummary, 1d);//加算倍率
            SET_NUM(ref sKU, "新生児加算");//sKU=当該加算名
            // Code 366 is used only when the table has a name for it; otherwise the newborn
            // addition falls back to CM_SHOCHI_SHOU, and its location code is set explicitly.
            if ((HO_FLAG()) && (string.IsNullOrEmpty(((IMCINF07)HokenDefined.HC07).GetKUName((short)HokenDefined.CM_KASAN, 366)) == false))//加算名がテーブルにある場合
            {
                //新生児の場合の加算レセプト作成
                KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, 366, (int)((IMCINF03)HokenDefined.HC03).FI_cm_sum_shoteitenwrate(PHALGO_STRUCT(), rec, 1, dSummary), ref iLoc, sKU);
                // rec is refreshed from REC() after adding, so the later hoken[rec] lookups and
                // the final priority use the current receipt index.
                rec = REC();
                UInt32[] primary_key1 = new UInt32[2];
                // Only slot 0 is filled; slot 1 stays 0.
                primary_key1[0] = logic;
                SET_PRITY(primary_key1, 2, iLoc);//再現性判定で前勝ちされないようにする
            }
            else
            {
                KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU/*加算処置の小*/, (int)((IMCINF03)HokenDefined.HC03).FI_cm_sum_shoteitenwrate(PHALGO_STRUCT(), rec, 1, dSummary), ref iLoc/*加算テーブルのロケーション番号*/, sKU);
                if (HO_FLAG())
                {
                    rec = REC();
                }
                SETDENCD_LOC(iLoc, 1);//加算テーブルのロケーション番号

                UInt32[] primary_key2 = new UInt32[2];
                primary_key2[0] = logic;
                SET_PRITY(primary_key2, 2, iLoc);//再現性判定で前勝ちされないようにする
            }
        // Infant case with multiplier 0.7, e.g. a prescribed score of 100 yields 70 before any
        // bundle override.
        HOKEN_ELSE_IF((hoken[rec].NENREI() < iBASENENREI));
            SET_NUM(ref dSummary, 0.7);
            SET_NUM(ref sKU, "乳幼児加算");
            SET_NUM(ref iCalcValue, ((IMCINF03)HokenDefined.HC03).FI_cm_sum_shoteitenwrate(PHALGO_STRUCT(), rec, 1, dSummary));//所定点数*加算倍率

        // When both bundle totals exist, the first bundle's id_sum replaces the score-based value;
        // e.g. an id_sum of 15 gives 10.5 before R4SHA5NYU.
        HOKEN_IF(HOKEN_EXIST(irec_BundleShochiTotal_ELEMENT1) && HOKEN_EXIST(irec_BundleShochiTotal_ELEMENT2));//要素1と2がある場合
            if (HO_FLAG())
            {
                iCalcValue = R4SHA5NYU(hoken[irec_BundleShochiTotal_ELEMENT1].id_sum * dSummary);
            }
        HOKEN_END_IF();


        // A value of zero or less, such as when the score is 0, creates no infant addition.
        HOKEN_IF(iCalcValue > 0);
            {
                KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, HokenDefined.CM_SHOCHI_SHOU, iCalcValue, ref iLoc, sKU);

                if (HO_FLAG())
                {
                    rec = REC();
                }

        // The second bundle gets its own addition under TOTAL_KENSA3_BASE, computed with the same
        // multiplier, and its code is then set to CM_SHOCHI_SHOU.
        HOKEN_IF(HOKEN_EXIST(irec_BundleShochiTotal_ELEMENT1) && HOKEN_EXIST(irec_BundleShochiTotal_ELEMENT2));//要素1と2がある場合
                if (HO_FLAG())
                {
                    iCalcValue = R4SHA5NYU(hoken[irec_BundleShochiTotal_ELEMENT2].id_sum * dSummary);
                    KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.TOTAL_KENSA3_BASE, iCalcValue, ref iLoc);
                    SETDENCD_CODE(iLoc, HokenDefined.CM_KASAN, (ushort)HokenDefined.CM_SHOCHI_SHOU, 0);
                }
                HOKEN_END_IF();
            }
            HOKEN_END_IF();

            // Uses iLoc from whichever addition was created last in this pass.
            UInt32[] primary_key = new UInt32[2];
            primary_key[0] = logic;
            SET_PRITY(primary_key, 2, iLoc);//再現性判定で前勝ちされないようにする

            HOKEN_END_IF();

            // Keyed on rec rather than iLoc, and placed after the outer end call, so as plain C#
            // it executes on every path through this method.
            UInt32[] primary_key_koushinn = new UInt32[2];
            primary_key_koushinn[0] = logic;
            SET_PRITY(primary_key_koushinn, 2, rec);//再現性判定で前勝ちされないようにする
        }
        #endregion
    }
}
