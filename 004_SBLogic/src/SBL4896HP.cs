/*
 * Decides whether logic 4896 is counted and reduced on the current record. It stops early when no
 * 2776 item exists. It then builds jihihanteiKasanFlg and kbt from a chain of checks that differs
 * for Rousai records, and sets Hifirst when no matching 5907 item is found. Only when rec has no
 * 10007 logic and the flag is still 0 does it count days with SBL_COUNT_SUM_LC_COMEH_DAYS. A
 * result of 10 or more triggers GENNGAKU(0.7, 2) and the follow-on checks.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[AutomationProxy(false)]
	[Guid("a8c14ec1-1f8e-4b28-ba50-ce5a54911f51")]
	[ClassInterface(ClassInterfaceType.None)]
	public class SBL4896HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-4896" };
		private string[] MyReadPast = { "4896,月,0,1,5450,0,0,0,1", "4896,月,0,1,5452,0,0,0,1", "4896,月,0,1,5500,0,0,0,1", "4896,月,0,1,5907,0,0,0,1", "4896,月,0,1,5374,0,0,0,1" };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL4896HP() { }
		
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}
		public override void Init(Object[] oVT)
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

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{
			int newrec = 0;
			int zaitakuShoshinHandle = 0;
			int jihihanteiKasanFlg = 0;
			float zeirituKasanKeisu = 0;
			int kbtJ = 0;
			int Hifirst = 0;
 
            //常勤医師配置区分の取得
            int Jyoukin = SBL_SEARCH_1_BY_LC(rec, 2776, HokenDefined.ID_TENSU, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);

            //設定が無い場合は終了
            HOKEN_IF(HOKEN_NOT_EXIST(Jyoukin));
                // The early return closes the open HOKEN_IF first, so the HOKEN_ calls stay paired
                // on both paths.
                if (HO_FLAG()) 
                {
                    HOKEN_END_IF();
                    return;                
                }
            HOKEN_END_IF();

			int Kakudo = 0;
			int ShoshinHandle = 0;
			int Dainitai = 0;
			int kbt = 0;

            cm_CkRihaKouRoukanjya(rec, (uint)logic, HO_FLAG(), out jihihanteiKasanFlg);

			kbt = 0;
            HOKEN_IF(HOKEN_HOUBETSU_isRousai(rec));
                //労働者災害補償保険対象
                GET_ROUSAI_JUSYIN_KAISUU(out Dainitai, out Kakudo, out ShoshinHandle, out newrec, HokenDefined.FALSE, HokenDefined.FALSE);
                // Uses the ShoshinHandle and newrec returned by the call above; a result of 0 sets
                // the flag, which blocks the count.
                HOKEN_IF(cm_CheckOverHatsuByouIn3Month(rec, (uint)logic, HO_FLAG(), ShoshinHandle, newrec, ref kbt) == 0);
                    SET_NUM(ref jihihanteiKasanFlg, HokenDefined.TRUE);//該当する
                HOKEN_END_IF();
            // For other records, cm_CkSoukiRihabiriKasan runs only while the flag is 0, and it may
            // update kbt, which the count receives.
            HOKEN_ELSE_IF(jihihanteiKasanFlg == 0);
            	cm_CkSoukiRihabiriKasan(rec, (uint)logic, HO_FLAG(), ref kbt);
            HOKEN_END_IF();

			// Hifirst stays 0 unless no 5907 item matching these criteria is found, and it is then
			// passed to the count.
			HOKEN_IF(HOKEN_NOT_EXIST(SBL_SEARCH_1_BY_LC(rec, 5907, HokenDefined.ID_BYOUMEI, HokenDefined.DO0NO, 80, HokenDefined.DO0NO, 96, HokenDefined.R_MUKOU_MUSHI_REC, HokenDefined.DO0NO, HokenDefined.DO0NO, 17, 17)));
				SET_NUM(ref Hifirst, HokenDefined.R_SAME_HOKEN3);
			HOKEN_END_IF();

			HOKEN_IF(CK_HOKEN_LOGIC_REC(rec, 10007) == 0 && jihihanteiKasanFlg == 0);
				// Only the first slot is filled; the second stays 0.
				uint[] countLogics = new uint[2];
				countLogics[0] = logic;
				// newrec and Kakudo are reused as out values, so their earlier contents are
				// replaced; newrec now holds the result compared with 10.
				SBL_COUNT_SUM_LC_COMEH_DAYS(rec, countLogics, 7, HokenDefined.ID_BYOUMEI, HokenDefined.DO0NO, 80, HokenDefined.DO0NO, 208, Hifirst, kbt, HokenDefined.DO0NO, out newrec, out zeirituKasanKeisu, out kbtJ, out Kakudo);
				// Example: a result of 9 skips the reduction, while 10 or more applies
				// GENNGAKU(0.7, 2).
				HOKEN_IF(newrec >= 10);
					GENNGAKU(0.7, 2); 
					// Finds the CM_KASAN item with CM_ROUSAI_SISI; the next branch needs both this
					// item and a 1561 item to exist.
					zaitakuShoshinHandle = SBL_SEARCH_1_BY_CODE(rec, HokenDefined.CM_KASAN, HokenDefined.CM_ROUSAI_SISI, -1, HokenDefined.ID_TENSU, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO);
					HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 1561, 8, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO, HokenDefined.DO0NO)) && HOKEN_EXIST(zaitakuShoshinHandle));
						HOKEN_IF(hoken[zaitakuShoshinHandle].HOKEN_KEISAN_KEKKA());
							HOKEN_IF(hoken[rec].HOKEN_KEISAN_KEKKA() == hoken[zaitakuShoshinHandle].HOKEN_KEISAN_KEKKA());
								APPENDBAIRITSUINSHOCHIMEI(hoken[rec].HOKEN_KEISAN_KEKKA(), 2);
							HOKEN_ELSE();
								APPENDBAIRITSUINSHOCHIMEI(hoken[rec].HOKEN_KEISAN_KEKKA(), 2);
							HOKEN_END_IF();
						HOKEN_END_IF();
					HOKEN_END_IF();
				HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
