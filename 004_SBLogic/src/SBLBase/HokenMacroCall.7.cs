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
		public int SBL_NYUIN_GENGAKU(int rec, ref int ten, bool Ryouyou_mode, bool flag1, bool flag2, bool flag3)
		{
			return SBLF.MI_SBL_NYUIN_GENGAKU(PHALGO_STRUCT(), rec, ref ten, Ryouyou_mode ? 1 : 0, flag1 ? 1 : 0, flag2 ? 1 : 0, flag3 ? 1 : 0);
		}
	}
}
