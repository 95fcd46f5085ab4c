/*
 * A dialog that edits a receipt filter condition (JoukenShitei). The constructor fills four combo
 * boxes from a native library and three database tables, then copies the incoming conditions into
 * the checkboxes, text boxes and radio buttons. Clicking OK builds a new JoukenShitei from only
 * the checked inputs that parse or have a selection, then closes. Cancel closes and leaves Jouken
 * as the object that was passed in. The insurance, ward and department lists are kept in static
 * lists, so later instances reuse the first load instead of querying again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using KouseishinTazaiTouyoLib;

namespace GetuGamen.Forms
{
    public class FormJoukenShitei : Form
    {
        /// <summary>
        /// Entries in the native library are enumerated by index from 0 up to the count that
        /// SBF_HN_GetNumber returns; SBF_HN_GetName writes into the caller's StringBuilder, whose
        /// capacity is passed as len.
        /// </summary>
        [DllImport(@"SBFutan.dll")]
        private static extern int SBF_HN_GetNumber();
        [DllImport(@"SBFutan.dll")]
        private static extern int SBF_HN_GetHobetu(int no);
        [DllImport(@"SBFutan.dll")]
        private static extern int SBF_HN_GetName(int no, StringBuilder str, int len);

        /// <summary>
        /// Static caches shared by every instance for the life of the process; each Init method
        /// refills its combo box from its list when the list is non-empty.
        /// </summary>
        private static List<ComboItem> lstDoctor = new List<ComboItem>();
        private static List<ComboItem> lstShinryoka = new List<ComboItem>();
        private static List<ComboItem> lstShikibetsu = new List<ComboItem>();
        private static List<ComboItem> lstByoutou = new List<ComboItem>();

        private int YYYYMM;
        /// <summary>
        /// Holds the conditions passed in until OK replaces it with a new object; the caller reads
        /// it after the dialog closes.
        /// </summary>
        internal JoukenShitei Jouken;


        internal FormJoukenShitei(int YYYYMM, JoukenShitei in_jouken)
        {
            // Designer controls must exist before Init, because Init fills and checks them.
            InitializeComponent();
            this.YYYYMM = YYYYMM;
            Jouken = in_jouken;

            Init();
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Starting from a new object drops every earlier condition, so any field not set below
            // keeps the default of a new JoukenShitei.
            Jouken = new JoukenShitei();

            int sk_s = 0;
            // The skip count is stored as count plus one: typing 10 gives SkipStart 11 with
            // SkipEnd unset, and Init subtracts 1 to show 10 again. Text that does not parse sets
            // nothing.
            if (cbSkip.Checked && int.TryParse(tbSkipStart.Text, out sk_s))
                Jouken.SkipStart = sk_s + 1;

            int h_s = 0, h_l = 0;
            // This runs after the skip check, so when both boxes are checked the range wins: skip
            // 10 with range 5–20 gives SkipStart 5 and SkipEnd 20. If either range bound fails to
            // parse, neither is set.
            if (cbHanni.Checked && int.TryParse(tbHanniStart.Text, out h_s) && int.TryParse(tbHanniEnd.Text, out h_l))
            {
                Jouken.SkipStart = h_s;
                Jouken.SkipEnd = h_l;
            }
            // SelectedIndex -1 means no item is chosen, for example when text typed into the combo
            // matches no item; the condition is then dropped even though its checkbox is ticked.
            if (cbHokenShikibetsu.Checked && cbbHokenShikibetsu.SelectedIndex != -1)
                Jouken.HokenShikibetsu = ((ComboItem)cbbHokenShikibetsu.SelectedItem).val;
            if (cbHokensha.Checked && tbHokensha.Text != "")
                Jouken.Hokensha = tbHokensha.Text;
            if (cbByoutou.Checked && cbbByoutou.SelectedIndex != -1)
                Jouken.ByoutouID = ((ComboItem)cbbByoutou.SelectedItem).val;
            if (cbShinryouka.Checked && cbbShinryouka.SelectedIndex != -1)
                Jouken.ShinryoukaID = ((ComboItem)cbbShinryouka.SelectedItem).val;
            if (cbDoctor.Checked && cbbDoctor.SelectedIndex != -1)
                Jouken.DoctorID = ((ComboItem)cbbDoctor.SelectedItem).val;
            // The three radio buttons share panel1, so at most one is checked; with the checkbox
            // ticked but no button chosen, the condition is dropped.
            if (cbGairai.Checked && (rbGairai.Checked || rbNyuin.Checked || rbTaiin.Checked))
            {
                if (rbGairai.Checked)
                    Jouken.NyuinOrGairai = JoukenShitei.Nyugai.GAIRAI;
                else if (rbNyuin.Checked)
                    Jouken.NyuinOrGairai = JoukenShitei.Nyugai.NYUIN;
                else if (rbTaiin.Checked)
                    Jouken.NyuinOrGairai = JoukenShitei.Nyugai.TAIIN;
            }
            // btnOK's DialogResult is OK, so a ShowDialog caller sees OK after this Close.
            Close();
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Init()
        {
            InitHokenShikibetsu();
            InitByoutou();
            InitShinryouka();
            InitDoctor();

            int skip_num;
            // SkipEnd decides which mode was saved: null means a plain skip count, non-null means
            // a range.
            if(Jouken.SkipStart != null && Jouken.SkipEnd == null)
            {
                cbSkip.Checked = true;
                // Reverses the +1 applied in btnOK_Click, so SkipStart 11 is shown as 10.
                skip_num = Jouken.SkipStart.Value - 1;
                tbSkipStart.Text = skip_num.ToString();
            }
            if(Jouken.SkipStart!=null && Jouken.SkipEnd != null)
            {
                cbHanni.Checked = true;
                tbHanniStart.Text = Jouken.SkipStart.ToString();
                tbHanniEnd.Text = Jouken.SkipEnd.ToString();
            }
            if (Jouken.HokenShikibetsu != null)
            {
                for (int n = 0; n < cbbHokenShikibetsu.Items.Count; n++)
                {
                    ComboItem item = (ComboItem)cbbHokenShikibetsu.Items[n];
                    if (item.val == Jouken.HokenShikibetsu)
                    {
                        cbbHokenShikibetsu.SelectedIndex = n;
                        break;
                    }
                }
            }
            if (Jouken.Hokensha != null)
            {
                cbHokensha.Checked = true; 
                tbHokensha.Text = Jouken.Hokensha;
            }
            // Checks the box and selects the matching item by a linear search on val. If no item
            // has that value, the box stays checked with SelectedIndex -1, and OK then drops the
            // condition.
            if(Jouken.HokenShikibetsu != null)
            {
                cbHokenShikibetsu.Checked = true;
                for (int n = 0; n < cbbHokenShikibetsu.Items.Count; n++)
                {
                    ComboItem item = (ComboItem)cbbHokenShikibetsu.Items[n];
                    if (item.val == Jouken.HokenShikibetsu)
                    {
                        cbbHokenShikibetsu.SelectedIndex = n;
                        break;
                    }
                }
            }
            if(Jouken.ByoutouID != null)
            {
                cbByoutou.Checked = true;
                for (int n = 0; n < cbbByoutou.Items.Count; n++)
                {
                    ComboItem item = (ComboItem)cbbByoutou.Items[n];
                    if (item.val == Jouken.ByoutouID)
                    {
                        cbbByoutou.SelectedIndex = n;
                        break;
                    }
                }
            }
            if (Jouken.ShinryoukaID != null)
            {
                cbShinryouka.Checked = true;
                for (int n = 0; n < cbbShinryouka.Items.Count; n++)
                {
                    ComboItem item = (ComboItem)cbbShinryouka.Items[n];
                    if (item.val == Jouken.ShinryoukaID)
                    {
                        cbbShinryouka.SelectedIndex = n;
                        break;
                    }
                }
            }
            if (Jouken.DoctorID != null)
            {
                cbDoctor.Checked = true;
                for (int n = 0; n < cbbDoctor.Items.Count; n++)
                {
                    ComboItem item = (ComboItem)cbbDoctor.Items[n];
                    if (item.val == Jouken.DoctorID)
                    {
                        cbbDoctor.SelectedIndex = n;
                        break;
                    }
                }
            } 
            if (Jouken.NyuinOrGairai != null)
            {
                cbGairai.Checked = true;
                // The ?? fallback only turns the nullable into a plain enum for the switch; inside
                // the null check it is never used.
                switch (Jouken.NyuinOrGairai ?? JoukenShitei.Nyugai.GAIRAI)
                {
                    case JoukenShitei.Nyugai.GAIRAI:
                        rbGairai.Checked = true;
                        break;
                    case JoukenShitei.Nyugai.NYUIN:
                        rbNyuin.Checked = true;
                        break;
                    case JoukenShitei.Nyugai.TAIIN:
                        rbTaiin.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Fills the insurance-type combo from the cache, or from the native enumeration on first
        /// use. Entries with the same code are merged, keeping the name of the first one seen.
        /// </summary>
        private void InitHokenShikibetsu()
        {
            cbbHokenShikibetsu.Items.Clear();
            if (lstShikibetsu.Count > 0)
            {
                cbbHokenShikibetsu.Items.AddRange(lstShikibetsu.ToArray());
                return;
            }
            int count = SBF_HN_GetNumber();
            for (int i = 0; i < count; i++)
            {
                // A new 256-character buffer is made for each entry, matching the length passed to
                // SBF_HN_GetName.
                StringBuilder sb = new StringBuilder(256);
                int hb = SBF_HN_GetHobetu(i);
                SBF_HN_GetName(i, sb, 256);

                bool is_exist = false;
                for (int j = 0; j < lstShikibetsu.Count; j++)
                {
                    if (lstShikibetsu[j].val == hb)
                    {
                        is_exist = true;
                        break;
                    }
                }
                if (!is_exist)
                {
                    ComboItem item = new ComboItem(hb, sb.ToString());
                    lstShikibetsu.Add(item);
                }
            }
            // Sorts by ascending code, so the combo order does not depend on the native
            // enumeration order.
            lstShikibetsu.Sort((l, r) => l.val - r.val);
            cbbHokenShikibetsu.Items.AddRange(lstShikibetsu.ToArray());
            
        }

        private void InitByoutou()
        {
            cbbByoutou.Items.Clear();
            if (lstByoutou.Count > 0)
            {
                cbbByoutou.Items.AddRange(lstByoutou.ToArray());
                return;
            }
            // Reads the ward table through its index over the full one-byte key range. Select(1)
            // gives the record count of the first batch and Select(2) the next; the loop ends when
            // a count is 0 or less.
            PantbObject pantb = Funcs.GetPantb();
            pantb.OpenDB("byoutou.dbf", "byoutou.ndx");
            pantb.AttachIndex("byoutou.ndx");
            pantb.SetKeyValueAndKeyLength("0x00-0xFF", 1);

            int ret = pantb.Select(1);
            while (ret > 0)
            {
                // Each batch is read from its top, stepping MoveNext once per counted record.
                pantb.MoveTop();
                for (int i = 0; i < ret; i++)
                {
                    string fields = pantb.GetFields();
                    string id = PantbObject.GetFieldValue("BTHANDLE", fields);
                    string name = PantbObject.GetFieldValue("BTNAME", fields);
                    name = name.Trim(new char[] { '"' });
                    // The ID field is parsed as hexadecimal, so "1A" becomes 26; non-hex text
                    // makes Convert.ToInt32 throw. The name is stripped of surrounding double
                    // quotes.
                    ComboItem item = new ComboItem(Convert.ToInt32(id, 16), name);
                    cbbByoutou.Items.Add(item);
                    // The cache grows alongside the combo, so a second instance takes the
                    // early-return path above.
                    lstByoutou.Add(item);
                    pantb.MoveNext();
                }
                ret = pantb.Select(2);
            }

        }
        /// <summary>
        /// Loads departments the same way as wards, from a different table and fields.
        /// </summary>
        private void InitShinryouka()
        {
            cbbShinryouka.Items.Clear();
            if (lstShinryoka.Count > 0)
            {
                cbbShinryouka.Items.AddRange(lstShinryoka.ToArray());
                return;
            }
            PantbObject pantb = Funcs.GetPantb();
            pantb.OpenDB("shinryou.dbf", "shinryou.ndx");
            pantb.AttachIndex("shinryou.ndx");
            pantb.SetKeyValueAndKeyLength("0x00-0xFF", 1);

            int ret = pantb.Select(1);
            while (ret > 0)
            {
                pantb.MoveTop();
                for (int i = 0; i < ret; i++)
                {
                    string fields = pantb.GetFields();
                    string id = PantbObject.GetFieldValue("SH_ID", fields);
                    string name = PantbObject.GetFieldValue("SH_NAME", fields);
                    name = name.Trim(new char[] { '"' });
                    ComboItem item = new ComboItem(Convert.ToInt32(id, 16), name);
                    cbbShinryouka.Items.Add(item);
                    lstShinryoka.Add(item);
                    pantb.MoveNext();
                }
                ret = pantb.Select(2);
            }
            
        }
        /// <summary>
        /// Loads doctors like the ward list, but the index key is two bytes wide, so the key range
        /// spans 0x0000–0xFFFF.
        /// </summary>
        private void InitDoctor()
        {
            cbbDoctor.Items.Clear();
            if (lstDoctor.Count > 0)
            {
                cbbDoctor.Items.AddRange(lstDoctor.ToArray());
                return;
            }
            PantbObject pantb = Funcs.GetPantb();
            pantb.OpenDB("ishi.dbf", "is_id.ndx");
            pantb.AttachIndex("is_id.ndx");
            pantb.SetKeyValueAndKeyLength("0x0000-0xFFFF", 2);

            int ret = pantb.Select(1);
            while(ret > 0)
            {
                pantb.MoveTop();
                for (int i = 0; i < ret; i++)
                {
                    string fields = pantb.GetFields();
                    string id = PantbObject.GetFieldValue("IS_ID", fields);
                    string name = PantbObject.GetFieldValue("IS_NAME", fields);
                    name = name.Trim(new char[] { '"' });
                    // The ID is parsed as hexadecimal, as in the other loaders.
                    ComboItem item = new ComboItem(Convert.ToInt32(id, 16), name);
                    cbbDoctor.Items.Add(item);
                    pantb.MoveNext();
                }
                ret = pantb.Select(2);
            }
            
        }

        #region Designer

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container when disposing explicitly, then lets Form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.cbHokenShikibetsu = new CheckBox();
            this.cbHokensha = new CheckBox();
            this.tbHokensha = new TextBox();
            this.cbByoutou = new CheckBox();
            this.cbShinryouka = new CheckBox();
            this.tbSkipStart = new TextBox();
            this.cbSkip = new CheckBox();
            this.label1 = new Label();
            this.cbHanni = new CheckBox();
            this.tbHanniStart = new TextBox();
            this.label2 = new Label();
            this.tbHanniEnd = new TextBox();
            this.label3 = new Label();
            this.cbDoctor = new CheckBox();
            this.panel1 = new Panel();
            this.cbGairai = new CheckBox();
            this.rbTaiin = new RadioButton();
            this.rbNyuin = new RadioButton();
            this.rbGairai = new RadioButton();
            this.label4 = new Label();
            this.cbbHokenShikibetsu = new ComboBox();
            this.cbbByoutou = new ComboBox();
            this.cbbShinryouka = new ComboBox();
            this.cbbDoctor = new ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(12, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(96, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "条件決定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(114, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(96, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "条件クリア";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // cbHokenShikibetsu
            // 
            this.cbHokenShikibetsu.AutoSize = true;
            this.cbHokenShikibetsu.Location = new Point(12, 121);
            this.cbHokenShikibetsu.Name = "cbHokenShikibetsu";
            this.cbHokenShikibetsu.Size = new Size(123, 20);
            this.cbHokenShikibetsu.TabIndex = 8;
            this.cbHokenShikibetsu.Text = "保険識別番号";
            this.cbHokenShikibetsu.UseVisualStyleBackColor = true;
            // 
            // cbHokensha
            // 
            this.cbHokensha.AutoSize = true;
            this.cbHokensha.Location = new Point(12, 150);
            this.cbHokensha.Name = "cbHokensha";
            this.cbHokensha.Size = new Size(107, 20);
            this.cbHokensha.TabIndex = 10;
            this.cbHokensha.Text = "保険者番号";
            this.cbHokensha.UseVisualStyleBackColor = true;
            // 
            // tbHokensha
            // 
            this.tbHokensha.Location = new Point(155, 148);
            this.tbHokensha.Name = "tbHokensha";
            this.tbHokensha.Size = new Size(100, 23);
            this.tbHokensha.TabIndex = 11;
            // 
            // cbByoutou
            // 
            this.cbByoutou.AutoSize = true;
            this.cbByoutou.Location = new Point(12, 179);
            this.cbByoutou.Name = "cbByoutou";
            this.cbByoutou.Size = new Size(59, 20);
            this.cbByoutou.TabIndex = 12;
            this.cbByoutou.Text = "病棟";
            this.cbByoutou.UseVisualStyleBackColor = true;
            // 
            // cbShinryouka
            // 
            this.cbShinryouka.AutoSize = true;
            this.cbShinryouka.Location = new Point(12, 208);
            this.cbShinryouka.Name = "cbShinryouka";
            this.cbShinryouka.Size = new Size(75, 20);
            this.cbShinryouka.TabIndex = 14;
            this.cbShinryouka.Text = "診療科";
            this.cbShinryouka.UseVisualStyleBackColor = true;
            // 
            // tbSkipStart
            // 
            this.tbSkipStart.Location = new Point(155, 61);
            this.tbSkipStart.Name = "tbSkipStart";
            this.tbSkipStart.Size = new Size(68, 23);
            this.tbSkipStart.TabIndex = 4;
            // 
            // cbSkip
            // 
            this.cbSkip.AutoSize = true;
            this.cbSkip.Location = new Point(12, 63);
            this.cbSkip.Name = "cbSkip";
            this.cbSkip.Size = new Size(137, 20);
            this.cbSkip.TabIndex = 3;
            this.cbSkip.Text = "指定件数スキップ";
            this.cbSkip.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(229, 64);
            this.label1.Name = "label1";
            this.label1.Size = new Size(24, 16);
            this.label1.TabIndex = 14;
            this.label1.Text = "件";
            // 
            // cbHanni
            // 
            this.cbHanni.AutoSize = true;
            this.cbHanni.Location = new Point(12, 92);
            this.cbHanni.Name = "cbHanni";
            this.cbHanni.Size = new Size(91, 20);
            this.cbHanni.TabIndex = 5;
            this.cbHanni.Text = "範囲指定";
            this.cbHanni.UseVisualStyleBackColor = true;
            // 
            // tbHanniStart
            // 
            this.tbHanniStart.Location = new Point(155, 90);
            this.tbHanniStart.Name = "tbHanniStart";
            this.tbHanniStart.Size = new Size(68, 23);
            this.tbHanniStart.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(229, 93);
            this.label2.Name = "label2";
            this.label2.Size = new Size(51, 16);
            this.label2.TabIndex = 17;
            this.label2.Text = "件\u3000－";
            // 
            // tbHanniEnd
            // 
            this.tbHanniEnd.Location = new Point(296, 90);
            this.tbHanniEnd.Name = "tbHanniEnd";
            this.tbHanniEnd.Size = new Size(68, 23);
            this.tbHanniEnd.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(370, 93);
            this.label3.Name = "label3";
            this.label3.Size = new Size(24, 16);
            this.label3.TabIndex = 19;
            this.label3.Text = "件";
            // 
            // cbDoctor
            // 
            this.cbDoctor.AutoSize = true;
            this.cbDoctor.Location = new Point(12, 237);
            this.cbDoctor.Name = "cbDoctor";
            this.cbDoctor.Size = new Size(59, 20);
            this.cbDoctor.TabIndex = 16;
            this.cbDoctor.Text = "医師";
            this.cbDoctor.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.cbGairai);
            this.panel1.Controls.Add(this.rbTaiin);
            this.panel1.Controls.Add(this.rbNyuin);
            this.panel1.Controls.Add(this.rbGairai);
            this.panel1.Location = new Point(12, 264);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(399, 23);
            this.panel1.TabIndex = 22;
            // 
            // cbGairai
            // 
            this.cbGairai.AutoSize = true;
            this.cbGairai.Location = new Point(0, 0);
            this.cbGairai.Name = "cbGairai";
            this.cbGairai.Size = new Size(99, 20);
            this.cbGairai.TabIndex = 0;
            this.cbGairai.Text = "外来/入院";
            this.cbGairai.UseVisualStyleBackColor = true;
            // 
            // rbTaiin
            // 
            this.rbTaiin.AutoSize = true;
            this.rbTaiin.Location = new Point(233, 0);
            this.rbTaiin.Name = "rbTaiin";
            this.rbTaiin.Size = new Size(163, 20);
            this.rbTaiin.TabIndex = 3;
            this.rbTaiin.TabStop = true;
            this.rbTaiin.Text = "入院（退院済みのみ）";
            this.rbTaiin.UseVisualStyleBackColor = true;
            // 
            // rbNyuin
            // 
            this.rbNyuin.AutoSize = true;
            this.rbNyuin.Location = new Point(169, 0);
            this.rbNyuin.Name = "rbNyuin";
            this.rbNyuin.Size = new Size(58, 20);
            this.rbNyuin.TabIndex = 2;
            this.rbNyuin.TabStop = true;
            this.rbNyuin.Text = "入院";
            this.rbNyuin.UseVisualStyleBackColor = true;
            // 
            // rbGairai
            // 
            this.rbGairai.AutoSize = true;
            this.rbGairai.Location = new Point(105, 0);
            this.rbGairai.Name = "rbGairai";
            this.rbGairai.Size = new Size(58, 20);
            this.rbGairai.TabIndex = 1;
            this.rbGairai.TabStop = true;
            this.rbGairai.Text = "外来";
            this.rbGairai.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(13, 44);
            this.label4.Name = "label4";
            this.label4.Size = new Size(486, 16);
            this.label4.TabIndex = 23;
            this.label4.Text = "レセプト種別欄で出力する際に、条件に該当するレセプトのみを出力します。";
            // 
            // cbbHokenShikibetsu
            // 
            this.cbbHokenShikibetsu.FormattingEnabled = true;
            this.cbbHokenShikibetsu.Location = new Point(155, 118);
            this.cbbHokenShikibetsu.Name = "cbbHokenShikibetsu";
            this.cbbHokenShikibetsu.Size = new Size(121, 24);
            this.cbbHokenShikibetsu.TabIndex = 24;
            // 
            // cbbByoutou
            // 
            this.cbbByoutou.FormattingEnabled = true;
            this.cbbByoutou.Location = new Point(155, 177);
            this.cbbByoutou.Name = "cbbByoutou";
            this.cbbByoutou.Size = new Size(121, 24);
            this.cbbByoutou.TabIndex = 24;
            // 
            // cbbShinryouka
            // 
            this.cbbShinryouka.FormattingEnabled = true;
            this.cbbShinryouka.Location = new Point(155, 206);
            this.cbbShinryouka.Name = "cbbShinryouka";
            this.cbbShinryouka.Size = new Size(121, 24);
            this.cbbShinryouka.TabIndex = 24;
            // 
            // cbbDoctor
            // 
            this.cbbDoctor.FormattingEnabled = true;
            this.cbbDoctor.Location = new Point(155, 235);
            this.cbbDoctor.Name = "cbbDoctor";
            this.cbbDoctor.Size = new Size(121, 24);
            this.cbbDoctor.TabIndex = 24;
            // 
            // FormJoukenShitei
            // 
            this.AutoScaleDimensions = new SizeF(9F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(505, 297);
            this.Controls.Add(this.cbbDoctor);
            this.Controls.Add(this.cbbShinryouka);
            this.Controls.Add(this.cbbByoutou);
            this.Controls.Add(this.cbbHokenShikibetsu);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cbDoctor);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbHanniEnd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbHanniStart);
            this.Controls.Add(this.cbHanni);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbSkip);
            this.Controls.Add(this.tbSkipStart);
            this.Controls.Add(this.cbShinryouka);
            this.Controls.Add(this.cbByoutou);
            this.Controls.Add(this.tbHokensha);
            this.Controls.Add(this.cbHokensha);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbHokenShikibetsu);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("MS UI Gothic", 12F);
            this.Margin = new Padding(4);
            this.Name = "FormJoukenShitei";
            this.Text = "レセプト条件指定";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button btnOK;
        private Button btnCancel;
        private TextBox tbHokensha;
        private CheckBox cbHokensha;
        private CheckBox cbHokenShikibetsu;
        private CheckBox cbShinryouka;
        private CheckBox cbByoutou;
        private TextBox tbSkipStart;
        private CheckBox cbSkip;
        private Label label1;
        private CheckBox cbHanni;
        private TextBox tbHanniStart;
        private Label label2;
        private TextBox tbHanniEnd;
        private Label label3;
        private CheckBox cbDoctor;
        /// <summary>
        /// Groups the outpatient/inpatient checkbox with its three radio buttons; sharing this
        /// container is what makes the radio buttons mutually exclusive.
        /// </summary>
        private Panel panel1;
        private CheckBox cbGairai;
        private RadioButton rbTaiin;
        private RadioButton rbNyuin;
        private RadioButton rbGairai;
        private Label label4;
        /// <summary>
        /// These combos hold ComboItem objects, which btnOK_Click and Init cast back to read val.
        /// </summary>
        private ComboBox cbbHokenShikibetsu;
        private ComboBox cbbByoutou;
        private ComboBox cbbShinryouka;
        private ComboBox cbbDoctor;

        #endregion
    }
}
