/*
 * Runs the check for logic 4700 and chooses its lists by calculation date. CalcHP_Core first sets
 * vKaigo from the three SBL_SEARCH_1_BY_LC results on rec, under a check that the date is on or
 * after H2404_START_DATE. It then turns vKaigo together with 17000 into one list entry through
 * LogicPair.GetLogic. A plain C# if-else chain over four date periods picks one of four list sets
 * for a single MUKOU_KO_LC_ID1_REI_REIS call made with R_1RAIIN and 992.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using System.Runtime.InteropServices.ComTypes;

using SBLBase;

/*****************************************************************************/
/**  マスタ名     ： 訪問看護管理指導前ｏｒ訪問看護指導料（介護保険あり）  **/
/*****************************************************************************/

namespace SBLogic
{
    [Guid("ba8d7f9f-779f-48f6-a308-85547db80b3e")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4700HP : SBLBaseHP, ISBLogicHP
    {
        string[] MyLogic = { "0-4700" };
        string[] MyReadPast = { };
        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        #region アルゴ独自メソッド

        public SBL4700HP()
        {
        }

        /// <summary>
        /// 他医療レセプトグルーピングから参照可能なロジック番号を返す
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return ParseMyLogic(MyLogic);
        }

        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        #endregion

        #region フック用仮想メソッド ============================================

        /// <summary>
        ///  初期化メソッド
        /// </summary>
        /// <param name="oVT">初期化パラメータ</param>
        public override void Init(object[] oVT)
        {
            base.Init(oVT);
        }

        /// <summary>
        /// 対象開始日 指定メソッド
        /// </summary>
        /// <retrun>対象開始日(EHモード対応部) yyyyMMdd形式</retrun>
        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        /// <summary>
        /// 対象終了日 指定メソッド
        /// </summary>
        /// <retrun>対象終了日(EHモード対応部) yyyyMMdd形式</retrun>
        public override Int64 ENDDATE()
        {
            return base.ENDDATE();
        }

        /// <summary>
        /// 仮サブフェイズ指定
        /// </summary>
        /// <returns></returns>
        public override short SBPhase()
        {
            return MySBPhase;
        }

        #endregion

        #region レセプト判定メソッド ============================================

        /// <summary>
        /// レセプトチェック　メイン
        /// </summary>
        /// <param name="AlgoHandle">第１アルゴへのポインタ</param>
        /// <param name="AlgoRec">第１アルゴの保険情報配列へのポインタ</param>
        /// <param name="Algologic">チェックロジック、チェック処理中ロジック</param>
        /// <param name="Algo_Hoken_if_buf">if文処理用保険情報配列へのポインタ</param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        /// <summary>
        /// 訪問看護指導料
        /// </summary>
        protected override void CalcHP_Core()
        {
            // vKaigo starts at 0, and the three SET_NUM calls below are the only writes to it. The
            // pair built from it is used only in the two newest date periods.
            UInt32 vKaigo;
            vKaigo = 0;

            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
            // The searches are made in the order 4720, 4098, 18043 and are paired with 1410, 1411
            // and 1412. Every search passes R_MUKOU_MUSHI_REC, and the whole chain sits inside the
            // outer HOKEN_IF date check.
            HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4720, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));     //訪問看護管理療養費 療養費が同日に存在する場合は、
                SET_NUM(ref vKaigo, 1410);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 4098, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC)));   //在宅患者訪問看護療養費がある
                SET_NUM(ref vKaigo, 1411);
            HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 18043, 8, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC))); //訪問看護基本療養費（Ⅰ） がある
                SET_NUM(ref vKaigo, 1412);
            // These two HOKEN_END_IF calls close the two HOKEN_IF calls opened above, the inner
            // chain first.
            HOKEN_END_IF();
            HOKEN_END_IF();
            // The newest period is tested first, so a date that passes here takes this branch even
            // if it would also pass a later test. A date that passes none of the three tests falls
            // to the final else.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                // Compared with the next branch, this one adds the run of entries from 134 through
                // 150 to the second list and 4731 to the third. The first list is null here, where
                // SBL2442HP passes a list.
                MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN, logic, 992, null,
                        new uint[] { 4700, 981, 989, 997, 5469, 4881, 5524, 5526, 5787, 5786, 5794, 5792, LogicPair.GetLogic(vKaigo, 17000),
                            134, 135, 137, 138, 139, 140, 142, 143, 144, 145, 150, 0 },
                        new uint[] { 1510, 1058, 4701, 4702, 4704, 4705, 4708, 4731, 4700, 14802, 0 }
                );
            }
            else if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.H2804_START_DATE))
            {
                // GetLogic(vKaigo, 17000) is the last entry before the 0. For example, when vKaigo
                // holds 1411, the pair built from 1411 and 17000 sits in that position.
                MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN, logic, 992, null,
                        new uint[] { 4700, 981, 989, 997, 5469, 4881, 5524, 5526, 5787, 5786, 5794, 5792, LogicPair.GetLogic(vKaigo, 17000), 0 },
                        new uint[] { 1510, 1058, 4701, 4702, 4704, 4705, 4708, 4700, 14802, 0 }
                );
            }
            else if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H14_START_DATE, HokenDefined.H2404_START_DATE))
            {
                // Before H2404_START_DATE no vKaigo pair is used, and 5524, 5526, 5787, 5786, 5794
                // and 5792 appear in the third list instead of the second.
                MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN, logic, 992, null,
                        new uint[] { 4700, 981, 989, 997, 5469, 4881, 0 },
                        new uint[] { 1510, 1058, 4701, 4702, 4704, 4705, 4700, 14802, 5524, 5526, 5787, 5786, 5794, 5792, 0 }
                );
            }
            else
            {
                //更新前(12～13年度 訪問看護管理加算
                MUKOU_KO_LC_ID1_REI_REIS(HokenDefined.R_1RAIIN, logic, 992, null,
                        new uint[] { 4700, 981, 989, 997, 5469, 4881, 0 },
                        new uint[] { 1510, 1058, 4701, 4702, 4703, 4704, 4705, 4700, 0 }
                );
            }

        }

        #endregion

    }
}
