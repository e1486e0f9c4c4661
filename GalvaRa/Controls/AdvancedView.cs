/*
 * Lets the user type SQL against the current database connection and see what it returns.
 * Initialize seeds the query box with a select over the table that QueryHelper.getDBName names for
 * the template, and resets the grid and status. The Run button, or its Alt+R mnemonic, calls
 * RunQuery, which loads a DataTable and binds it to the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Habanero.DB;
using GalvaRa.Helpers;
using GalvaRa.Objects;

namespace GalvaRa.Controls
{
    /// <summary>
    /// Runs SQL over the data loaded for the chosen template (the table QueryHelper fills) and
    /// shows the result rows in a read-only grid.
    /// </summary>
    public class AdvancedView : UserControl
    {
        private System.Windows.Forms.TextBox txtQuery;
        private System.Windows.Forms.Panel pnlRun;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView dgvResult;

        public AdvancedView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts a fresh query over the template's table and clears the last result.
        /// </summary>
        public void Initialize(Template template)
        {
            // Only this starting text is tied to the template; the user may edit the query freely
            // afterwards.
            txtQuery.Text = "SELECT * FROM " + QueryHelper.getDBName(template.TmpName);
            dgvResult.DataSource = null;
            lblStatus.Text = "";
        }

        /// <summary>
        /// Runs the query text and shows its rows; a failing query leaves an empty grid and its
        /// message in the status label.
        /// </summary>
        private void RunQuery()
        {
            try
            {
                // The whole text box goes to the connection as one statement, and each run binds a
                // new table that replaces the previous one.
                DataTable table = DatabaseConnection.CurrentConnection.LoadDataTable(txtQuery.Text);
                dgvResult.DataSource = table;
                lblStatus.Text = table.Rows.Count.ToString() + " row(s)";
            }
            catch (Exception ex)
            {
                // Clearing the source drops the last run's rows so they are not taken for this
                // query's result.
                dgvResult.DataSource = null;
                lblStatus.Text = ex.Message;
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            RunQuery();
        }

        private void InitializeComponent()
        {
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.pnlRun = new System.Windows.Forms.Panel();
            this.btnRun = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.pnlRun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.SuspendLayout();
            // 
            // txtQuery
            // 
            this.txtQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtQuery.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuery.Location = new System.Drawing.Point(0, 0);
            this.txtQuery.Multiline = true;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQuery.Size = new System.Drawing.Size(600, 80);
            this.txtQuery.TabIndex = 0;
            // 
            // pnlRun
            // 
            this.pnlRun.Controls.Add(this.lblStatus);
            this.pnlRun.Controls.Add(this.btnRun);
            this.pnlRun.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRun.Location = new System.Drawing.Point(0, 80);
            this.pnlRun.Name = "pnlRun";
            this.pnlRun.Size = new System.Drawing.Size(600, 36);
            this.pnlRun.TabIndex = 1;
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(3, 6);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 24);
            this.btnRun.TabIndex = 0;
            this.btnRun.Text = "&Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.Location = new System.Drawing.Point(84, 2);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(513, 32);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.TabIndex = 1;
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvResult.Location = new System.Drawing.Point(0, 116);
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.ReadOnly = true;
            this.dgvResult.Size = new System.Drawing.Size(600, 184);
            this.dgvResult.TabIndex = 2;
            // 
            // AdvancedView
            // 
            this.Controls.Add(this.dgvResult);
            this.Controls.Add(this.pnlRun);
            this.Controls.Add(this.txtQuery);
            this.Name = "AdvancedView";
            this.Size = new System.Drawing.Size(600, 300);
            this.pnlRun.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
