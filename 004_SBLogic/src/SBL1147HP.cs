/*
 * Books the master points for the current record and, for patients under six, adds a surcharge
 * whose form depends on the calculation date. From H2204 on, earlier records with LC 14267 or
 * 14268 pick a price slot, and the surcharge goes through SBL_KASAN_AND_SETLOC, which fills
 * kingaku and may move rec. From H1804 on it is a plain KASAN with slot 0, and before that a KASAN
 * with slot 1. Every HOKEN_IF and HOKEN_ELSE_IF here must stay matched with its HOKEN_END_IF.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    //医療券２＿超重症児（者）入院診療加算
    //oya1147
    [Guid("39125F52-E779-40DD-AA18-59CAFEEB79CA")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1147HP : SBLBaseHP, ISBLogicHP
    {
        //oya1147
        string[] MyLogic = new string[] { "0-1147" };
        //oya1147
        string[] MyReadPast = new string[] { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL1147HP()
        {
        }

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
            int kingaku = 0;

            SBL_SANTEI(rec, rec, logic, hoken[rec].MASTER_TEN(), 1);
            // 6歳未満の場合、加算する
            HOKEN_IF(hoken[rec].NENREI() < 6); 
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H2204_START_DATE,HokenDefined.KEISAN_END_DATE));
				// loc picks the GETTEN_CODE slot: 0 when neither search hits, 2 for LC 14267 and 3
				// for LC 14268; 14267 is tested first, so when both exist loc ends at 2.
				int loc = 0;
                HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14267,(SearchPeriod)6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)));
                SET_NUM(ref loc, 2);
                HOKEN_ELSE_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14268,(SearchPeriod)6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0)));
                SET_NUM(ref loc, 3);
	            HOKEN_END_IF();
	            SBL_KASAN_AND_SETLOC(
					HokenDefined.CM_KASAN,
					HokenDefined.CM_KATETERU_NYUYOUJI,
					(double)GETTEN_CODE(HokenDefined.CM_KASAN, HokenDefined.CM_KATETERU_NYUYOUJI,loc,500),
					ref kingaku,
					ref rec);
                // Records kingaku and loc together, after SBL_KASAN_AND_SETLOC has filled kingaku
                // and possibly moved rec.
                SET_HOKEN_SEQ(kingaku, loc);
            HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H1804_START_DATE,HokenDefined.KEISAN_END_DATE));
                KASAN(HokenDefined.CM_KASAN,
		             HokenDefined.CM_KATETERU_NYUYOUJI,
		             (double)GETTEN_CODE(HokenDefined.CM_KASAN,HokenDefined.CM_KATETERU_NYUYOUJI,0,500));
                if (HO_FLAG())
                {
                    rec = REC();
                }
            HOKEN_ELSE();
                // Before H1804 the GETTEN_CODE fallback is 300 with slot 1, against 500 with slot
                // 0 in the branch above.
                KASAN(HokenDefined.CM_KASAN,
		             HokenDefined.CM_KATETERU_NYUYOUJI,
		             (double)GETTEN_CODE(HokenDefined.CM_KASAN,HokenDefined.CM_KATETERU_NYUYOUJI,1,300));
                if (HO_FLAG())
                {
                    rec = REC();
                }
            HOKEN_END_IF();
            HOKEN_END_IF();
        }
    }

}
