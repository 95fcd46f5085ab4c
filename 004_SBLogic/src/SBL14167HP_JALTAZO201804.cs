/*
 * Scores logic 14167 against an earlier record found by SBL_SEARCH_1_BY_CODE on ID_SUUJI_SHUSHOKU.
 * With no such record, MASTER_TEN is taken through SBL_SANTEI. A record found within R_6MONTH goes
 * through SBL_SANTEI_CK, and one found outside that period makes the current record HO_MUKOU. A
 * separate HOKEN_IF block then adds a time-based surcharge when the visit lasts over 60 minutes.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;
namespace SBLogic
{
    [ClassInterface(ClassInterfaceType.None), AutomationProxy(false)]
    public class SBL14167HP_JALTAZO201804 : SBLBaseHP_JALTAZO201804, ISBLogicHP
    {
        string[] MyLogic = { "0-14167" };
        string[] MyReadPast = { "14167,月,0,1,14167,0,0,0,1" };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

        public SBL14167HP_JALTAZO201804() { }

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

        public override Int64 STARTDATE()
        {
            return base.STARTDATE();
        }

        public override Int64 ENDDATE()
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
            int h = 0;

            int prfatigue;

            prfatigue = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.ID_SUUJI_SHUSHOKU, 0, -1, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0);

            HOKEN_IF(!HOKEN_EXIST(prfatigue));

            SBL_SANTEI(rec, rec, logic, MASTER_TEN(rec), 1);

            // A nonzero CHECK_KIKANNAI result counts as inside the period, and the two ELSE_IF
            // tests split the found case on that one result.
            HOKEN_ELSE_IF(HOKEN_EXIST(prfatigue) && CHECK_KIKANNAI(HokenDefined.R_6MONTH, prfatigue) != 0);
            SBL_SANTEI_CK(rec, 5, 0, 0, 0, 0, 1, logic, hoken[rec].MASTER_TEN());
            HOKEN_ELSE_IF(HOKEN_EXIST(prfatigue) && CHECK_KIKANNAI(HokenDefined.R_6MONTH, prfatigue) == 0);
            SBL_JYOUTAI_KETUSTEI(rec,logic, HokenDefined.HO_MUKOU);
            HOKEN_END_IF();

            HOKEN_IF(hoken[rec].OUSHIN_JIKAN() > 60);
            // The excess over 60 minutes is divided by 30.0 and passed to KIRIAGE before being
            // multiplied by the GETTEN_CODE value. For 95 minutes the quotient is 1.1667, and the
            // 30.0 literal keeps it fractional instead of giving an integer quotient.
            KASAN_AND_SETLOC_STR(HokenDefined.CM_KASAN, HokenDefined.CM_OU_JIKAN, GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_OU_JIKAN, 0, 100) * KIRIAGE((hoken[rec].OUSHIN_JIKAN() - 60) / 30.0), ref h, HokenDefined.halgo2_tmpstr3);
            // h starts at 0 and is filled through ref. When HO_FLAG() is true, rec is reloaded
            // from REC() so the following calls use that index, and SETDENCD_LOC runs on h only
            // when HOKEN_EXIST(h) holds.
            if (HO_FLAG()) rec = REC();
            HOKEN_IF(HOKEN_EXIST(h));
            SETDENCD_LOC(h, 1);
            HOKEN_END_IF();
            SET_PRITY_CODE_INSHOHU(HokenDefined.CM_KASAN, HokenDefined.CM_OU_JIKAN, 3);
            HOKEN_END_IF();


        }
    }
}
