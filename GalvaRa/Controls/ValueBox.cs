/*
 * Show fills in the title, prompt and default text, runs ShowDialog, then reads the value that
 * btnOK_Click stored. OK has no DialogResult of its own, so the click handler decides whether to
 * close. Cancel and Escape close with Cancel through CancelButton, and the using block disposes
 * the box once the result is read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalvaRa.Controls
{
    /// <summary>
    /// A small dialog asking for one value, e.g. the line number for View > Goto Line. OK is
    /// accepted only when the text parses as the requested type.
    /// </summary>
    public class ValueBox : Form
    {
        public enum DataTypes { Integer }

        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Set by Show before the dialog opens; it picks the parse rule in btnOK_Click.
        /// </summary>
        private DataTypes dataType;
        private object value;

        public ValueBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog. On OK, value holds the parsed value (a boxed int for Integer); on
        /// Cancel it is null.
        /// </summary>
        public static DialogResult Show(string title, string prompt, string defaultValue, DataTypes dataType, out object value)
        {
            using (ValueBox box = new ValueBox())
            {
                box.Text = title;
                box.lblPrompt.Text = prompt;
                box.txtValue.Text = defaultValue;
                box.dataType = dataType;

                DialogResult result = box.ShowDialog();
                // The field is read while the form still exists, before the using block disposes
                // it.
                value = (result == DialogResult.OK) ? box.value : null;
                return result;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int i;
            // Spaces are trimmed first, so " 42 " gives 42; text such as 4.5, or a number beyond
            // int range, fails TryParse.
            if (dataType == DataTypes.Integer && int.TryParse(txtValue.Text.Trim(), out i))
            {
                value = i;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // The dialog stays open until a whole number is entered or it is cancelled.
                txtValue.Focus();
                txtValue.SelectAll();
            }
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Location = new System.Drawing.Point(12, 12);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(40, 13);
            this.lblPrompt.TabIndex = 0;
            this.lblPrompt.Text = "Value";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(15, 32);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(237, 20);
            this.txtValue.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(96, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(177, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ValueBox
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(264, 116);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValueBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ValueBox";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
