/*
 * Pricing rule for code 1780 that acts only while CHECK_KEISAN_HANNI accepts the calculation date
 * against H1804_START_DATE. Inside that check, three nested HOKEN_IF conditions must all hold
 * before SBL_SANTEI_CODE_CK runs. They are an insurance-type-4 or SEIHO_AGE70OVER test, the
 * presence of any of six codes, and an inpatient month count of at least 12.
 */
using System;
using System.Runtime.InteropServices;
using SBLBase;

namespace SBLogic
{
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	[Guid("b358c377-1e66-4ea9-beb9-fa19b93c0b94")]
	public class SBL1780HP:SBLBaseHP,ISBLogicHP
	{

		private string[] MyLogic = { "0-1780" };
		private string[] MyReadPast = { };
        private Int16 MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public override UInt32[] GetLogicsHP()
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

        public override Int16 SBPhase()
        {
            return MySBPhase;
        }

		public override void CalcHP(Int32 AlgoHandle, Int32 AlgoRec, Int32 Algologic, Int32 Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		/// <summary>
		/// This is a plain C# date check, so from H1804_START_DATE on the rule does nothing at all.
		/// It does not go through the HOKEN_ELSE path.
		/// </summary>
		protected override void CalcHP_Core()
		{
			// HP通常1804-------------------------------------------------
			if (CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), 0, HokenDefined.H1804_START_DATE))
			{
				// Because || short-circuits, SEIHO_AGE70OVER is not called when
				// MI_SBL_HAS_HOKENSHURUI already reports type 4.
				HOKEN_IF(((SailBoatLib.ISBLFunction)HokenDefined.SBLF).MI_SBL_HAS_HOKENSHURUI(PHALGO_STRUCT(), 4) || SEIHO_AGE70OVER(rec));
				// The searches run in the order 7001, 7002, 7003, 7007, 7008, 7012 and stop at the
				// first one HOKEN_EXIST accepts, so later codes are not searched after a hit.
				HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7001, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
					|| HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7002, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
					|| HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7003, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
					|| HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7007, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
					|| HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7008, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0))
					|| HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 7012, 6, 0, 0, 0, 0, HokenDefined.R_MUKOU_MUSHI_REC, 0, 0, 0, 0)));
				// A NYUIN_GETU of 12 passes and 11 fails. On a failure, && skips the IS_NYUIN
				// call.
				HOKEN_IF(hoken[rec].NYUIN_GETU() >= 12 && hoken[rec].IS_NYUIN());
				SBL_SANTEI_CODE_CK(rec, 2, 0, 0, 2, 96, 1, logic, hoken[rec].SHOCHI_ID3(), hoken[rec].SHOCHI_NCODE(), 0);
				// These three HOKEN_END_IF calls close the three HOKEN_IF calls above, innermost
				// first.
				HOKEN_END_IF();
				HOKEN_END_IF();
				HOKEN_END_IF();
			}
		}
	}
}
