/*
 * Fetches and shows the change log for the running version in a read-only text box that does not
 * wrap lines. The constructor builds the controls and then makes the request, so the form is
 * created only after the request returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalvaRa.Helpers;

namespace GalvaRa
{
    /// <summary>
    /// Help > Change Log: the change log read from the update service.
    /// </summary>
    public class FrmChangeLog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtChangeLog;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;

        public FrmChangeLog()
        {
            InitializeComponent();
            // Must come after InitializeComponent because it writes into txtChangeLog; a failed
            // request or an "error" reply fills the box with a message instead.
            LoadChangeLog();
        }

        private void LoadChangeLog()
        {
            string response;
            string error;
            bool ok = HttpHelper.httpRequest("http://services.example/getVersion.php?action=changelog&v=" + StringHelper.URLEncode(UpgradeHelper.getVersion()), out response, out error);
            // The failure test comes first, so response is read only after a successful request.
            if (!ok) txtChangeLog.Text = "Unable to connect to the update service. Please check your internet connection.";
            else if (response == "error") txtChangeLog.Text = "Error in sending. Try again later";
            // The service may end lines with "\n" only; a TextBox shows lines only at its own line ends.
            else txtChangeLog.Text = response.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", Environment.NewLine);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.txtChangeLog = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtChangeLog
            // 
            this.txtChangeLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtChangeLog.Location = new System.Drawing.Point(0, 0);
            this.txtChangeLog.Multiline = true;
            this.txtChangeLog.Name = "txtChangeLog";
            this.txtChangeLog.ReadOnly = true;
            this.txtChangeLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtChangeLog.Size = new System.Drawing.Size(484, 321);
            this.txtChangeLog.TabIndex = 1;
            this.txtChangeLog.WordWrap = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 321);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 40);
            this.panel1.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(397, 8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmChangeLog
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.txtChangeLog);
            this.Controls.Add(this.panel1);
            this.Name = "FrmChangeLog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Log";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
