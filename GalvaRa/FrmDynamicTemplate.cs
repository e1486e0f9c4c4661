/*
 * Dialog with a combo box of templates and two check boxes for header and trailer lines. The
 * constructor only builds the controls, so Initialize must be called to fill the list. OK and
 * Cancel close the dialog through their DialogResult values.
 */
using System;
using System.Windows.Forms;
using Habanero.Base;
using Habanero.BO;
using GalvaRa.Objects;

namespace GalvaRa
{
    /// <summary>
    /// Asked when a file is opened with the Dynamic Template: the template to use and whether
    /// the first and last lines are a header and a trailer.
    /// </summary>
    public class FrmDynamicTemplate : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblTemplate;
        /// <summary>
        /// Public, so code outside the form can read the chosen template and both check boxes.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbTemplates;
        public System.Windows.Forms.CheckBox cbSkipHeader;
        public System.Windows.Forms.CheckBox cbSkipTrailer;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        public FrmDynamicTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the templates not flagged deleted and selects the one named "Dynamic Template".
        /// </summary>
        public void Initialize()
        {
            // Cleared first, so calling Initialize again does not list the templates twice.
            cmbTemplates.Items.Clear();
            BusinessObjectCollection<Template> templates = Broker.GetBusinessObjectCollection<Template>(
                new Criteria("TmpDeleted", Criteria.ComparisonOp.Equals, false));
            foreach (Template t in templates)
            {
                cmbTemplates.Items.Add(t);
                // The index test keeps the first template of that name when several match.
                if (t.TmpName == "Dynamic Template" && cmbTemplates.SelectedIndex < 0)
                    cmbTemplates.SelectedItem = t;
            }
            // When no template has that name, the first one is chosen; with no templates at all,
            // nothing is selected and SelectedIndex stays -1.
            if (cmbTemplates.SelectedIndex < 0 && cmbTemplates.Items.Count > 0)
                cmbTemplates.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            this.lblTemplate = new System.Windows.Forms.Label();
            this.cmbTemplates = new System.Windows.Forms.ComboBox();
            this.cbSkipHeader = new System.Windows.Forms.CheckBox();
            this.cbSkipTrailer = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTemplate
            // 
            this.lblTemplate.AutoSize = true;
            this.lblTemplate.Location = new System.Drawing.Point(12, 15);
            this.lblTemplate.Name = "lblTemplate";
            this.lblTemplate.Size = new System.Drawing.Size(57, 13);
            this.lblTemplate.TabIndex = 0;
            this.lblTemplate.Text = "Template :";
            // 
            // cmbTemplates
            // 
            this.cmbTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTemplates.FormattingEnabled = true;
            this.cmbTemplates.Location = new System.Drawing.Point(80, 12);
            this.cmbTemplates.Name = "cmbTemplates";
            this.cmbTemplates.Size = new System.Drawing.Size(240, 21);
            this.cmbTemplates.TabIndex = 1;
            // 
            // cbSkipHeader
            // 
            this.cbSkipHeader.AutoSize = true;
            this.cbSkipHeader.Location = new System.Drawing.Point(80, 44);
            this.cbSkipHeader.Name = "cbSkipHeader";
            this.cbSkipHeader.Size = new System.Drawing.Size(127, 17);
            this.cbSkipHeader.TabIndex = 2;
            this.cbSkipHeader.Text = "First line is a header";
            this.cbSkipHeader.UseVisualStyleBackColor = true;
            // 
            // cbSkipTrailer
            // 
            this.cbSkipTrailer.AutoSize = true;
            this.cbSkipTrailer.Location = new System.Drawing.Point(80, 67);
            this.cbSkipTrailer.Name = "cbSkipTrailer";
            this.cbSkipTrailer.Size = new System.Drawing.Size(125, 17);
            this.cbSkipTrailer.TabIndex = 3;
            this.cbSkipTrailer.Text = "Last line is a trailer";
            this.cbSkipTrailer.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(164, 98);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(245, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmDynamicTemplate
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 135);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbSkipTrailer);
            this.Controls.Add(this.cbSkipHeader);
            this.Controls.Add(this.cmbTemplates);
            this.Controls.Add(this.lblTemplate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDynamicTemplate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dynamic Template";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
