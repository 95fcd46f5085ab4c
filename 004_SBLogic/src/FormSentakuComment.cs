/*
 * A modal-style form shows the given names in a multi-select list. The Yes button records the
 * selected indexes, sorted, and closes; the No button closes and leaves the initial single -1. The
 * caller reads SentakuLoc after the form closes, because DialogResult is not set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SBLogic
{
    /// <summary>
    /// Dialog that lists the selectable comments of a treatment and returns the chosen ones
    /// (SBL14199_JALTAZO202004). SentakuLoc holds the indexes of the chosen names in list order,
    /// or a single -1 when nothing is chosen.
    /// </summary>
    public class FormSentakuComment : System.Windows.Forms.Form
    {
        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is null unless designer-created components were added, so this check
                // prevents a NullReferenceException.
                if (components != null) {
			components.Dispose();
		}
            }
            base.Dispose(disposing);
        }

        // Initializes the Form components.
        private void InitializeComponent()
        {
            this.labelHeader = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.lbComment = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // labelHeader
            // 
            this.labelHeader.Location = new System.Drawing.Point(29, 27);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(983, 41);
            this.labelHeader.TabIndex = 0;
            this.labelHeader.Text = "入力する選択コメントを選んでください。";
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(32, 300);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(415, 56);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "入力";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(564, 300);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(417, 56);
            this.btnNo.TabIndex = 1;
            this.btnNo.Text = "入力しないで閉じる";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // lbComment
            // 
            this.lbComment.FormattingEnabled = true;
            this.lbComment.ItemHeight = 16;
            this.lbComment.Location = new System.Drawing.Point(32, 94);
            this.lbComment.Name = "lbComment";
            this.lbComment.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbComment.Size = new System.Drawing.Size(949, 164);
            this.lbComment.TabIndex = 2;
            // 
            // FormSentakuComment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 385);
            this.Controls.Add(this.lbComment);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.labelHeader);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSentakuComment";
            this.Text = "選択式コメント入力";
            this.ResumeLayout(false);
        }
        private System.Windows.Forms.Label labelHeader;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.ListBox lbComment;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stays { -1 } when the form is closed with the No button or the window's close box.
        /// </summary>
        private int[] sentakuLoc = new int[] { -1 };

        public FormSentakuComment(string[] names)
        {
            InitializeComponent();
            // The names are added in array order, so each returned index is also a position in the
            // names array.
            this.lbComment.Items.AddRange(names);
        }

        public int[] SentakuLoc
        {
            get
            {
                return sentakuLoc;
            }
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            // With nothing selected the dialog stays open; only a selection closes it.
            if (this.lbComment.SelectedIndices.Count > 0)
            {
                List<int> locs = new List<int>();
                foreach (int index in this.lbComment.SelectedIndices)
                {
                    locs.Add(index);
                }
                // SelectedIndices can be enumerated in selection order; sorting makes the result
                // follow list order whatever order the items were clicked in.
                locs.Sort();
                sentakuLoc = locs.ToArray();
                Close();
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            // Closes without touching sentakuLoc, so the caller sees { -1 }.
            Close();
        }

    }
}
