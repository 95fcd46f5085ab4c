/*
 * Builds a list of patient numbers that match an insurance condition within a visit period. The
 * search reads comeh.dbf over the startComeh to endComeh range and collects the distinct nonzero
 * handles in CKIND for each CIDNUM. It then looks up each pid and handle pair in hokname.dbf to
 * gather HO_NO and HO_SHURUI, and keeps the pids that pass the checked filters. Callers read the
 * result through KanjaList after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
	public partial class FormKanjaSearch : Form
	{
		uint startComeh;
		uint endComeh;

		public FormKanjaSearch(uint startComeh, uint endComeh)
		{
			InitializeComponent();
			this.startComeh = startComeh;
			this.endComeh = endComeh;
			int y1, m1, d1, y2, m2, d2;
			Funcs.re_cvisit(startComeh, out y1, out m1, out d1);
			Funcs.re_cvisit(endComeh, out y2, out m2, out d2);
			// The year from re_cvisit is offset by 1900, so 113 is shown as 2013.
			labelKikan.Text = String.Format("検索期間：{0}年{1}月{2}日～{3}年{4}月{5}日", y1 + 1900, m1, d1, y2 + 1900, m2, d2);
		}

		List<int> pidList = new List<int>();
		public List<int> KanjaList { get { return pidList; } }

		private void cbSikibetu_CheckedChanged(object sender, EventArgs e)
		{
			tbSikibetu.Enabled = cbSikibetu.Checked;
			cbHoban.Enabled = cbSikibetu.Checked;
		}

		private void cbHoban_CheckedChanged(object sender, EventArgs e)
		{
			tbHoban.Enabled = cbHoban.Checked;
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			int hanteiSikibetu = 0;
			if (cbSikibetu.Checked && !int.TryParse(tbSikibetu.Text, out hanteiSikibetu))
			{
				MessageBox.Show("保険識別番号には数字を入力してください。");
				return;
			}
			else if (!cbSikibetu.Checked && !cbHoban.Checked)
			{
				MessageBox.Show("条件を指定してください。");
				return;
			}

			PantbObject pantb = new PantbObject();

			List<PersonInfo> lPi = new List<PersonInfo>();

			pantb.OpenDB("comeh.dbf", "cvisitp.ndx");
			pantb.AttachIndex("cvisitp.ndx");
			// The range key is built from the two values as six hex digits each, so 0x01a2b3 and
			// 0x01a2cc give "0x01a2b3-0x01a2cc".
			string strKey = String.Format("0x{0:x6}-0x{1:x6}", startComeh, endComeh);
			pantb.SetKeyValueAndKeyLength(strKey, 3);
			int count = pantb.Select(1);
			// Select(1) returns the first batch and Select(2) the next. Each batch is walked from
			// MoveTop with MoveNext, and the loop stops when the count is zero or less.
			while (count > 0)
			{
				pantb.MoveTop();
				for (int i = 0; i < count; i++)
				{
					string fields = pantb.GetFields();

					string sPid = PantbObject.GetFieldValue("CIDNUM", fields);
					int nPid = int.Parse(sPid);

					PersonInfo pi = GetPersonInfo(nPid, lPi);
					if (pi == null)
					{
						pi = new PersonInfo(nPid);
						lPi.Add(pi);
					}

					string sCKind = PantbObject.GetFieldValue("CKIND", fields);
					// CKIND holds up to five two-character hex handles starting at index 2, and a
					// 00 pair ends the list. For example, "xx0305000000" yields handles 3 and 5,
					// and a repeated handle is added only once.
					for (int z = 0; z < 5; z++)
					{
						string hhs = sCKind.Substring(2 + z * 2, 2);
						short hh = Convert.ToInt16(hhs, 16);
						if (hh == (short)0)
							break;
						if (!pi.aHohdl.Contains(hh))
							pi.aHohdl.Add(hh);
					}
					pantb.MoveNext();
				}
				count = pantb.Select(2);
			}
			pantb.CloseDB();

			pantb.OpenDB("hokname.dbf", "hokname.ndx");
			pantb.AttachIndex("hokname.ndx");
			for (int i = 0; i < lPi.Count; i++)
			{
				PersonInfo pi = lPi[i];
				for (int z = 0; z < pi.aHohdl.Count; z++)
				{
					// The pid is written as six hex digits and the handle as two, so pid 1234 with
					// handle 3 gives "0x0004d203".
					strKey = String.Format("0x{0:x6}{1:x2}", pi.pidnum, pi.aHohdl[z]);
					pantb.SetKeyValueAndKeyLength(strKey, 4);
					int hohCount = pantb.Select(1);
					if (hohCount > 0)
					{
						pantb.MoveTop();
						string hohName = pantb.GetFields();
						string sHono = PantbObject.GetFieldValue("HO_NO", hohName);
						sHono = sHono.Trim(new char[] { '"' });
						pi.aHono.Add(sHono.Trim());
						string sSikibetu = PantbObject.GetFieldValue("HO_SHURUI", hohName);
						// HO_SHURUI is halved by integer division, so 12 becomes 6 and 13 also
						// becomes 6.
						pi.aSikibetu.Add(int.Parse(sSikibetu) / 2);
					}
					else
					{
						// A missing entry still adds "" and 0, which keeps aHono and aSikibetu
						// aligned by position with aHohdl.
						pi.aHono.Add("");
						pi.aSikibetu.Add(0);
					}
				}
			}

			pantb.CloseDB();

			pidList.Clear();
			for (int z = 0; z < lPi.Count; z++)
			{
				PersonInfo pi = lPi[z];
				// A person passes a filter if any of their handles matches it. When both boxes are
				// checked, both filters must pass.
				if (cbSikibetu.Checked && !pi.aSikibetu.Contains(hanteiSikibetu))
				{
					continue;
				}
				if(cbHoban.Checked && !pi.aHono.Contains(tbHoban.Text))
				{
					continue;
				}
				pidList.Add(pi.pidnum);
			}

			this.Close();
		}

		class PersonInfo
		{
			public int pidnum;
			public List<int> aHohdl = new List<int>();
			public List<int> aSikibetu = new List<int>();
			public List<string> aHono = new List<string>();

			public PersonInfo(int pidnum)
			{
				this.pidnum = pidnum;
			}
		}

		/// <summary>
		/// Linear search by pid. It returns null when the pid is absent, so the caller creates and
		/// adds the entry.
		/// </summary>
		private PersonInfo GetPersonInfo(int pidnum, List<PersonInfo> aPi)
		{
			foreach (PersonInfo p in aPi)
			{
				if (p.pidnum == pidnum)
				{
					return p;
				}
			}
			return null;
		}
	}
}
