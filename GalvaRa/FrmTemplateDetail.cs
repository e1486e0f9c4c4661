/*
 * A dialog that edits one template object in place. The constructor sets the title from the mode
 * and copies the template's name, delimiter and filter into the text boxes. btnOK_Click copies
 * them back, saves unless the mode is New, and closes with OK. Cancel or Escape closes without
 * writing anything, so the template keeps its values.
 */
using System;
using System.Windows.Forms;
using GalvaRa.Constants;
using GalvaRa.Objects;

namespace GalvaRa
{
    /// <summary>
    /// Edits a template's name, delimiter and file filter. In Edit and Template modes OK saves
    /// the template too, since the callers read TmpId straight after; in New mode the caller
    /// saves it.
    /// </summary>
    public class FrmTemplateDetail : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblDelimiter;
        private System.Windows.Forms.TextBox txtDelimiter;
        private System.Windows.Forms.Label lblFileFormat;
        private System.Windows.Forms.TextBox txtFileFormat;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private EntityType entityType;
        private Template template;

        public FrmTemplateDetail(EntityType entityType, Template template)
        {
            InitializeComponent();
            this.entityType = entityType;
            this.template = template;

            // Any mode other than New or Edit gets the dynamic-template title.
            if (entityType == EntityType.New) this.Text = "New Template";
            else if (entityType == EntityType.Edit) this.Text = "Edit Template";
            else this.Text = "New Template from Dynamic Template";

            // WinForms shows a null Text as an empty box, so a template with no filter opens with
            // that box blank, and OK stores null again.
            txtName.Text = template.TmpName;
            txtDelimiter.Text = template.TmpDelimiter;
            txtFileFormat.Text = template.TmpFileFormat;
        }

        /// <summary>
        /// This is the same instance the constructor got, so OK's edits already show on the
        /// caller's own object.
        /// </summary>
        public Template Template
        {
            get { return template; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            template.TmpName = txtName.Text;
            template.TmpDelimiter = txtDelimiter.Text;
            // An empty filter is kept as null, so File > Open falls back to the CSV filter.
            template.TmpFileFormat = (txtFileFormat.Text == "") ? null : txtFileFormat.Text;
            if (entityType != EntityType.New) template.Save();
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblDelimiter = new System.Windows.Forms.Label();
            this.txtDelimiter = new System.Windows.Forms.TextBox();
            this.lblFileFormat = new System.Windows.Forms.Label();
            this.txtFileFormat = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(41, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name :";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(100, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblDelimiter
            // 
            this.lblDelimiter.AutoSize = true;
            this.lblDelimiter.Location = new System.Drawing.Point(12, 41);
            this.lblDelimiter.Name = "lblDelimiter";
            this.lblDelimiter.Size = new System.Drawing.Size(53, 13);
            this.lblDelimiter.TabIndex = 2;
            this.lblDelimiter.Text = "Delimiter :";
            // 
            // txtDelimiter
            // 
            this.txtDelimiter.Location = new System.Drawing.Point(100, 38);
            this.txtDelimiter.Name = "txtDelimiter";
            this.txtDelimiter.Size = new System.Drawing.Size(60, 20);
            this.txtDelimiter.TabIndex = 3;
            // 
            // lblFileFormat
            // 
            this.lblFileFormat.AutoSize = true;
            this.lblFileFormat.Location = new System.Drawing.Point(12, 67);
            this.lblFileFormat.Name = "lblFileFormat";
            this.lblFileFormat.Size = new System.Drawing.Size(55, 13);
            this.lblFileFormat.TabIndex = 4;
            this.lblFileFormat.Text = "File filter :";
            // 
            // txtFileFormat
            // 
            this.txtFileFormat.Location = new System.Drawing.Point(100, 64);
            this.txtFileFormat.Name = "txtFileFormat";
            this.txtFileFormat.Size = new System.Drawing.Size(300, 20);
            this.txtFileFormat.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(244, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 112);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmTemplateDetail
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(414, 149);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtFileFormat);
            this.Controls.Add(this.lblFileFormat);
            this.Controls.Add(this.txtDelimiter);
            this.Controls.Add(this.lblDelimiter);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTemplateDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Template";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
