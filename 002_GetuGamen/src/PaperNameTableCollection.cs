/*
 * Builds, for one treatment month, a list of paper IDs and names taken from the native
 * SBFutan.dll. The constructor makes two passes: first over the DLL's paper records, keeping those
 * whose validity range includes the month, then over the insurance-form entries for that month,
 * adding each nonzero ID with a name cut from its change message. The result is read through List
 * and ShinryoTsuki.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GetuGamen
{
	/// <summary>
	/// 給付管理票名リストを取得・操作するクラスです。
	/// </summary>
	public class PaperNameTableCollection
	{
		[System.Runtime.InteropServices.DllImport("SBFutan.dll", EntryPoint = "SBF_PA_GetRecordNum")]
		private static extern int SBF_PA_GetRecordNum();
		[System.Runtime.InteropServices.DllImport("SBFutan.dll", EntryPoint = "SBF_PA_GetPaperID_no")]
		private static extern int SBF_PA_GetPaperID_no(int no);
		[System.Runtime.InteropServices.DllImport("SBFutan.dll", EntryPoint = "SBF_PA_GetPaperName_no")]
		private static extern IntPtr SBF_PA_GetPaperName_no(int no, System.Text.StringBuilder buf, int size);

		[System.Runtime.InteropServices.DllImport("SBFutan.dll", EntryPoint = "SBF_PA_GetYukouKigen_no")]
		private static extern int SBF_PA_GetYukouKigen_no(int no, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] lpStaDate, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] lpEndDate);

		[System.Runtime.InteropServices.DllImport("SBFutan.dll", EntryPoint = "SBF_GetPaper_no_Date")]
		private static extern int SBF_GetPaper_no_Date(int no, int iYAKKYOKU, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] lpDate);

		[System.Runtime.InteropServices.DllImport("SBFutan.dll", EntryPoint = "SBF_GetPaperchangemsg_Date")]
		private static extern int SBF_GetPaperchangemsg_Date(int no, int iYAKKYOKU, System.Text.StringBuilder buf, int len, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] lpDate);

		[System.Runtime.InteropServices.DllImport("SBFutan.dll", EntryPoint = "SBF_PA_GetSamePaperID")]
		private static extern int SBF_PA_GetSamePaperID(int paperid);

		[System.Runtime.InteropServices.DllImport("SBFutan.dll", EntryPoint = "SBF_GetMax_HokenYousi_Date")]
		private static extern int SBF_GetMax_HokenYousi_Date([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)] byte[] lpDate);



		private List<PaperNameTable> aList = new List<PaperNameTable>();
		private DRSTsuki sinryoTsuki;

		/// <summary>
		/// 給付管理票名リストを取得・操作するクラスです。
		/// </summary>
		/// <param name="sinryoTsuki">対象診療月</param>
		public PaperNameTableCollection(DRSTsuki sinryoTsuki)
		{
			this.sinryoTsuki = sinryoTsuki;

			aList.Clear();

			// Records are indexed 0 to count minus 1, so a count of 0 or less skips this pass.
			int psize = SBF_PA_GetRecordNum();
			for (int no = 0; no < psize; no++)
			{
				System.Text.StringBuilder buf = new System.Text.StringBuilder(1024);
				// Each date buffer holds three bytes; the first is a year offset from 1900 and the
				// second a month, so 109 and 4 become 2009/04 below.
				byte[] lpStaDate = new byte[3];
				byte[] lpEndDate = new byte[3];
				int paperid = SBF_PA_GetPaperID_no(no);
				int samepaperid = SBF_PA_GetSamePaperID(paperid);
				// The name is read into a 1024-character buffer whose capacity is passed as the
				// size limit.
				IntPtr ptr = SBF_PA_GetPaperName_no(no, buf, buf.Capacity);
				string paperName = buf.ToString();

				SBF_PA_GetYukouKigen_no(no, lpStaDate, lpEndDate);
				DRSTsuki staDate = new DRSTsuki(lpStaDate[0] + 1900, lpStaDate[1]);	//+1900は必要。
				DRSTsuki endDate = new DRSTsuki(lpEndDate[0] + 1900, lpEndDate[1]); //同上

				//有効期限内であるかどうか判定
				//整理開始年月 <= 診療月 <= 整理終了年月
				if (staDate.Equals(sinryoTsuki) || staDate < sinryoTsuki)
				{
					if (endDate.Equals(sinryoTsuki) || endDate > sinryoTsuki)
					{
						// Kept only when start <= month <= end, both ends inclusive: a range
						// 2008/04 to 2009/03 keeps 2009/03 and drops 2009/04.
						PaperNameTable t = new PaperNameTable(paperid, samepaperid, paperName);
						aList.Add(t);
					}
				}
			}

			byte[] date = new byte[3];
			// The month is passed as year offset, month and day 1; the (byte) casts keep only the
			// low 8 bits of each value.
			date[0] = (byte)sinryoTsuki.YearFrom1900;
			date[1] = (byte)sinryoTsuki.Month;
			date[2] = (byte)1;
			int yakkyoku = 0;
			// The pharmacy flag is 1 only when the setting is exactly 1, otherwise 0.
			if (DrsIni.Settings.YAKKYOKU == 1)
			{
				yakkyoku = 1;
			}
			// The upper bound is inclusive, and SBF_GetMax_HokenYousi_Date is called again on
			// every iteration.
			for (int no = 0; no <= SBF_GetMax_HokenYousi_Date(date); no++)
			{
				int paperid = SBF_GetPaper_no_Date(no, yakkyoku, date);
				// Entries whose paper ID comes back 0 are skipped.
				if (paperid != 0)
				{
					System.Text.StringBuilder buf = new System.Text.StringBuilder(256);
					SBF_GetPaperchangemsg_Date(no, yakkyoku, buf, (int)256, date);
					string str = null;
					//給付管理票名に変更のある保険者であればそうする
					if (buf[0] == 0x1b)
					{
						// A message starting with the ESC character (0x1b) has its first 11
						// characters dropped, any other its first character; the rest becomes the
						// name, and the same ID fills both ID slots of the entry.
						str = buf.ToString().Substring(11);
					}
					else
					{
						str = buf.ToString().Substring(1);
					}
					PaperNameTable t = new PaperNameTable(paperid, paperid, str);
					aList.Add(t);
				}
			}
		}
		public List<PaperNameTable> List
		{
			get
			{
				// Returns the collection's own list, so changes made by callers are seen by this
				// instance.
				return this.aList;
			}
		}
		public DRSTsuki ShinryoTsuki
		{
			get
			{
				return this.sinryoTsuki;
			}
		}
	}
}
