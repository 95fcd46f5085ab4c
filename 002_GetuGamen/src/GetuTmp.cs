/*
 * Builds and reads the line-based parameter files getu.tmp and sumopt.txt, both opened by bare
 * name in the process's current directory with the system default encoding. The MakeGetuTmp
 * overloads all lead to the six-argument one, which overwrites getu.tmp with a fixed run of
 * one-value-per-line fields and can end it with a [personno] section. MakePaperIdList,
 * MakePersonList and MakeHohdlList open the same file in append mode and add a bracketed section,
 * so they belong after MakeGetuTmp. ReadGetuTmpMaisuu parses a [maisuu] section of getu.tmp into
 * YoushiItem objects, and the MakeSumOpt overloads overwrite sumopt.txt.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace GetuGamen
{
	/// <summary>
	/// 集計オプションファイルを操作するクラスです
	/// </summary>
	public class GetuTmp
	{
		/// <summary>
		/// getu.tmp の既定ファイル名です。
		/// </summary>
		public static readonly string GETU_TMP_FILENAME = "getu.tmp";

		/// <summary>
		/// sumopt.txt の既定ファイル名です。
		/// </summary>
		public static readonly string SUMOPT_FILENAME = "sumopt.txt";

		public GetuTmp()
		{

		}

		/// <summary>
		/// Normalizes the enum mode before writing: SABUN becomes TOUGETSU, or TSUKI_OKURE when the
		/// two months differ, and HENREI_SABUN becomes HENREI, while other modes pass through. For
		/// example, SABUN with treatment month 2009/03 and request month 2009/04 ends as
		/// TSUKI_OKURE.
		/// </summary>
		public void MakeGetuTmp(DRSTsuki shinryoTsuki, DRSTsuki seikyuTsuki, ReceptOutMethod seikyuMode, HnmainMode mode, List<int> personList)
		{
			if (seikyuMode == ReceptOutMethod.SABUN)
			{
				//レセ作成モード:差分指定(給付管理票済み以外にも)はER=3で実行。
				seikyuMode = ReceptOutMethod.TOUGETSU;
				//ただし月遅れの月でさらに差分指定の場合のみER=2で実行。
				if (shinryoTsuki.Equals(seikyuTsuki) == false)
				{
					seikyuMode = ReceptOutMethod.TSUKI_OKURE;
				}
			}

			if (seikyuMode == ReceptOutMethod.HENREI_SABUN)
			{
				//もともと73kdmenuで差分になってた箇所だったので、変な挙動にならないよう暫定的に処置
				seikyuMode = ReceptOutMethod.HENREI;
			}

			// The number written as the request mode comes from IntValue of the normalized enum,
			// unless the next check replaces it.
			int SEIKYUUMODE = seikyuMode.IntValue();

			//鬼門。2009-04-30現在、第三引数で渡ってくる診療月は退避政令月である可能性があり、
			//seikyuTskiがなぜか0000年00月になっている場合があり、うまく処理できない。
			//とりあえず苦肉の策として、treceで不可能な作業をここで行う。
			if (seikyuMode == ReceptOutMethod.TSUKI_OKURI &&
				(seikyuTsuki.YearFrom1900 == 0 && seikyuTsuki.Month == 0))
			{
				// Only for TSUKI_OKURI with a request month of year 0 and month 0 is the literal 4
				// written instead of the enum's value; that month itself still goes out as three
				// zeros further down.
				SEIKYUUMODE = 4;
				
			}

			// Passes no range parameters, so the defaults in the six-argument overload apply.
			this.MakeGetuTmp(shinryoTsuki, seikyuTsuki, SEIKYUUMODE, mode, personList, null);
		}

		public void MakeGetuTmp(DRSTsuki shinryoTsuki, DRSTsuki seikyuTsuki, int seikyuMode, HnmainMode mode, List<int> personList)
		{
			// Takes an already numeric mode, so none of the enum normalization of the other
			// overload happens here.
			this.MakeGetuTmp(shinryoTsuki, seikyuTsuki, seikyuMode, mode, personList, null);
		}

		/// <summary>
		/// 月次処理画面から起動するためのgetu.tmpを作成します。
		/// </summary>
		public void MakeGetuTmp(DRSTsuki shinryoTsuki, DRSTsuki seikyuTsuki, int seikyuMode, HnmainMode mode, List<int> personList, GetuTmpParams gparams)
		{
			// Opened with append false, so each call replaces getu.tmp. The file has no keys: a
			// value is identified only by its line position, so inserting or reordering a
			// WriteLine shifts every field after it.
			using (StreamWriter writer = new StreamWriter(GETU_TMP_FILENAME, false, Encoding.Default))
			{

				//処理モード
				writer.WriteLine(((int)mode).ToString());
				//診療年月：西暦
				writer.WriteLine(shinryoTsuki.YearFrom1900.ToString());
				//診療年月：月
				writer.WriteLine(shinryoTsuki.Month.ToString());

				//開始ID範囲：組合番号
				writer.WriteLine("1");
				//開始患者ID範囲
				writer.WriteLine("0");
				//開始公費患者ID範囲
				writer.WriteLine("0");
				//患者ID開始
				if (gparams != null)
				{
					// Without gparams the ID range is 0 to -1 and the days 1 to 31; a freshly
					// constructed GetuTmpParams instead writes 0 for the start day, end day and
					// end ID, since its int fields start at 0.
					writer.WriteLine(gparams.PidnumStart.ToString());
				}
				else
				{
					writer.WriteLine("0");
				}
				//開始日
				if (gparams != null)
				{
					writer.WriteLine(gparams.KaishiNichi.ToString());
				}
				else
				{
					writer.WriteLine("1");
				}
				//終了年月：月
				if (gparams != null)
				{
					// A null ShuryoTsuki falls back to the treatment month, the same as passing no
					// gparams at all.
					if (gparams.ShuryoTsuki != null)
					{
						writer.WriteLine(gparams.ShuryoTsuki.YearFrom1900.ToString());
						writer.WriteLine(gparams.ShuryoTsuki.Month.ToString());
					}
					else
					{
						writer.WriteLine(shinryoTsuki.YearFrom1900.ToString());
						writer.WriteLine(shinryoTsuki.Month.ToString());
					}
				}
				else
				{
					writer.WriteLine(shinryoTsuki.YearFrom1900.ToString());
					writer.WriteLine(shinryoTsuki.Month.ToString());
				}


				//終了ID範囲：本人家族区分
				writer.WriteLine("9");
				//終了ID範囲：本人家族区分
				writer.WriteLine("1");
				//終了ID範囲：本人家族区分
				writer.WriteLine("4");

				//患者ID終了
				if (gparams != null)
				{
					writer.WriteLine(gparams.PidnumEnd.ToString());
				}
				else
				{
					writer.WriteLine("-1");
				}
				//終了日
				if (gparams != null)
				{
					writer.WriteLine(gparams.ShuryoNichi.ToString());
				}
				else
				{
					writer.WriteLine("31");
				}

				//資格区分：本人家族の別不明
				writer.WriteLine("3");
				//詳細情報補完区分：NUL
				writer.WriteLine("0");
				//オンライン資格確認による補完区分：継続審査月NUL
				writer.WriteLine("0");
				//オンライン資格確認による補完区分：継続審査月前月以前にのみ有効な有効期限がある被保険者を抽出：NUL
				writer.WriteLine("0");

				//診療年月：西暦
				if (seikyuTsuki != null && seikyuTsuki.YearFrom1900 != 0 && seikyuTsuki.Month != 0)
				{
					// The request month is written only when seikyuTsuki is non-null and both its
					// year and month are nonzero, followed by a fixed day of 31; a month with
					// either part 0 writes 0, 0, 0 instead.
					writer.WriteLine(seikyuTsuki.YearFrom1900.ToString());
					//診療年月：月
					writer.WriteLine(seikyuTsuki.Month.ToString());
					//診療年月：日：必ず31
					writer.WriteLine("31");
				}
				else
				{
					//診療年月：西暦
					writer.WriteLine("0");
					//診療年月：月
					writer.WriteLine("0");
					//診療年月：日
					writer.WriteLine("0");
				}

				//請求モード
				writer.WriteLine(seikyuMode.ToString());

				//複数：個人指定
				if (personList != null)
				{
					// A null personList writes no section; an empty list still writes the
					// [personno] header with no IDs under it.
					writer.WriteLine("[personno]");
					foreach (int id in personList)
					{
						writer.WriteLine(id.ToString());
					}
				}
			}

		}


		/// <summary>
		/// ヘルプ - 個別集計オプションを作成します。
		/// </summary>
		public void MakeSumOpt(int mode, int taisho)
		{
			// Overwrites sumopt.txt with the mode, the target, 0 for the limit frame and -1 as the
			// closing line.
			using (StreamWriter writer = new StreamWriter(SUMOPT_FILENAME, false, Encoding.Default))
			{
				//モード
				writer.WriteLine(mode.ToString());
				//対象
				writer.WriteLine(taisho.ToString());
				//集計限度枠
				writer.WriteLine(0);
				//終了
				writer.WriteLine(-1);
			}
		}

		/// <summary>
		/// 毎日集計・印刷を作成します。
		/// </summary>
		public void MakeSumOpt(int mode)
		{
			// Writes only the mode and the -1 closing line, replacing any options written earlier.
			using (StreamWriter writer = new StreamWriter(SUMOPT_FILENAME, false, Encoding.Default))
			{
				//モード
				writer.WriteLine(mode.ToString());
				//終了
				writer.WriteLine(-1);
			}
		}

		/// <summary>
		/// getu.tmpファイルから、毎の枚数の定義を読み込みます
		/// 該当のデータが見つからなかった場合、0枚として読み込みます。
		/// </summary>
		/// <returns></returns>
		public List<YoushiItem> ReadGetuTmpMaisuu(DRSTsuki shinryoTsuki)
		{
			List<YoushiItem> rglist = new List<YoushiItem>();
			// A missing getu.tmp makes this constructor throw. Nothing is collected until a line
			// containing [maisuu] in any case is seen; every non-empty line after it is parsed, as
			// no end marker is checked.
			using (StreamReader reader = new StreamReader(GETU_TMP_FILENAME, Encoding.Default))
			{
				string aLine;
				bool startRead = false;
				int sp = 0;
				while ((aLine = reader.ReadLine()) != null)
				{
					if (aLine.Length == 0) continue;

					if (!startRead)
					{
						if (aLine.IndexOf("[maisuu]", StringComparison.CurrentCultureIgnoreCase) != -1)
						{
							startRead = true;
						}
					}
					else
					{
						// An SP$ line sets the schedule value carried by every following item
						// until the next SP$ line; an unparsable value makes TryParse store 0.
						if (aLine.StartsWith("SP$"))
						{
							//前の「枚」から引き継いでいるスケジュールを記録しておく
							//（枚取りで複数スケジュールを出す帳票対策）2006/01/17追加
							string spval = aLine.Substring(3);
							int.TryParse(spval, out sp);
							continue;
						}
						string[] items = aLine.Split(',');
						if (items.GetLength(0) == 0)
							continue;

						// The first comma field is split on spaces into paper ID and recekbn; both
						// must parse to nonzero or the line is skipped, and recekbn serves only
						// this check.
						string[] paperName = items[0].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

						if (paperName.GetLength(0) >= 2)
						{
							int paperId = 0;
							int.TryParse(paperName[0], out paperId);

							int recekbn = 0;
							int.TryParse(paperName[1], out recekbn);

							if (paperId != 0 && recekbn != 0)
							{
								string paperNameString = paperId.ToString();
								// Uses the paper name for this ID and treatment month, or the ID's
								// digits when the lookup returns null.
								PaperNameTable t = PaperNameTable.GetPaperNameTable(paperId, shinryoTsuki);
								if (t != null)
								{
									paperNameString = t.PaperName;
								}
								YoushiItem y = new YoushiItem(paperNameString);
								int[] aSheetCounts = new int[8];
								//給付管理票は枚数なし
								for (int i = 0; i < 8 && i < items.GetLength(0) - 1; i++)
								{
									// Up to eight fields after the first are read; in each, the
									// second space-separated token is the sheet count for column
									// i, and a missing or unparsable token leaves 0. For "120 1,
									// 2, 0" the splits give ["","2"] and ["","0"], so column 0
									// counts 2 and column 1 counts 0.
									string[] data = items[i + 1].Split(' ');
									if (data.GetLength(0) >= 2)
									{
										int.TryParse(data[1], out aSheetCounts[i]);
									}
								}

								for (int i = 0; i < 8; i++)
								{
									for (int l = 0; l < aSheetCounts[i]; l++)
									{
										// One ReceptElement is added per counted sheet, carrying
										// the column index i and the current sp, so the example
										// above adds two elements for column 0.
										ReceptElement r = new ReceptElement(0, null, paperId, sp,
											i, shinryoTsuki, new DRSTsuki(shinryoTsuki.Year, shinryoTsuki.Month),
											ReceptOutMethod.TOUGETSU);
										y.AddRecept(r);
									}
								}
								// Items whose counts are all zero are still added, holding no
								// recepts.
								rglist.Add(y);
							}
						}
					}
				}
			}
			return rglist;
		}

		/// <summary>
		/// getu.tmp作成時の範囲指定パラメータです。
		/// </summary>
		public class GetuTmpParams
		{
			/// <summary>
			/// Day bounds and patient ID bounds written as text into getu.tmp; ShuryoTsuki may be
			/// null to reuse the treatment month.
			/// </summary>
			public int KaishiNichi;
			public int ShuryoNichi;
			public int PidnumStart;
			public int PidnumEnd;
			public DRSTsuki ShuryoTsuki;

			public GetuTmpParams()
			{
			}
		}

		public enum HnmainMode : int
		{
			/// <summary>
			/// Written as its integer value on the first line of getu.tmp.
			/// </summary>
			HajimeKara = 1,
			HanniShitei = 6,
			ChokusetuShitei = 7,
			SeikyuWriteNyuin = 12,
			SeikyuNoWriteNyuin = 13,
			SeikyuUndoNyuin = 14,
			Soukatsu = 16,
			SeikyuWriteGairai = 18,
			SeikyuNoWriteGairai = 19,
			SeikyuUndoGairai = 20
		}

		/// <summary>
		/// 提出対象帳票IDを、過誤確認調査表開く 可用のgetu.tmpに追加して作成します。
		/// </summary>
		public void MakePaperIdList(int[] aPaperId, int[] aRecekubun)
		{
			// Paper IDs are deduplicated and sorted ascending before writing, so {5, 3, 5} is
			// written as 3 then 5.
			List<int> recids = new List<int>();
			foreach (int id in aPaperId)
			{
				if (!recids.Contains(id))
				{
					recids.Add(id);
				}
			}
			recids.Sort();

			// Opened with append true, adding a [paperid] section after whatever getu.tmp already
			// holds, or creating the file if it is absent.
			using (StreamWriter writer = new StreamWriter(GETU_TMP_FILENAME, true, Encoding.Default))
			{
				writer.WriteLine("[paperid]");
				foreach (int id in recids)
				{
					writer.WriteLine(id.ToString());
				}
			}
		}

		public void MakePersonList(ReceptElement[] recepts)
		{
			using (StreamWriter writer = new StreamWriter(GETU_TMP_FILENAME, true, Encoding.Default))
			{
				// Writes every element's Pidnum in array order, duplicates included.
				writer.WriteLine("[personno]");
				for (int i = 0; i < recepts.GetLength(0); i++)
				{
					writer.WriteLine(recepts[i].Pidnum);
				}
			}
		}

		public void MakeHohdlList(ReceptElement[] recepts)
		{
			using (StreamWriter writer = new StreamWriter(GETU_TMP_FILENAME, true, Encoding.Default))
			{
				writer.WriteLine("[hohdlshitei]");
				for (int i = 0; i < recepts.GetLength(0); i++)
				{
					// Only elements flagged MultiRece are listed, as Pidnum-ShuhoHdl such as
					// 1234-2; the header is written even when none qualify.
					if (recepts[i].MultiRece)
					{
						writer.WriteLine(string.Format("{0}-{1}", recepts[i].Pidnum, recepts[i].ShuhoHdl));
					}
				}
			}
		}
	}
}
