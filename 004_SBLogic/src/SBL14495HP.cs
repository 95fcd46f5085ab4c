/*
 * Builds a combined count record for logic 14495 from earlier records that share the current
 * record's ku_dencd. It sums their id_12 values and scales the sum by id_14 and by a factor chosen
 * from logics 6357 to 6360. It then adds a new total record through MAKE_TOTAL and marks each
 * summed record with logic 16558 as HO_MUKOU. The work runs only once per group: for the matching
 * record with the highest index.
 */
using SailBoatLib;
using System;
using System.Runtime.InteropServices;
using SBLBase;


namespace SBLogic
{
	/// <summary>
	/// imRE:再診料の逓減制の例外に対応できる算定回数まとめコードの対応
	/// </summary>
	[Guid("1FBA822B-3504-4c49-B736-DA6A8314E8DB")]
	[ClassInterface(ClassInterfaceType.None)]
	[AutomationProxy(false)]
	public class SBL14495HP : SBLBaseHP, ISBLogicHP
	{
		private string[] MyLogic = { "0-14495" };
		/// <summary>
		/// Empty, so ReadPast returns an empty array, not null.
		/// </summary>
		private string[] MyReadPast = {  };
		private short MySBPhase = HokenDefined.SBPHASE_DEFAULT;

		public SBL14495HP() : base()
		{
		}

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
			return (MySBPhase);
		}

		//＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝＝
		//ＬＯＧＩＣ部

		/// <param name="AlgoHandle"></param>
		/// <param name="AlgoRec"></param>
		/// <param name="Algologic"></param>
		/// <param name="Algo_Hoken_if_buf"></param>
		public override void CalcHP(int AlgoHandle, int AlgoRec, int Algologic, int Algo_Hoken_if_buf)
		{
			base.CalcHP(AlgoHandle, AlgoRec, Algologic, Algo_Hoken_if_buf);
		}

		protected override void CalcHP_Core()
		{

			//再診料の逓減制の例外に対応できる算定回数まとめコード
			if (HokenDefined.Hoken7Mode)
			{
				return;
			}
			if (hoken[rec].SHOCHI_ID3() == HokenDefined.CM_KASAN)
			{
				return;  //重複で生成された逓減制例外の算定回数まとめコードは処理できないため抜ける
			}
			int i, j, k, iCalcTarget, CalcResult;
			// SBL_SEARCH_BY_LC fills this array, and only its first iMaeGetai entries are read
			// below as record indexes.
			Array patterns = new int[31];       //配列はIDLと統一しておく
			int iMaeGetai = SBL_SEARCH_BY_LC(rec, logic, 2, 0, 0x50, 0, 0x60, 0, 0, 0, 0, 0, ref patterns);
			uint ku_dencd = hoken[rec].ku_dencd;
			bool bGetaiFound = true;
			int iMaeTeisyokuCount = 0;
			System.Collections.Generic.List<int> reci_lst = new System.Collections.Generic.List<int>();
			for (j = 0; j < iMaeGetai; j++)
			{
				int ci = (int)patterns.GetValue(j);
				if (hoken[ci].ku_dencd == ku_dencd)
				{
					// This check makes only the last record of a group do the work. For example,
					// if matches are 3, 5 and 8, rec 8 proceeds and recs 3 and 5 return.
					if (ci > rec)
					{
						bGetaiFound = false;
						break;
					}
					iMaeTeisyokuCount += (int)hoken[ci].id_12;
					reci_lst.Add(ci);
				}
			}
			if (!bGetaiFound)
			{
				return;
			}

			int cal_num = (int)hoken[rec].id_14;
			CalcResult = iMaeTeisyokuCount;

			// Each lookup checks whether its logic number is found for rec; the first one found in
			// the chain below decides the factor.
			i = SBL_SEARCH_1_BY_LC(rec, 6357, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			j = SBL_SEARCH_1_BY_LC(rec, 6358, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			k = SBL_SEARCH_1_BY_LC(rec, 6359, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);
			iCalcTarget = SBL_SEARCH_1_BY_LC(rec, 6360, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0);

			HOKEN_IF(HOKEN_EXIST(i));
			// Example: id_12 total 12 with id_14 500 gives 12*500/1000 = 6. Logic 6358 then scales
			// this to 6*0.9 = 5.4 before the outer R4SHA5NYU, and 6359 and 6360 use 0.8 and 0.3.
			// If none is found, the unscaled value is used, the same as when 6357 is found.
			SET_NUM(ref CalcResult, R4SHA5NYU((double)CalcResult * (double)cal_num / 1000));
			HOKEN_ELSE_IF(HOKEN_EXIST(j));
			SET_NUM(ref CalcResult, R4SHA5NYU(R4SHA5NYU((double)CalcResult * (double)cal_num / 1000) * 0.9));
			HOKEN_ELSE_IF(HOKEN_EXIST(k));
			SET_NUM(ref CalcResult, R4SHA5NYU(R4SHA5NYU((double)CalcResult * (double)cal_num / 1000) * 0.8));
			HOKEN_ELSE_IF(HOKEN_EXIST(iCalcTarget));
			SET_NUM(ref CalcResult, R4SHA5NYU(R4SHA5NYU((double)CalcResult * (double)cal_num / 1000) * 0.3));
			HOKEN_ELSE();
			SET_NUM(ref CalcResult, R4SHA5NYU((double)CalcResult * (double)cal_num / 1000));
			HOKEN_END_IF();

			// 摘要欄編集
			int iNewrecLn = HokenDefined.R_1SHOHOU;
			// The second slot stays zero from array initialisation.
			uint[] logics = new uint[2];
			logics[0] = logic;
			int iNewrec = MAKE_TOTAL(iNewrecLn, logics, HokenDefined.CM_KASAN, HokenDefined.TOTAL_KAIGOSHOGUUKAIZEN_KASAN, 1, CalcResult);
			if (HOKEN_EXIST(iNewrec))
			{
				hoken[iNewrec].ku_dencd = ku_dencd;
				hoken[iNewrec].status.total_de_tukurareta = 0;
				// The upper bound is exclusive, so logic numbers 6000 through 6998 are scanned.
				for (uint ui = 6000; ui < 6999; ui++)
				{
					if (HOKEN_EXIST(SBL_SEARCH_1_BY_LC(rec, ui, 8, 0, 0, 0, 0, 0, 0, 0, 0, 0)))
					{
						ADD_LOGIC_TO_HOKEN_STRUCT(iNewrec, (int)ui);      //合算コード
					}
				}

				IMCINF07 inf = (IMCINF07)HokenDefined.HC07;
				inf.MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), iNewrec, (int)logic, HokenDefined.HO_HYOUKA);    //合算摘記に保健所見を付加
			}

			//既摘記CDの保健所見をERRORにする
			for (int n = 0; n < reci_lst.Count; n++)
			{
				i = reci_lst[n];
				IMCINF07 inf = (IMCINF07)HokenDefined.HC07;
				inf.MI_SETRONRIKEKKA(PHALGO_STRUCT(), rec, RET_HO_FLAG(), i, 16558, HokenDefined.HO_MUKOU);
			}
		}
	}

}
