/*
 * Registers one logic code and scores the current record. A divisor starts at 200. For a patient
 * younger than six with a code 5368 record, the divisor becomes four times that record's rounded
 * volume, and the 5368 record is settled too. The points are the unit price times KIRIAGE of the
 * code 139 total over the divisor, and a code 139 record that is found is settled as well. CalcHP
 * hands all work to the base class.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [
    AutomationProxy(false),
    Guid("329C8CC6-E759-47b3-AD75-2D2AFC44FD99"),
    ClassInterface(ClassInterfaceType.None),
    ]
    public class SBL14213HP : SBLBaseHP, ISBLogicHP
    {
        /// <summary>
        /// Holds a single entry, which ParseMyLogic converts into the numeric list returned by
        /// GetLogicsHP.
        /// </summary>
        private string[] MyLogic = new string[] { "0-14213" };
        private string[] MyReadPast = new string[] { };

        private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;	// 大分類フェーズ
        #region 初期化

        //コンストラクタ
        public SBL14213HP() { }
        //探索設定VB：32ビットの整数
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

        public override long STARTDATE()
        {
            return base.STARTDATE();
        }

        public override long ENDDATE()
        {
            return base.ENDDATE();
        }

        #endregion

        #region 大分類フェーズ決定処理

        public override short SBPhase()
        {
            return MySBPhase;
        }

        #endregion

        #region 点数計算

        public override void CalcHP(
            [In] Int32 AlgoHandle,
            [In] Int32 AlgoRec,
            [In] Int32 Algologic,
            [In] Int32 Algo_Hoken_if_buf
            ) 
        {
            base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
        }

        protected override void CalcHP_Core()
        {
            int ho = 0;
            int reclist = 0;
            double keta;
            // ho stays 0 when HO_FLAG is false, so the HO_HYOUKA test further down passes and the
            // warning can be issued.
            SET_NUM(ref ho, HO_FLAG() ? ((ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_RONRI_KEKKA(PHALGO_STRUCT(), rec, logic) : 0);
            // Default divisor: with a 139 total of 500 the quotient is 500 / 200 = 2.5 before
            // KIRIAGE is applied.
            keta = 200;
            HOKEN_IF(hoken[rec].NENREI() < 6);
            reclist = SBL_SEARCH_1_BY_LC(rec, 5368, 6);
            HOKEN_IF(HOKEN_EXIST(reclist));
            // Replaces the divisor with four times the 5368 record's volume rounded by
            // R4SHA5NYUshosuu, so a rounded volume of 1.5 gives a divisor of 6.
            SET_NUM(ref keta, 4 * R4SHA5NYUshosuu(hoken[reclist].VOLUME(), 1));
            SBL_SANTEI(reclist, rec, 5368);
            HOKEN_ELSE_IF((ho & HokenDefined.HO_HYOUKA) == 0);
            OUT_WARNINGMSG(HokenDefined.halgo12_tmpstr3);
            HOKEN_END_IF();
            SETDENCD_LOC(rec, 1);
            HOKEN_END_IF();
            // This code-based price stays in use unless the calculation date is in range and
            // HO_FLAG is true.
            int ten = (int)GETTEN_CODE(70, 1011, 0, HokenDefined.TEN_JIKOKETSU_TYOKETSU_TOU());	// 7011
            HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE));
            if (HO_FLAG() != false) ten = (int)MASTER_TEN(rec);
            HOKEN_END_IF();
            // The same 139 total is used here and then stored as this record's volume, so both
            // steps see one value.
            SBL_SANTEI(rec, rec, logic, ten * KIRIAGE(SUM_YUKETU_CC_IN_1SHOHOU(139) / keta));
            SET_VOLUME(rec, SUM_YUKETU_CC_IN_1SHOHOU(139));
            reclist = SBL_SEARCH_1_BY_LC(rec, 139, 6);
            HOKEN_IF(HOKEN_EXIST(reclist));
            SBL_SANTEI(reclist, rec, 139);
            HOKEN_END_IF();
        }

        #endregion
    }
} // namespace SBLogic
