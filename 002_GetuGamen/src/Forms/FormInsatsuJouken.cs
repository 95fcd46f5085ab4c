/*
 * Edits an InsatsuJouken held by the form: the constructor loads its values into the controls
 * through Input, and only the OK button writes them back through OutPut, once the point text
 * parses as an integer. Cancel closes without writing anything, and GetSettings returns the held
 * object.
 */
using System;
using System.Windows.Forms;


namespace GetuGamen.Forms
{
	public partial class FormInsatsuJouken : Form
	{
		InsatsuJouken ij = null;

		public FormInsatsuJouken(InsatsuJouken ij)
		{
			InitializeComponent();
			this.ij = ij;
			Input(ij);
		}

		public void Input(InsatsuJouken ij)
		{
			// Each combo index is the enum value cast to int, so the enum order must match the
			// item order set in the designer.
			cbbJoukenTensuu.SelectedIndex = (int)ij.joukenTensuu;
			tbTensuu.Text = ij.joukenTensuuVal.ToString();
			cbbJoukenMarucho.SelectedIndex = (int)ij.joukenMarucho;
			cbKarirece.Checked = ij.bKarirece;
			rbBeteran.Checked = ij.IsBeteran;
			cbRdtRc.Checked = ij.outRdtRc;
			cbRdtSh.Checked = ij.outRdtSh;
			cbRdtKo.Checked = ij.outRdtKo;
		}

		public void OutPut()
		{
			ij.joukenTensuu = (InsatsuJoukenTensuu)(cbbJoukenTensuu.SelectedIndex);
			ij.joukenTensuuVal = int.Parse(tbTensuu.Text);
			ij.joukenMarucho = (InsatsuJoukenMarucho)(cbbJoukenMarucho.SelectedIndex);
			ij.bKarirece = cbKarirece.Checked;
			ij.IsBeteran = rbBeteran.Checked;
			// The format choice is also written to the shared DrsIni settings, as 1 for rbBeteran
			// and 0 otherwise.
			DrsIni.Settings.KariReceiptFormat = rbBeteran.Checked ? 1 : 0;
			ij.outRdtRc = cbRdtRc.Checked;
			ij.outRdtSh = cbRdtSh.Checked;
			ij.outRdtKo = cbRdtKo.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			int tensuu;
			if (!int.TryParse(tbTensuu.Text, out tensuu))
			{
				tbTensuu.Focus();
				return;
			}
			OutPut();
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		public InsatsuJouken GetSettings()
		{
			return ij;
		}

		private void cbKarirece_CheckedChanged(object sender, EventArgs e)
		{
			rbAIS.Enabled = cbKarirece.Checked;
			rbBeteran.Enabled = cbKarirece.Checked;
		}
	}
}
