using System;

using SailBoatLib;

namespace SBLBase
{
	public abstract partial class HokenMacroCall : HokenDefined
	{
		/// <summary>
		/// COUNT_SUM_LC( HANI, LOGIC, FLAG, PCOUNT, PSUM ): 範囲内のロジックの件数と総点.
		/// </summary>
		public void COUNT_SUM_LC(int HANI, uint[] LOGIC, int FLAG, out int COUNT, out float SUM)
		{
			int pCount = 0;
			int pCOMEHNOCT = 0;
			int pDAYSCT = 0;
			COUNT = 0;
			SUM = 0;
			COUNT_SUM_LC_1(REC(), HANI, FLAG, LOGIC, new uint[] { 0 }, ref COUNT, ref SUM, 0,
				new uint[] { 0 }, new uint[] { 0 }, new uint[] { 0 }, ref pCount, 0,
				new uint[] { 0 }, new uint[] { 0 }, ref pCOMEHNOCT, ref pDAYSCT, 0, 0);
		}

		public void COUNT_SUM_LC(int HANI, uint[] LOGIC, int FLAG, out int COUNT, out int SUM)
		{
			float fSum;
			COUNT_SUM_LC(HANI, LOGIC, FLAG, out COUNT, out fSum);
			SUM = (int)fSum;
		}

		/// <summary>
		/// 入院料の減額
		/// </summary>
		public int SBL_NYUIN_GENGAKU(int Rec, ref int Ten, bool oyado, bool renewFlagOn, bool Nekiri = true, bool Mibirai = true)
		{
			// Nekiri and Mibirai default to true, as the short overloads above fix them.
			return SBLF.MI_SBL_NYUIN_GENGAKU(PHALGO_STRUCT(), Rec, ref Ten, oyado ? 1 : 0, renewFlagOn ? 1 : 0, Nekiri ? 1 : 0, Mibirai ? 1 : 0);
		}
	}
}
