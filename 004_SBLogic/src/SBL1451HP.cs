/*
 * Works out a charge from a count of images and a set of per-item point values. It then adds extra
 * amounts chosen by a date range and by patient category. CalcHP_Core first builds two running
 * sums from GETTEN values scaled by that count. Presence checks from SBL_SEARCH_1_BY_LC then zero
 * or halve parts of those sums before one SBL_SANTEI posts the total. The image-based sum is then
 * rebuilt and used for the additions through KASAN. Conditions open with HOKEN_IF and close with a
 * matching HOKEN_END_IF, and the pairs must stay balanced.
 */
using System;
using System.Runtime.InteropServices;
using SailBoatLib;
using SBLBase;

namespace SBLogic
{
	[Guid("33f51ae1-df82-4758-b26a-825cde922419")]

	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL1451HP : SBLBase.SBLBaseHP, ISBLogicHP
	{
		#region membsers...
				
		/// <summary>
		/// The single logic entry parsed by ParseMyLogic in GetLogicsHP.
		/// </summary>
		private string[] MyLogic = new string[] { "0-1451" };
		/// <summary>
		/// No past records are requested, so ReadPast returns an empty array.
		/// </summary>
		private string[] MyReadPast = new string[] {  };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;
		#endregion
		
		#region ISBLogicHPメンバの実装
		public override uint[] GetLogicsHP()
		{
			return ParseMyLogic(MyLogic);
		}
		public override string[] ReadPast()
		{
			return MyReadPast;
		}			
		/// <summary>
		/// SBLが実行される最初に実行されます。
		/// </summary>
		public override void Init(object[] oVT )
		{
			base.Init (oVT);
		}
		public override long STARTDATE()
		{
			return base.STARTDATE ();
		}
		public override long ENDDATE()
		{
			return base.ENDDATE ();
		}
		public override short SBPhase()
		{
			return MySBPhase;
		}
		/// <summary>
		/// オブジェクトの初期化(前回レコードの読込み)
		/// </summary>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP (AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}
		#endregion
		protected override void CalcHP_Core()
		{
			// result_I starts at -1 rather than 0; it is overwritten by the search before any use.
			int i = 0, j = 0, k = 0, e1 = 0, e2 = 0, c = 0, result = 0, result_I = -1;
			double ten_sum_zokuei = 0, ten_sum = 0, d1 = 0, d2 = 0, d3 = 0;
			int i4 = 0, p = 0;

			//---枚数による点数計算
			c = COUNT_SATUEI_KAISU(rec);
			// c holds the image count; ten_sum_zokuei combines GETTEN items 2 and 3 of 1451, with
			// the digital flag choosing the default for item 2.
			ten_sum_zokuei = SUM_SATUEI_TEN_DOUBLE(0, GETTEN(rec, 1451, 93, 1000, 2, HokenDefined.TEN_ZOEIZAISATUEI(IsDigitalSatsuei(rec))) + GETTEN(rec, 1451, 93, 1000, 3, HokenDefined.TEN_NOSITUKASAN()), c);
			ten_sum = SUM_SATUEI_TEN_DOUBLE(GETTEN(rec, 1451, 93, 1000, 1, HokenDefined.TEN_ZOEIZAISINDAN()), 0, c);
			// p seeds the default for GETTEN item 4 in the final total; the blocks below may zero
			// it.
			p = HokenDefined.TEN_TOSISINDAN();
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5897, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			// HOKEN_IF is an ordinary call and does not skip the statements after it, so a plain
			// C# assignment needs its own HO_FLAG() check.
			if (HO_FLAG())
			{
				// Removes half of item 1 once; 2f makes the division floating-point, so an odd
				// value keeps its .5.
				ten_sum = ten_sum - GETTEN(rec, 1451, 93, 1000, 1, HokenDefined.TEN_ZOEIZAISINDAN()) / 2f;
			}
			HOKEN_END_IF();
			result = SBL_SEARCH_1_BY_LC(rec, 14312, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			i = SBL_SEARCH_1_BY_LC(rec, 4042, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			j = SBL_SEARCH_1_BY_LC(rec, 5894, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			k = SBL_SEARCH_1_BY_LC(rec, 4041, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			result_I = SBL_SEARCH_1_BY_LC(rec, 5893, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			// Holds when 14312 is found, or when 4042 and 5894 are both found, and when 4041 and
			// 5893 are not both found. For example, 14312 plus 4041 without 5893 passes, so the
			// diagnosis sum and p are zeroed.
			HOKEN_IF((HOKEN_EXIST(result) || (HOKEN_EXIST(i) && HOKEN_EXIST(j))) && (!HOKEN_EXIST(k) || !HOKEN_EXIST(result_I)));
			SET_NUM(ref ten_sum, 0);
			SET_NUM(ref p, 0);
			HOKEN_END_IF();

			// Finding 14321 zeroes all three components.
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 14321, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0)));

			SET_NUM(ref ten_sum_zokuei, 0);
			SET_NUM(ref ten_sum, 0);
			SET_NUM(ref p, 0);

			HOKEN_END_IF();

			// Finding 14692 zeroes only p.
			i4 = SBL_SEARCH_1_BY_LC(rec, 14692, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			HOKEN_IF(HOKEN_EXIST(i4));
			SET_NUM(ref p, 0);
			HOKEN_END_IF();


			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			// When 5027 is found, both sums are halved before R4SHA5NYU, but the GETTEN item-4
			// term is added unhalved. The int cast is applied to the whole sum.
			SBL_SANTEI(rec, rec, logic, (int)(R4SHA5NYU(ten_sum_zokuei / 2) + R4SHA5NYU(ten_sum / 2) + GETTEN(rec, 1451, 93, 1000, 4, p)), 1);
			HOKEN_ELSE();
			SBL_SANTEI(rec, rec, logic, (int)(R4SHA5NYU(ten_sum_zokuei) + R4SHA5NYU(ten_sum) + GETTEN(rec, 1451, 93, 1000, 4, p)), 1);
			HOKEN_END_IF();


			// The sum is rebuilt from scratch, so any zeroing above does not reach the additions.
			ten_sum_zokuei = SUM_SATUEI_TEN_DOUBLE(0, GETTEN(rec, 1451, 93, 1000, 2, HokenDefined.TEN_ZOEIZAISATUEI(IsDigitalSatsuei(rec))) + GETTEN(rec, 1451, 93, 1000, 3, HokenDefined.TEN_NOSITUKASAN()), c);
			// This outer block, keyed on c, is closed by the second HOKEN_END_IF at the end of the
			// method.
			HOKEN_IF(c);
			HOKEN_IF(HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, 5027, 6, 0, 0, 0, 0, 0, 0, 0, 0, 0)));
			SET_NUM(ref ten_sum_zokuei, ten_sum_zokuei / 2.0);
			HOKEN_END_IF();

			// From H2804_START_DATE the three multipliers are 1.8, 1.5 and 1.3. From H8_START_DATE
			// they are 1.3 and 1.15, and before that 1.1 and 1.05.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
			SET_NUM(ref d1, 1.8);
			SET_NUM(ref d2, 1.5);
			SET_NUM(ref d3, 1.3);
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H8_START_DATE, HokenDefined.H2804_START_DATE));
			SET_NUM(ref d1, 1.3);
			SET_NUM(ref d2, 1.15);
			HOKEN_ELSE();
			SET_NUM(ref d1, 1.1);
			SET_NUM(ref d2, 1.05);
			HOKEN_END_IF();


			// The age limits use H9_START_DATE for their middle range, not H8_START_DATE as the
			// multipliers do.
			HOKEN_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H2804_START_DATE, HokenDefined.KEISAN_END_DATE));
			SET_NUM(ref e1, 3);
			SET_NUM(ref e2, 6);
			HOKEN_ELSE_IF(CHECK_KEISAN_HANNI(GET_KEISAN_DATE(), HokenDefined.H9_START_DATE, HokenDefined.H2804_START_DATE));
			SET_NUM(ref e1, 3);
			HOKEN_ELSE();
			SET_NUM(ref e1, 2);
			HOKEN_END_IF();
			
			// Only the first matching branch adds. With ten_sum_zokuei 100 and d1 1.8, the
			// addition is R4SHA5NYU(180) minus R4SHA5NYU(100). An age of 2 with e1 3 selects the
			// d2 branch instead.
			HOKEN_IF(hoken[rec].IsSHINSEIJI());
			KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_SINSEI, R4SHA5NYU(ten_sum_zokuei * d1) - R4SHA5NYU(ten_sum_zokuei));
			if (HO_FLAG())
			{
				// When the branch holds, rec is reloaded from REC() after the addition.
				rec = REC();
			}
			HOKEN_ELSE_IF((hoken[rec].NENREI() < e1));
			KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_NYUYOU, R4SHA5NYU(ten_sum_zokuei * d2) - R4SHA5NYU(ten_sum_zokuei));
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_ELSE_IF((hoken[rec].NENREI() < e2));
			KASAN(HokenDefined.CM_KASAN, HokenDefined.CM_SATUEI_YOUJI, R4SHA5NYU(ten_sum_zokuei * d3) - R4SHA5NYU(ten_sum_zokuei));
			if (HO_FLAG())
			{
				rec = REC();
			}
			HOKEN_END_IF();
			HOKEN_END_IF();
		}
	}
}
