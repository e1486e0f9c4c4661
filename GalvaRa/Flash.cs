/*
 * Splash form: showing it starts a 1500 ms timer, and the first tick stops the timer, creates and
 * shows FrmMain, hides the splash and then hands any file given to the main window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Habanero.Base;

namespace GalvaRa
{
    /// <summary>
    /// The start screen. Shows the application name and version for a moment, then opens the
    /// main window and hides itself; the main window ends the program when it closes.
    /// </summary>
    public class Flash : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Timer timer1;

        // What to open once the main window is up: "Template" (a .ctd file), "CSV File", or null.
        private string kind;
        /// <summary>
        /// The path passed to FrmMain along with kind; it is ignored when kind is null or any other
        /// string.
        /// </summary>
        private string file;

        public Flash()
        {
            InitializeComponent();
            lblName.Text = GlobalRegistry.ApplicationName;
            lblVersion.Text = GlobalRegistry.ApplicationVersion;
        }

        public Flash(string kind, string file) : this()
        {
            this.kind = kind;
            this.file = file;
        }

        private void Flash_Shown(object sender, EventArgs e)
        {
            // Starting the timer on Shown, not in the constructor, counts the delay from when the
            // splash is on screen.
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick run once; otherwise a new FrmMain would open every
            // 1500 ms.
            timer1.Stop();
            FrmMain frmMain = new FrmMain();
            frmMain.Show();
            this.Hide();
            // The file is passed after frmMain.Show, so the main window exists and is on screen
            // when the import or load starts.
            if (kind == "Template") frmMain.ImportTemplate(file);
            else if (kind == "CSV File") frmMain.LoadDynamicFile(file);
        }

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
            this.components = new System.ComponentModel.Container();
            this.lblName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblLoading = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(12, 25);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(336, 40);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "GalvaRa";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 70);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(336, 20);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "v1.0.0";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLoading
            // 
            this.lblLoading.Location = new System.Drawing.Point(12, 115);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(336, 20);
            this.lblLoading.TabIndex = 2;
            this.lblLoading.Text = "Loading...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Flash
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Flash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GalvaRa";
            this.Shown += new System.EventHandler(this.Flash_Shown);
            this.ResumeLayout(false);
        }
    }
}
