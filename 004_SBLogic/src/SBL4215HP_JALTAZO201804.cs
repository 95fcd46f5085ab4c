/*
 * Logic for code 4215 built on SBLBaseHP_JALTAZO201804; besides its own code, it computes several
 * related add-ons around the current record. MyReadPast gives six weekly or monthly past
 * conditions for 4215, 5530, 5531, 5532, 5533 and 14275. CalcHP_Core first notes whether 14900
 * exists. It then handles 5336 based on a count of this logic, and 5497 or 5396 from the H1604
 * start date. Next it handles 5530, 14275 and 5531 to 5533, and from the H2404 start date it adds
 * a time-of-day add-on. When 14900 exists, each handled record gets the value 1 in its location or
 * sequence.
 */
using System;
using System.Runtime.InteropServices;

using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL4215HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        // 算定対象診療行為記載
        private string[] MyLogic = new string[]{
		"0-4215"
        };

        // 過去検索条件記載
        private string[] MyReadPast = new string[]{
		"4215,週,2,1,4215,0,0,0,1",
		"4215,週,0,1,5530,0,0,0,1",
		"4215,月,0,1,5531,0,0,0,1",
		"4215,月,0,1,5532,0,0,0,1",
		"4215,月,0,1,5533,0,0,0,1",
		"4215,週,0,1,14275,0,0,0,1",
        };

        // SB本体のリリース面（0 or 1）：ロジックの所属する面
        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL4215HP_JALTAZO201804()
            : base()
        {
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <returns></returns>
        public override uint[] GetLogicsHP()
        {
            return base.ParseMyLogic(MyLogic);
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <returns></returns>
        public override string[] ReadPast()
        {
            return MyReadPast;
        }

        /// <summary>
        /// 基本クラスのメソッドを使用する場合は省略可能です。
        /// </summary>
        /// <param name="oVT"></param>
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
        /// 基本クラスの共通ロジックのみで問題が無い場合は省略可能です。
        /// </summary>
        /// <param name="AlgoHandle"></param>
        public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            Int32 ihRec, tRec, oldHRec, oldBRec;

            // This search uses argument 8, not the 6 used elsewhere. Only existence is kept, in
            // cd_14900, and that flag decides for every later add-on whether SETDENCD_LOC or
            // SET_HOKEN_SEQ2 is called with 1.
            tRec = SBL_SEARCH_1_BY_LC(rec, 14900, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);  /*「一般名処方加算２」*/
            bool cd_14900 = (HOKEN_EXIST(tRec));

            oldHRec = SBL_SEARCH_1_BY_LC(rec, 5336, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // The 5336 block is entered only when a 5336 record exists and the current record's
            // status lacks the HO_MUKOU bit.
            HOKEN_IF(HOKEN_EXIST(oldHRec) && ((CK_HOKEN_REC_STATUS(rec) & HokenDefined.HO_MUKOU) == 0));
            Int32 rc;
            Single rt;

            // Counts this logic, with the arguments 1, 3 and -2, into the out parameters rc and
            // rt. Only rc is read afterwards.
            SBL_COUNT_SUM_LC(rec, new UInt32[] { logic, 0 },
            1, 3, -2,
            0, 0, 0, 0, out rc, out rt);

            // When rc is at least 2, 5336 is computed on its own record. The points come from
            // GETTEN_CODE applied to that record's SHOCHI_ID3 and SHOCHI_NCODE, and the location
            // is set to 2 regardless of cd_14900. For example, rc = 1 leaves 5336 untouched here.
            HOKEN_IF(rc >= 2);
            SBL_SANTEI(oldHRec, rec, 5336, (int)GETTEN_CODE(hoken[oldHRec].SHOCHI_ID3(), hoken[oldHRec].SHOCHI_NCODE(), 0, 0), 5);
            SETDENCD_LOC(oldHRec, 2);
            HOKEN_END_IF();
            HOKEN_END_IF();

            /*H1604*/
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H1604_START_DATE, HokenDefined.KEISAN_END_DATE));
            // Inside the H1604 date block: 5497 is taken ahead of 5396 when both are found with
            // argument 6, and each is computed with its own master points.
            ihRec = SBL_SEARCH_1_BY_LC(rec, 5497, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);  /*注射「後発医薬品使用体制加算２」*/
            oldHRec = SBL_SEARCH_1_BY_LC(rec, 5396, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);  /*「外来後発医薬品使用体制加算」*/

            HOKEN_IF(HOKEN_EXIST(ihRec));
            SBL_SANTEI(ihRec, rec, 5497, hoken[ihRec].MASTER_TEN(), 5);
            HOKEN_IF(cd_14900);
            SETDENCD_LOC(ihRec, 1);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(HOKEN_EXIST(oldHRec));
            SBL_SANTEI(oldHRec, rec, 5396, hoken[oldHRec].MASTER_TEN(), 5);
            HOKEN_IF(cd_14900);
            SETDENCD_LOC(oldHRec, 1);
            HOKEN_END_IF();
            // Fallback when neither code is found with argument 6. Both codes are searched again
            // with argument 4 and are computed only if this logic can also be found from them.
            HOKEN_ELSE();

            //"「後発医薬品使用体制加算２」が院内処方リスト内に収載され、「処方料」又は「処方箋料」が、その他の科、その他の来院で記載されている場合は、「後発医薬品使用体制加算２」の「加算点数再計算」ではなく「通常点数算定」とする。
            ihRec = SBL_SEARCH_1_BY_LC(rec, 5497, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);  /*注射「後発医薬品使用体制加算２」*/
            oldHRec = SBL_SEARCH_1_BY_LC(rec, 5396, 4, 0, 0, 0, 0, 0, 0, 0, 0, 0);   /*「後発医薬品使用体制加算」*/
            // oldBRec is reset to NOT_EXIST before each conditional SET_NUM. A missing source
            // record therefore leaves it absent, so it cannot carry over a record found earlier.
            oldBRec = HokenDefined.NOT_EXIST;
            HOKEN_IF(HOKEN_EXIST(ihRec));
            SET_NUM(ref oldBRec, SBL_SEARCH_1_BY_LC(ihRec, logic, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
            HOKEN_END_IF();

            // 5497 is used when it and a linked record of this logic are both found. Otherwise the
            // else branch tries 5396 by the same pattern.
            HOKEN_IF(HOKEN_EXIST(ihRec) && HOKEN_EXIST(oldBRec));
            SBL_SANTEI(ihRec, rec, 5497, hoken[ihRec].MASTER_TEN(), 5);
            HOKEN_IF(cd_14900);
            SETDENCD_LOC(ihRec, 1);
            HOKEN_END_IF();
            HOKEN_ELSE();
            oldBRec = HokenDefined.NOT_EXIST;
            HOKEN_IF(HOKEN_EXIST(oldHRec));
            SET_NUM(ref oldBRec, SBL_SEARCH_1_BY_LC(oldHRec, logic, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0));
            HOKEN_END_IF();

            HOKEN_IF(HOKEN_EXIST(oldHRec) && HOKEN_EXIST(oldBRec));
            SBL_SANTEI(oldHRec, rec, 5396, hoken[oldHRec].MASTER_TEN(), 5);
            HOKEN_IF(cd_14900);
            SETDENCD_LOC(oldHRec, 1);
            HOKEN_END_IF();
            // These four calls close, innermost first, the fallback 5396 check, the fallback 5497
            // check, the first 5497 check and the H1604 date check.
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();
            HOKEN_END_IF();

            /*注射後発医薬品使用体制加算(特定機能病院及びチーム医療を実施しているが後発医薬品調剤体制加算を算定できない場合)*/
            oldHRec = SBL_SEARCH_1_BY_LC(rec, 5530, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(oldHRec));
            // 5530 uses the arguments 3, 0, 112, 0, 128 and 1. The 14275 block below differs only
            // by 3 in the sixth place, and 5531, 5532 and 5533 use 2, 0, 80, 0, 96 with 1, 2 and
            // 1.
            SBL_SANTEI_CK(oldHRec, 3, 0, 112, 0, 128, 1, 5530, hoken[oldHRec].MASTER_TEN());
            HOKEN_IF(cd_14900);
            SETDENCD_LOC(oldHRec, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();

            /*注後発医薬品使用体制加算(院内採用後発医薬品等加算)*/
            oldHRec = SBL_SEARCH_1_BY_LC(rec, 14275, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(oldHRec));
            SBL_SANTEI_CK(oldHRec, 3, 0, 112, 0, 128, 3, 14275, hoken[oldHRec].MASTER_TEN());
            HOKEN_IF(cd_14900);
            SETDENCD_LOC(oldHRec, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();

            /*入院届出Ⅰ(小児の場合5歳未満)*/
            oldHRec = SBL_SEARCH_1_BY_LC(rec, 5531, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(oldHRec));
            SBL_SANTEI_CK(oldHRec, 2, 0, 80, 0, 96, 1, 5531, hoken[oldHRec].MASTER_TEN());
            HOKEN_IF(cd_14900);
            SETDENCD_LOC(oldHRec, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();

            /*入院届出Ⅱ(小児の場合5歳以上)*/
            oldHRec = SBL_SEARCH_1_BY_LC(rec, 5532, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            HOKEN_IF(HOKEN_EXIST(oldHRec));
            SBL_SANTEI_CK(oldHRec, 2, 0, 80, 0, 96, 2, 5532, hoken[oldHRec].MASTER_TEN());
            HOKEN_IF(cd_14900);
            SETDENCD_LOC(oldHRec, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();

            /*入院届出Ⅲ(老人・精保・認知症病棟)*/
            oldHRec = SBL_SEARCH_1_BY_LC(rec, 5533, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            // Unlike 5531 and 5532, 5533 also requires ROUJIN_HOKEN_REC or SEIHO_AGE70OVER_REC to
            // hold for the current record.
            HOKEN_IF(HOKEN_EXIST(oldHRec) && (ROUJIN_HOKEN_REC(rec) || SEIHO_AGE70OVER_REC(rec)));
            SBL_SANTEI_CK(oldHRec, 2, 0, 80, 0, 96, 1, 5533, hoken[oldHRec].MASTER_TEN());
            HOKEN_IF(cd_14900);
            SETDENCD_LOC(oldHRec, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // A one-code list ending in 0, as every code list here does, passed with 1 to
            // SET_PRITY_LC_INSHOHU.
            UInt32[] loc = new UInt32[2] { logic, 0 };
            SET_PRITY_LC_INSHOHU(loc, 1);                                     /*処方料、処方箋料の後*/

            // From the H2404 start date, KASAN_AND_SETLOC adds one add-on and returns its record
            // in oldHRec. The IS_YAKAN_SOUCHOU test comes first, so a record for which both tests
            // hold gets only the CM_ZAITAKU_YAKANSOCHO add-on.
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));

            HOKEN_IF(hoken[rec].IS_YAKAN_SOUCHOU());     /*夜間休日等*/
            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_ZAITAKU_YAKANSOCHO,
            GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_ZAITAKU_YAKANSOCHO, 0, 0), ref oldHRec);

            HOKEN_IF(cd_14900);
            // The added record receives SET_HOKEN_SEQ2 with 1, not SETDENCD_LOC, and only when
            // cd_14900 is true.
            SET_HOKEN_SEQ2(oldHRec, 1);
            HOKEN_END_IF();
            HOKEN_ELSE_IF(hoken[rec].IS_SHINYA());     /*深夜*/
            KASAN_AND_SETLOC(HokenDefined.CM_KASAN, HokenDefined.CM_ZAITAKU_SHINYA,
            GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_ZAITAKU_SHINYA, 0, 0), ref oldHRec);

            HOKEN_IF(cd_14900);
            SET_HOKEN_SEQ2(oldHRec, 1);
            HOKEN_END_IF();
            HOKEN_END_IF();

            // Closes the H2404 date block. The HOKEN_END_IF above it closes the choice between the
            // two time-of-day add-ons.
            HOKEN_END_IF();
        }
    }
}
