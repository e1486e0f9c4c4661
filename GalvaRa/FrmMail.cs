/*
 * Sends the user's e-mail address and message in one request to the update service and reports the
 * outcome in lblStatus. Send shows a wait cursor during the request. Close and Escape both close
 * the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalvaRa.Helpers;

namespace GalvaRa
{
    /// <summary>
    /// Help > Mail Now: sends a message to the maker through the update service. The result is
    /// shown in the status label.
    /// </summary>
    public class FrmMail : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStatus;

        public FrmMail()
        {
            InitializeComponent();
        }

        private void SendMail()
        {
            string response;
            string error;
            // The domain, the user name and the local time are joined with "|" into one value. The
            // time is formatted by the current culture.
            string uname = SystemInformation.UserDomainName + "|" + SystemInformation.UserName + "|" + System.DateTime.Now;
            // Each value is URL-encoded on its own, so "&" or "=" in the message cannot break the
            // query.
            string url = "http://services.example/getVersion.php?action=mail&uname=" + StringHelper.URLEncode(uname)
                + "&v=" + StringHelper.URLEncode(UpgradeHelper.getVersion())
                + "&email=" + StringHelper.URLEncode(txtEmail.Text)
                + "&message=" + StringHelper.URLEncode(txtMessage.Text);
            bool ok = HttpHelper.httpRequest(url, out response, out error);
            // An "error" reply is checked before the ok flag, so it takes precedence over a failed
            // connection.
            if (response == "error") lblStatus.Text = "Error in sending. Try again later";
            else if (!ok) lblStatus.Text = "Please check your internet connection";
            else lblStatus.Text = "Your message has been sent";
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Set around SendMail because the request runs on the UI thread until it returns.
            this.Cursor = Cursors.WaitCursor;
            SendMail();
            this.Cursor = Cursors.Default;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txtMessage = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(12, 15);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(80, 13);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Your E-mail";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(100, 12);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(292, 20);
            this.txtEmail.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 44);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(50, 13);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "Message";
            // 
            // txtMessage
            // 
            this.txtMessage.AcceptsReturn = true;
            this.txtMessage.Location = new System.Drawing.Point(100, 41);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMessage.Size = new System.Drawing.Size(292, 150);
            this.txtMessage.TabIndex = 3;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(236, 200);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(317, 200);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 232);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(380, 20);
            this.lblStatus.TabIndex = 6;
            // 
            // FrmMail
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(404, 261);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mail Now";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
