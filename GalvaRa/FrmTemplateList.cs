/*
 * A modal picker that loads every template whose TmpDeleted is false into a list box when it opens
 * and exposes the highlighted one through Template. OK closes with DialogResult.OK only when an
 * item is selected. Cancel or Escape closes with Cancel.
 */
using System;
using System.Windows.Forms;
using Habanero.Base;
using Habanero.BO;
using GalvaRa.Objects;

namespace GalvaRa
{
    /// <summary>
    /// Lets the user choose a template when File > Open is used with none chosen.
    /// </summary>
    public class FrmTemplateList : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblTemplates;
        private System.Windows.Forms.ListBox lstTemplates;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public FrmTemplateList()
        {
            InitializeComponent();
            LoadTemplates();
        }

        /// <summary>
        /// The chosen template, or null when none is chosen.
        /// </summary>
        public Template Template
        {
            // This still returns a highlighted item after Cancel, so only DialogResult tells a
            // choice from a cancel.
            get { return lstTemplates.SelectedItem as Template; }
        }

        private void LoadTemplates()
        {
            lstTemplates.Items.Clear();
            // No DisplayMember is set, so the list box shows each Template by its ToString.
            BusinessObjectCollection<Template> templates = Broker.GetBusinessObjectCollection<Template>(
                new Criteria("TmpDeleted", Criteria.ComparisonOp.Equals, false));
            foreach (Template t in templates)
            {
                lstTemplates.Items.Add(t);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Nothing happens until a template is chosen.
            if (lstTemplates.SelectedItem == null) return;
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblTemplates = new System.Windows.Forms.Label();
            this.lstTemplates = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTemplates
            // 
            this.lblTemplates.AutoSize = true;
            this.lblTemplates.Location = new System.Drawing.Point(12, 9);
            this.lblTemplates.Name = "lblTemplates";
            this.lblTemplates.Size = new System.Drawing.Size(101, 13);
            this.lblTemplates.TabIndex = 0;
            this.lblTemplates.Text = "Choose a template :";
            // 
            // lstTemplates
            // 
            this.lstTemplates.FormattingEnabled = true;
            this.lstTemplates.Location = new System.Drawing.Point(12, 28);
            this.lstTemplates.Name = "lstTemplates";
            this.lstTemplates.Size = new System.Drawing.Size(290, 186);
            this.lstTemplates.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(146, 226);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(227, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmTemplateList
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 263);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstTemplates);
            this.Controls.Add(this.lblTemplates);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTemplateList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose Template";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
