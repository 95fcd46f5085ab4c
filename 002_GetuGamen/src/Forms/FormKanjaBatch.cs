using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GetuGamen.Forms
{
    /// <summary>
    /// 患者個別欄に複数の患者をまとめて追加する画面です。渡された患者番号のうち、患者が
    /// 存在し計算月に来院のあるものを一覧にし、さらに1人ずつ追加・削除できます。
    /// OK のあと Recepts を読みます。
    /// </summary>
    public partial class FormKanjaBatch : Form
    {
        private DRSTsuki keisanTsuki;

        public FormKanjaBatch(int[] pidArray, DRSTsuki keisanTsuki, bool isFDMO)
        {
            InitializeComponent();
            this.keisanTsuki = keisanTsuki;
            // 紙レセプトでは差分請求を選べない(UCKanjaKobetu.SetModeと同じ)
            foreach (ReceptOutMethod rom in ReceptOutMethod.METHODS)
            {
                if (!isFDMO && rom == ReceptOutMethod.SABUN)
                {
                    continue;
                }
                cbMethod.Items.Add(rom.ToString());
            }
            cbMethod.SelectedIndex = 0;

            if (pidArray.Length > 0)
            {
                List<string> aStr = new List<string>();
                foreach (int pid in pidArray)
                {
                    aStr.Add(pid.ToString());
                }
                int[] aValid = Funcs.ProcessPidList(string.Join(",", aStr.ToArray()), keisanTsuki);
                foreach (int pidnum in aValid)
                {
                    string pname;
                    Funcs.PidnumToName(pidnum, out pname);
                    AddPerson(pidnum, pname);
                }
            }
        }

        private void AddPerson(int pidnum, string pname)
        {
            ReceptElement re = new ReceptElement(pidnum, pname, 0, 0, 0, (DRSTsuki)keisanTsuki.Clone(),
                (DRSTsuki)keisanTsuki.Clone(), ReceptOutMethod.TOUGETSU);
            lbPersonList.Items.Add(new ReceptElementView(re));
        }

        /// <summary>
        /// 一覧の患者を、選んだ計算方法のレセプトにして返します。
        /// </summary>
        public ReceptElement[] Recepts
        {
            get
            {
                ReceptOutMethod method = ReceptOutMethod.MakeFromString((string)cbMethod.SelectedItem);
                List<ReceptElement> ret = new List<ReceptElement>();
                foreach (ReceptElementView v in lbPersonList.Items)
                {
                    v.Element.Method = method;
                    ret.Add(v.Element);
                }
                return ret.ToArray();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int pidnum;
            string pname;
            if (Funcs.CheckRaiin(tbPidnum.Text.Trim(), keisanTsuki, lbPersonList, out pidnum, out pname))
            {
                AddPerson(pidnum, pname);
                tbPidnum.Text = "";
            }
            tbPidnum.Select();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<object> aSel = new List<object>();
            foreach (object o in lbPersonList.SelectedItems)
            {
                aSel.Add(o);
            }
            foreach (object o in aSel)
            {
                lbPersonList.Items.Remove(o);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lbPersonList.Items.Count == 0)
            {
                MessageBox.Show("患者を入力してください。");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
