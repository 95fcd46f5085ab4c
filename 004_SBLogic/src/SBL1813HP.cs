/*
 * Applies one logic number through MUKOU_KO_LC_ID1_REI_REIS, with the arguments chosen by
 * calculation date. From H2404 on, the stay length in days chooses between two code lists; from H8
 * to H2404 the shorter list is used. For other dates, 7005 and a list of HokenDefined kind values
 * are passed instead. Each dated branch ends with return, so no later branch runs for the same
 * record. The code lists contain 0 placeholders, which are filled with logic and with
 * LogicPair.GetLogic(1423,17000) before the call.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
    //医療券２＿重症児（者）入院医療管理料
    //oya1813
    [Guid("F9FFD677-BE74-434A-AB05-3C8CD82CBA04")]
    [ClassInterface(ClassInterfaceType.None)]
    [AutomationProxy(false)]
    public class SBL1813HP : SBLBaseHP, ISBLogicHP
    {
        //oya1813
        string[] MyLogic = new string[] { "0-1813" };
        //oya1813
        string[] MyReadPast = new string[] { };

        short MySBPhase = HokenDefined.SBPHASE_DEFAULT;



        public SBL1813HP()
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
            int nyuinMonths = 0;

            int nyuinNissuu = 0;
            int nyuinDays = 0;

            uint[] yousan;
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2404_START_DATE, HokenDefined.KEISAN_END_DATE))
            {
                // 入院期間算定
                ((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_GET_NYUIN_PERIOD(PHALGO_STRUCT(), rec, out nyuinMonths, out nyuinDays, out nyuinNissuu);

                // For example, 60 days selects the first list, which also carries 14260, and 61
                // days takes the HOKEN_ELSE list without it; C# itself executes both calls below,
                // and the length test reaches them only through HOKEN_IF.
                HOKEN_IF(nyuinNissuu <= 60);
                uint[] yousan_code = new uint[] {
				    1925,	// 公費変更
				    0,
				    5469,	// 入院基本料
				    981,	// 特定入院基本料II
				    989,	// 特定入院基本料XX
				    997,	// 特定入院基本料X
				    4881,	// なし/初診料
				    5509,	// 画像診断
				    5510,	// 投薬
				    5503,	// 注射
				    5505,	// リハ
				    14801,	// 入院基本料加算
				    18034,	// 外泊時実施加算
				    14260,	// 看護職員夜勤等加算
				    0,
				    0
			    };
                // Index 1 is the first 0 placeholder in this 16-entry list, and it becomes logic.
                yousan_code.SetValue(logic, 1);
                // Index 14 is the second placeholder; index 15 stays 0, and each list passed here
                // ends in 0.
                yousan_code.SetValue(LogicPair.GetLogic(1423,17000), 14);

                MUKOU_KO_LC_ID1_REI_REIS(
                    HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC | HokenDefined.R_REIS_KO_YUKOU,
                    logic,
                    992,	// 食事療養
                    null,
                    yousan_code,
                    new uint[] { 
                        5895, // 認知症専門ケア加算1
                        logic, // 入院医療管理料(依頼票)
                        0
                    }
                );
                HOKEN_ELSE();
                yousan = new uint[] {
				    1925,	// 公費変更
				    0,
				    5469,	// 入院基本料
				    981,	// 特定入院基本料II
				    989,	// 特定入院基本料XX
				    997,	// 特定入院基本料X
				    4881,	// なし/初診料
				    5509,	// 画像診断
				    5510,	// 投薬
				    5503,	// 注射
				    5505,	// リハ
				    14801,	// 入院基本料加算
				    18034,	// 外泊時実施加算
				    0,
				    0
			    };
                // This list has 15 entries, one fewer than the list above because 14260 is absent,
                // so the pair goes to index 13 and index 14 stays 0.
                yousan.SetValue(logic, 1);
                yousan.SetValue(LogicPair.GetLogic(1423, 17000), 13);
                MUKOU_KO_LC_ID1_REI_REIS(
                    HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC | HokenDefined.R_REIS_KO_YUKOU,
                    logic,
                    992,	// 食事療養
                    null,
                    yousan,
                    new uint[] { 5895, logic, 0 }
                );
                HOKEN_END_IF();
                return;
            }
            // Dates between H8 and H2404 reuse the same shorter list as the HOKEN_ELSE branch
            // above.
            if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H2404_START_DATE))
            {
                yousan = new uint[] {
				    1925,	// 公費変更
				    0,
				    5469,	// 入院基本料
				    981,	// 特定入院基本料II
				    989,	// 特定入院基本料XX
				    997,	// 特定入院基本料X
				    4881,	// なし/初診料
				    5509,	// 画像診断
				    5510,	// 投薬
				    5503,	// 注射
				    5505,	// リハ
				    14801,	// 入院基本料加算
				    18034,	// 外泊時実施加算
				    0,
				    0
			    };
                yousan.SetValue(logic, 1);
                yousan.SetValue(LogicPair.GetLogic(1423, 17000), 13);

                MUKOU_KO_LC_ID1_REI_REIS(
                    HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC | HokenDefined.R_REIS_KO_YUKOU,
                    logic,
                    992,	// 食事療養
                    null,
                    yousan,
                    new uint[] { 5895, logic, 0 }
                );
                return;
            }

            // This fallback covers dates outside both ranges: 7005 replaces 992, and the fourth
            // argument is a 0-ended list of HokenDefined kinds instead of null. No code list is
            // passed, and the last list holds only 5895 and 0.
            MUKOU_KO_LC_ID1_REI_REIS(
                HokenDefined.R_1DAY | HokenDefined.R_NYUIN_REC | HokenDefined.R_REIS_KO_YUKOU,
                logic,
                7005,
                new uint[] {
                    (uint)HokenDefined.NAIHUKU,
                    (uint)HokenDefined.TONHUKU,
                    (uint)HokenDefined.GAIYOU,
                    (uint)HokenDefined.CHUYAKU,
                    (uint)HokenDefined.KENSA,
                    (uint)HokenDefined.CHUSHA,
                    0
                },
                null,
                new uint[] { 5895, 0 }
            );
        }
    }
}
