/*
 * Handles one logic number, but only when the calculation date is in the range from 0 to H1804;
 * for later dates CalcHP_Core does nothing. Inside that range, four nested HOKEN_IF conditions
 * apply. The first is an insurance-kind test or an over-70 test, the second a hit for any of six
 * LCs, and the third an inpatient stay of at least twelve months. The last is a date test that
 * chooses between SBL_SANTEI_CODE_CK_WITH_BUI and SBL_SANTEI_CODE_CK.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    //医療券２＿疾患別リハビリテーション導入初期加算
    //oya1685
    [Guid("A529FEB9-98F1-4234-8587-0FCB2182A767")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1685HP : SBLBaseHP, ISBLogicHP
    {
        //oya1685
        string[] MyLogic = new string[] { "0-1685" };
        //oya1685
        string[] MyReadPast = new string[] { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL1685HP()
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
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE))
            {
                HOKEN_IF(
			        ((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4)  ||
			        SEIHO_AGE70OVER(rec));

				//運動器リハビリの場合（小児・運動器リハ、介護保険適応）算定外かどうかチェック
				HOKEN_IF(
					HOKEN_EXIST(SBL_SEARCH_1_BY_LC( rec , 7001,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0 )) || 
					HOKEN_EXIST(SBL_SEARCH_1_BY_LC( rec , 7002,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0 )) || 
					HOKEN_EXIST(SBL_SEARCH_1_BY_LC( rec , 7003,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0 )) || 
					HOKEN_EXIST(SBL_SEARCH_1_BY_LC( rec , 7007,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0 )) || 
					HOKEN_EXIST(SBL_SEARCH_1_BY_LC( rec , 7008,6,0,0,0,0,HokenDefined.R_MUKOU_MUSHI_REC,0,0,0,0 )) || 
					HOKEN_EXIST(SBL_SEARCH_1_BY_LC( rec , 7012,6,0,0,0,0,0,0,0,0,0 ))
				);

				// Both parts are needed: twelve months with IS_NYUIN() false fails, and so do
				// eleven months in hospital.
				HOKEN_IF(hoken[rec].NYUIN_GETU() >= 12 && hoken[rec].IS_NYUIN());
					
				HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(),HokenDefined.H8_START_DATE,HokenDefined.KEISAN_END_DATE));
					// oya1685
					//８＿１＿１＿疾患別リハビリテーション導入初期加算（廃用以外） 廃用以外は、特殊事例のみ算定
					SBL_SANTEI_CODE_CK_WITH_BUI(rec, 2, 0, 0, 2, 96, 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 0);
					// Both branches pass identical arguments; only the called method differs.
					HOKEN_ELSE();
					// oya1685
					SBL_SANTEI_CODE_CK(rec, 2, 0, 0, 2, 96, 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 0);
				// The four HOKEN_END_IF calls close, innermost first, the date, stay-length, LC
				// and insurance-kind conditions.
				HOKEN_END_IF();
				HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();
            }
		}
    }
}
