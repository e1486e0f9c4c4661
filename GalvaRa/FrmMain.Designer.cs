namespace GalvaRa
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filtersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.outLineEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuGotoLine = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbTemplates = new System.Windows.Forms.ToolStripComboBox();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templateManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newTemplateFromDynamicTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpDocumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mailNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.treeImages = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblRecordCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFilteredCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.LoadFileProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.RecordProgressLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblAdvancedViewStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.FileLoader = new System.ComponentModel.BackgroundWorker();
            this.FileSaver = new System.ComponentModel.BackgroundWorker();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.DataLoader = new System.ComponentModel.BackgroundWorker();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabView = new System.Windows.Forms.TabControl();
            this.tabSimpleView = new System.Windows.Forms.TabPage();
            this.grid = new GalvaRa.Controls.DataGrid();
            this.FilterBar = new System.Windows.Forms.ToolStrip();
            this.menuAddFilter = new System.Windows.Forms.ToolStripButton();
            this.FilterSeparater1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuApplyAllFilters = new System.Windows.Forms.ToolStripButton();
            this.menuDisableAllFilters = new System.Windows.Forms.ToolStripButton();
            this.FilterSeparater2 = new System.Windows.Forms.ToolStripSeparator();
            this.SearchPanel = new System.Windows.Forms.Panel();
            this.picAttract = new System.Windows.Forms.PictureBox();
            this.spCaseMatch = new System.Windows.Forms.CheckBox();
            this.spDontMatch = new System.Windows.Forms.CheckBox();
            this.spExactMatch = new System.Windows.Forms.CheckBox();
            this.spColumns = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.spBtnReplace = new System.Windows.Forms.Button();
            this.spBtnFilter = new System.Windows.Forms.Button();
            this.spReplaceWith = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.spFind = new System.Windows.Forms.TextBox();
            this.tabAdvancedView = new System.Windows.Forms.TabPage();
            this.advancedView1 = new GalvaRa.Controls.AdvancedView();
            this.tabErrorView = new System.Windows.Forms.TabPage();
            this.errorView1 = new GalvaRa.Controls.ErrorView();
            this.Toolbar = new System.Windows.Forms.ToolStrip();
            this.newToolBar = new System.Windows.Forms.ToolStripButton();
            this.openToolBar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolBar = new System.Windows.Forms.ToolStripButton();
            this.saveAsToolbar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.templateMgrToolbar = new System.Windows.Forms.ToolStripButton();
            this.Space = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnTrailer = new System.Windows.Forms.RadioButton();
            this.btnHeader = new System.Windows.Forms.RadioButton();
            this.btnData = new System.Windows.Forms.RadioButton();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabView.SuspendLayout();
            this.tabSimpleView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.FilterBar.SuspendLayout();
            this.SearchPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttract)).BeginInit();
            this.tabAdvancedView.SuspendLayout();
            this.tabErrorView.SuspendLayout();
            this.Toolbar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.cmbTemplates,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.upgradeMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1169, 30);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripSeparator3,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Image = global::GalvaRa.Images.note;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(53, 26);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.newToolStripMenuItem.Image = global::GalvaRa.Images.note_add;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.EnabledChanged += new System.EventHandler(this.newToolStripMenuItem_EnabledChanged);
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = global::GalvaRa.Images.folder;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.EnabledChanged += new System.EventHandler(this.openToolStripMenuItem_EnabledChanged);
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(143, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.EnabledChanged += new System.EventHandler(this.saveToolStripMenuItem_EnabledChanged);
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Enabled = false;
            this.saveAsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAsToolStripMenuItem.Image")));
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.EnabledChanged += new System.EventHandler(this.saveAsToolStripMenuItem_EnabledChanged);
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(143, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchPanelToolStripMenuItem,
            this.filtersToolStripMenuItem,
            this.toolbarToolStripMenuItem,
            this.toolStripSeparator8,
            this.outLineEditorToolStripMenuItem,
            this.toolStripSeparator7,
            this.mnuGotoLine});
            this.viewToolStripMenuItem.Image = global::GalvaRa.Images.view;
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(60, 26);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // searchPanelToolStripMenuItem
            // 
            this.searchPanelToolStripMenuItem.Checked = true;
            this.searchPanelToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.searchPanelToolStripMenuItem.Name = "searchPanelToolStripMenuItem";
            this.searchPanelToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.searchPanelToolStripMenuItem.Text = "Search Panel";
            this.searchPanelToolStripMenuItem.Click += new System.EventHandler(this.searchPanelToolStripMenuItem_Click);
            // 
            // filtersToolStripMenuItem
            // 
            this.filtersToolStripMenuItem.Checked = true;
            this.filtersToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.filtersToolStripMenuItem.Name = "filtersToolStripMenuItem";
            this.filtersToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.filtersToolStripMenuItem.Text = "Filters";
            this.filtersToolStripMenuItem.Click += new System.EventHandler(this.filtersToolStripMenuItem_Click);
            // 
            // toolbarToolStripMenuItem
            // 
            this.toolbarToolStripMenuItem.Checked = true;
            this.toolbarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolbarToolStripMenuItem.Name = "toolbarToolStripMenuItem";
            this.toolbarToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.toolbarToolStripMenuItem.Text = "Toolbar";
            this.toolbarToolStripMenuItem.Click += new System.EventHandler(this.toolbarToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(190, 6);
            // 
            // outLineEditorToolStripMenuItem
            // 
            this.outLineEditorToolStripMenuItem.Checked = true;
            this.outLineEditorToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.outLineEditorToolStripMenuItem.Name = "outLineEditorToolStripMenuItem";
            this.outLineEditorToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.outLineEditorToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.outLineEditorToolStripMenuItem.Text = "Out Line Editor";
            this.outLineEditorToolStripMenuItem.Click += new System.EventHandler(this.outLineEditorToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(190, 6);
            // 
            // mnuGotoLine
            // 
            this.mnuGotoLine.Image = global::GalvaRa.Images.row;
            this.mnuGotoLine.Name = "mnuGotoLine";
            this.mnuGotoLine.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.mnuGotoLine.Size = new System.Drawing.Size(193, 22);
            this.mnuGotoLine.Text = "Goto Line";
            this.mnuGotoLine.Click += new System.EventHandler(this.mnuGotoLine_Click);
            // 
            // cmbTemplates
            // 
            this.cmbTemplates.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmbTemplates.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.cmbTemplates.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbTemplates.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTemplates.ForeColor = System.Drawing.Color.Green;
            this.cmbTemplates.Name = "cmbTemplates";
            this.cmbTemplates.Size = new System.Drawing.Size(321, 26);
            this.cmbTemplates.Sorted = true;
            this.cmbTemplates.SelectedIndexChanged += new System.EventHandler(this.cmbTemplates_SelectedIndexChanged);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.templateManagerToolStripMenuItem,
            this.newTemplateFromDynamicTemplateToolStripMenuItem});
            this.toolsToolStripMenuItem.Image = global::GalvaRa.Images.cubes;
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(64, 26);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // templateManagerToolStripMenuItem
            // 
            this.templateManagerToolStripMenuItem.Image = global::GalvaRa.Images.die_gold;
            this.templateManagerToolStripMenuItem.Name = "templateManagerToolStripMenuItem";
            this.templateManagerToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.templateManagerToolStripMenuItem.Size = new System.Drawing.Size(283, 22);
            this.templateManagerToolStripMenuItem.Text = "Template Manager";
            this.templateManagerToolStripMenuItem.Click += new System.EventHandler(this.templateManagerToolStripMenuItem_Click);
            // 
            // newTemplateFromDynamicTemplateToolStripMenuItem
            // 
            this.newTemplateFromDynamicTemplateToolStripMenuItem.Image = global::GalvaRa.Images.cube_yellow_add;
            this.newTemplateFromDynamicTemplateToolStripMenuItem.Name = "newTemplateFromDynamicTemplateToolStripMenuItem";
            this.newTemplateFromDynamicTemplateToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.newTemplateFromDynamicTemplateToolStripMenuItem.Text = "Copy Current Template";
            this.newTemplateFromDynamicTemplateToolStripMenuItem.Click += new System.EventHandler(this.newTemplateFromDynamicTemplateToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpDocumentToolStripMenuItem,
            this.toolStripSeparator4,
            this.checkForUpdatesToolStripMenuItem,
            this.mailNowToolStripMenuItem,
            this.changeLogToolStripMenuItem,
            this.toolStripSeparator5,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Image = global::GalvaRa.Images.help2;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(60, 26);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpDocumentToolStripMenuItem
            // 
            this.helpDocumentToolStripMenuItem.Image = global::GalvaRa.Images.pdf;
            this.helpDocumentToolStripMenuItem.Name = "helpDocumentToolStripMenuItem";
            this.helpDocumentToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpDocumentToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.helpDocumentToolStripMenuItem.Text = "Help Document";
            this.helpDocumentToolStripMenuItem.Click += new System.EventHandler(this.helpDocumentToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(244, 6);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Image = global::GalvaRa.Images.download;
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.U)));
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Check For Updates";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // mailNowToolStripMenuItem
            // 
            this.mailNowToolStripMenuItem.Image = global::GalvaRa.Images.note_edit;
            this.mailNowToolStripMenuItem.Name = "mailNowToolStripMenuItem";
            this.mailNowToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.W)));
            this.mailNowToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.mailNowToolStripMenuItem.Text = "Write Us";
            this.mailNowToolStripMenuItem.Click += new System.EventHandler(this.mailNowToolStripMenuItem_Click);
            // 
            // changeLogToolStripMenuItem
            // 
            this.changeLogToolStripMenuItem.Image = global::GalvaRa.Images.gear_information;
            this.changeLogToolStripMenuItem.Name = "changeLogToolStripMenuItem";
            this.changeLogToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.L)));
            this.changeLogToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.changeLogToolStripMenuItem.Text = "Change Log";
            this.changeLogToolStripMenuItem.Click += new System.EventHandler(this.changeLogToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(244, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::GalvaRa.Images.about;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // upgradeMenu
            // 
            this.upgradeMenu.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.upgradeMenu.Image = global::GalvaRa.Images.download;
            this.upgradeMenu.Name = "upgradeMenu";
            this.upgradeMenu.Size = new System.Drawing.Size(163, 26);
            this.upgradeMenu.Text = "Upgrade to New Version";
            this.upgradeMenu.Visible = false;
            this.upgradeMenu.Click += new System.EventHandler(this.upgradeMenu_Click);
            // 
            // treeImages
            // 
            this.treeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImages.ImageStream")));
            this.treeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImages.Images.SetKeyName(0, "about.png");
            this.treeImages.Images.SetKeyName(1, "arrow_down_green.png");
            this.treeImages.Images.SetKeyName(2, "arrow_up_green.png");
            this.treeImages.Images.SetKeyName(3, "book_search.png");
            this.treeImages.Images.SetKeyName(4, "bullet_ball_glass_blue.png");
            this.treeImages.Images.SetKeyName(5, "bullet_ball_glass_green.png");
            this.treeImages.Images.SetKeyName(6, "bullet_ball_glass_red.png");
            this.treeImages.Images.SetKeyName(7, "bullet_ball_glass_yellow.png");
            this.treeImages.Images.SetKeyName(8, "GalvaRa copy.png");
            this.treeImages.Images.SetKeyName(9, "cubes.png");
            this.treeImages.Images.SetKeyName(10, "data.png");
            this.treeImages.Images.SetKeyName(11, "delete.png");
            this.treeImages.Images.SetKeyName(12, "die_gold.png");
            this.treeImages.Images.SetKeyName(13, "document_dirty.png");
            this.treeImages.Images.SetKeyName(14, "down_arrow.png");
            this.treeImages.Images.SetKeyName(15, "download.png");
            this.treeImages.Images.SetKeyName(16, "export1.png");
            this.treeImages.Images.SetKeyName(17, "export2.png");
            this.treeImages.Images.SetKeyName(18, "filter.png");
            this.treeImages.Images.SetKeyName(19, "find.png");
            this.treeImages.Images.SetKeyName(20, "folder.png");
            this.treeImages.Images.SetKeyName(21, "funnel.ico");
            this.treeImages.Images.SetKeyName(22, "funnel.png");
            this.treeImages.Images.SetKeyName(23, "funnel_add.ico");
            this.treeImages.Images.SetKeyName(24, "funnel_add.png");
            this.treeImages.Images.SetKeyName(25, "funnel_delete.ico");
            this.treeImages.Images.SetKeyName(26, "funnel_delete.png");
            this.treeImages.Images.SetKeyName(27, "funnel_preferences.ico");
            this.treeImages.Images.SetKeyName(28, "funnel_preferences.png");
            this.treeImages.Images.SetKeyName(29, "help.ico");
            this.treeImages.Images.SetKeyName(30, "help2.png");
            this.treeImages.Images.SetKeyName(31, "import1.png");
            this.treeImages.Images.SetKeyName(32, "mail.png");
            this.treeImages.Images.SetKeyName(33, "new.bmp");
            this.treeImages.Images.SetKeyName(34, "new.png");
            this.treeImages.Images.SetKeyName(35, "new1.png");
            this.treeImages.Images.SetKeyName(36, "note.png");
            this.treeImages.Images.SetKeyName(37, "note_add.png");
            this.treeImages.Images.SetKeyName(38, "note_edit.png");
            this.treeImages.Images.SetKeyName(39, "note_new.png");
            this.treeImages.Images.SetKeyName(40, "pdf.png");
            this.treeImages.Images.SetKeyName(41, "save.png");
            this.treeImages.Images.SetKeyName(42, "saveas.png");
            this.treeImages.Images.SetKeyName(43, "star.png");
            this.treeImages.Images.SetKeyName(44, "star_red.png");
            this.treeImages.Images.SetKeyName(45, "up_arrow.png");
            this.treeImages.Images.SetKeyName(46, "upload.png");
            this.treeImages.Images.SetKeyName(47, "view.png");
            this.treeImages.Images.SetKeyName(48, "table.png");
            this.treeImages.Images.SetKeyName(49, "table_selection_column.png");
            this.treeImages.Images.SetKeyName(50, "data_table.png");
            this.treeImages.Images.SetKeyName(51, "jar.png");
            this.treeImages.Images.SetKeyName(52, "error.ico");
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblFileName,
            this.lblRecordCount,
            this.lblFilteredCount,
            this.LoadFileProgress,
            this.RecordProgressLbl,
            this.lblAdvancedViewStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 447);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1169, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblFileName
            // 
            this.lblFileName.BorderStyle = System.Windows.Forms.Border3DStyle.Raised;
            this.lblFileName.Image = global::GalvaRa.Images.note_new;
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(110, 17);
            this.lblFileName.Text = "File : (Unnamed)";
            // 
            // lblRecordCount
            // 
            this.lblRecordCount.Image = global::GalvaRa.Images.data;
            this.lblRecordCount.Name = "lblRecordCount";
            this.lblRecordCount.Size = new System.Drawing.Size(88, 17);
            this.lblRecordCount.Text = "Record(s) : 0";
            // 
            // lblFilteredCount
            // 
            this.lblFilteredCount.Image = global::GalvaRa.Images.funnel1;
            this.lblFilteredCount.Name = "lblFilteredCount";
            this.lblFilteredCount.Size = new System.Drawing.Size(77, 17);
            this.lblFilteredCount.Text = "Filtered : 0";
            this.lblFilteredCount.Visible = false;
            // 
            // LoadFileProgress
            // 
            this.LoadFileProgress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LoadFileProgress.Name = "LoadFileProgress";
            this.LoadFileProgress.Size = new System.Drawing.Size(200, 16);
            this.LoadFileProgress.Visible = false;
            // 
            // RecordProgressLbl
            // 
            this.RecordProgressLbl.Name = "RecordProgressLbl";
            this.RecordProgressLbl.Size = new System.Drawing.Size(17, 17);
            this.RecordProgressLbl.Text = "--";
            this.RecordProgressLbl.Visible = false;
            // 
            // lblAdvancedViewStatus
            // 
            this.lblAdvancedViewStatus.Image = global::GalvaRa.Images.data_table;
            this.lblAdvancedViewStatus.Name = "lblAdvancedViewStatus";
            this.lblAdvancedViewStatus.Size = new System.Drawing.Size(159, 17);
            this.lblAdvancedViewStatus.Text = "Loading Advanced View...";
            this.lblAdvancedViewStatus.Visible = false;
            // 
            // FileLoader
            // 
            this.FileLoader.WorkerReportsProgress = true;
            this.FileLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FileLoader_DoWork);
            this.FileLoader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.FileLoader_RunWorkerCompleted);
            this.FileLoader.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.FileLoader_ProgressChanged);
            // 
            // FileSaver
            // 
            this.FileSaver.WorkerReportsProgress = true;
            this.FileSaver.DoWork += new System.ComponentModel.DoWorkEventHandler(this.FileSaver_DoWork);
            this.FileSaver.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.FileSaver_RunWorkerCompleted);
            this.FileSaver.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.FileSaver_ProgressChanged);
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Interval = 60000;
            this.tmrUpdate.Tick += new System.EventHandler(this.tmrUpdate_Tick);
            // 
            // DataLoader
            // 
            this.DataLoader.WorkerReportsProgress = true;
            this.DataLoader.WorkerSupportsCancellation = true;
            this.DataLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DataLoader_DoWork);
            this.DataLoader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DataLoader_RunWorkerCompleted);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(0, 30);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabView);
            this.splitContainer1.Panel1.Controls.Add(this.Toolbar);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.Space);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(1169, 417);
            this.splitContainer1.SplitterDistance = 794;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // tabView
            // 
            this.tabView.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabView.Controls.Add(this.tabSimpleView);
            this.tabView.Controls.Add(this.tabAdvancedView);
            this.tabView.Controls.Add(this.tabErrorView);
            this.tabView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabView.ImageList = this.treeImages;
            this.tabView.Location = new System.Drawing.Point(0, 25);
            this.tabView.Name = "tabView";
            this.tabView.SelectedIndex = 0;
            this.tabView.Size = new System.Drawing.Size(794, 392);
            this.tabView.TabIndex = 14;
            // 
            // tabSimpleView
            // 
            this.tabSimpleView.Controls.Add(this.grid);
            this.tabSimpleView.Controls.Add(this.FilterBar);
            this.tabSimpleView.Controls.Add(this.SearchPanel);
            this.tabSimpleView.ImageIndex = 51;
            this.tabSimpleView.Location = new System.Drawing.Point(4, 4);
            this.tabSimpleView.Name = "tabSimpleView";
            this.tabSimpleView.Padding = new System.Windows.Forms.Padding(3);
            this.tabSimpleView.Size = new System.Drawing.Size(786, 365);
            this.tabSimpleView.TabIndex = 0;
            this.tabSimpleView.Text = "Simple View";
            this.tabSimpleView.UseVisualStyleBackColor = true;
            this.tabSimpleView.Enter += new System.EventHandler(this.tabSimpleView_Enter);
            // 
            // grid
            // 
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToOrderColumns = true;
            this.grid.AllowUserToResizeRows = false;
            this.grid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(3, 90);
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(780, 272);
            this.grid.TabIndex = 2;
            this.grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellValueChanged);
            this.grid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_RowsAdded);
            this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
            this.grid.Click += new System.EventHandler(this.grid_Click);
            // 
            // FilterBar
            // 
            this.FilterBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.FilterBar.Enabled = false;
            this.FilterBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.FilterBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAddFilter,
            this.FilterSeparater1,
            this.menuApplyAllFilters,
            this.menuDisableAllFilters,
            this.FilterSeparater2});
            this.FilterBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.FilterBar.Location = new System.Drawing.Point(3, 67);
            this.FilterBar.Name = "FilterBar";
            this.FilterBar.Size = new System.Drawing.Size(780, 23);
            this.FilterBar.TabIndex = 3;
            this.FilterBar.Text = "toolStrip1";
            this.FilterBar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.FilterBar_ItemClicked);
            this.FilterBar.MouseEnter += new System.EventHandler(this.FilterBar_MouseEnter);
            // 
            // menuAddFilter
            // 
            this.menuAddFilter.Image = global::GalvaRa.Images.funnel_add1;
            this.menuAddFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuAddFilter.Name = "menuAddFilter";
            this.menuAddFilter.Size = new System.Drawing.Size(78, 20);
            this.menuAddFilter.Text = "Add Filter";
            this.menuAddFilter.Click += new System.EventHandler(this.menuAddFilter_Click);
            // 
            // FilterSeparater1
            // 
            this.FilterSeparater1.Name = "FilterSeparater1";
            this.FilterSeparater1.Size = new System.Drawing.Size(6, 23);
            // 
            // menuApplyAllFilters
            // 
            this.menuApplyAllFilters.Image = global::GalvaRa.Images.funnel_preferences1;
            this.menuApplyAllFilters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuApplyAllFilters.Name = "menuApplyAllFilters";
            this.menuApplyAllFilters.Size = new System.Drawing.Size(109, 20);
            this.menuApplyAllFilters.Text = "Apply All Filters";
            this.menuApplyAllFilters.Click += new System.EventHandler(this.menuApplyAllFilters_Click);
            // 
            // menuDisableAllFilters
            // 
            this.menuDisableAllFilters.Image = global::GalvaRa.Images.funnel_delete1;
            this.menuDisableAllFilters.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menuDisableAllFilters.Name = "menuDisableAllFilters";
            this.menuDisableAllFilters.Size = new System.Drawing.Size(116, 20);
            this.menuDisableAllFilters.Text = "Disable All Filters";
            this.menuDisableAllFilters.Click += new System.EventHandler(this.menuDisableAllFilters_Click);
            // 
            // FilterSeparater2
            // 
            this.FilterSeparater2.Name = "FilterSeparater2";
            this.FilterSeparater2.Size = new System.Drawing.Size(6, 23);
            // 
            // SearchPanel
            // 
            this.SearchPanel.AutoScroll = true;
            this.SearchPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.SearchPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SearchPanel.Controls.Add(this.picAttract);
            this.SearchPanel.Controls.Add(this.spCaseMatch);
            this.SearchPanel.Controls.Add(this.spDontMatch);
            this.SearchPanel.Controls.Add(this.spExactMatch);
            this.SearchPanel.Controls.Add(this.spColumns);
            this.SearchPanel.Controls.Add(this.label3);
            this.SearchPanel.Controls.Add(this.spBtnReplace);
            this.SearchPanel.Controls.Add(this.spBtnFilter);
            this.SearchPanel.Controls.Add(this.spReplaceWith);
            this.SearchPanel.Controls.Add(this.label2);
            this.SearchPanel.Controls.Add(this.label1);
            this.SearchPanel.Controls.Add(this.spFind);
            this.SearchPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SearchPanel.Enabled = false;
            this.SearchPanel.Location = new System.Drawing.Point(3, 3);
            this.SearchPanel.Name = "SearchPanel";
            this.SearchPanel.Size = new System.Drawing.Size(780, 64);
            this.SearchPanel.TabIndex = 1;
            this.SearchPanel.Resize += new System.EventHandler(this.SearchPanel_Resize);
            // 
            // picAttract
            // 
            this.picAttract.Image = global::GalvaRa.Images.find;
            this.picAttract.Location = new System.Drawing.Point(11, 9);
            this.picAttract.Name = "picAttract";
            this.picAttract.Size = new System.Drawing.Size(50, 42);
            this.picAttract.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAttract.TabIndex = 11;
            this.picAttract.TabStop = false;
            // 
            // spCaseMatch
            // 
            this.spCaseMatch.AutoSize = true;
            this.spCaseMatch.Location = new System.Drawing.Point(178, 37);
            this.spCaseMatch.Name = "spCaseMatch";
            this.spCaseMatch.Size = new System.Drawing.Size(83, 17);
            this.spCaseMatch.TabIndex = 10;
            this.spCaseMatch.Text = "Case Match";
            this.spCaseMatch.UseVisualStyleBackColor = true;
            // 
            // spDontMatch
            // 
            this.spDontMatch.AutoSize = true;
            this.spDontMatch.Location = new System.Drawing.Point(421, 37);
            this.spDontMatch.Name = "spDontMatch";
            this.spDontMatch.Size = new System.Drawing.Size(95, 17);
            this.spDontMatch.TabIndex = 9;
            this.spDontMatch.Text = "Doesn\'t Match";
            this.spDontMatch.UseVisualStyleBackColor = true;
            // 
            // spExactMatch
            // 
            this.spExactMatch.AutoSize = true;
            this.spExactMatch.Location = new System.Drawing.Point(305, 37);
            this.spExactMatch.Name = "spExactMatch";
            this.spExactMatch.Size = new System.Drawing.Size(86, 17);
            this.spExactMatch.TabIndex = 8;
            this.spExactMatch.Text = "Exact Match";
            this.spExactMatch.UseVisualStyleBackColor = true;
            // 
            // spColumns
            // 
            this.spColumns.FormattingEnabled = true;
            this.spColumns.Location = new System.Drawing.Point(118, 10);
            this.spColumns.Name = "spColumns";
            this.spColumns.Size = new System.Drawing.Size(120, 21);
            this.spColumns.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(70, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Column";
            // 
            // spBtnReplace
            // 
            this.spBtnReplace.Location = new System.Drawing.Point(687, 18);
            this.spBtnReplace.Name = "spBtnReplace";
            this.spBtnReplace.Size = new System.Drawing.Size(76, 24);
            this.spBtnReplace.TabIndex = 5;
            this.spBtnReplace.Text = "Replace";
            this.spBtnReplace.UseVisualStyleBackColor = true;
            this.spBtnReplace.Click += new System.EventHandler(this.spBtnReplace_Click);
            // 
            // spBtnFilter
            // 
            this.spBtnFilter.Location = new System.Drawing.Point(605, 18);
            this.spBtnFilter.Name = "spBtnFilter";
            this.spBtnFilter.Size = new System.Drawing.Size(76, 24);
            this.spBtnFilter.TabIndex = 4;
            this.spBtnFilter.Text = "Filter";
            this.spBtnFilter.UseVisualStyleBackColor = true;
            this.spBtnFilter.Click += new System.EventHandler(this.spBtnFilter_Click);
            // 
            // spReplaceWith
            // 
            this.spReplaceWith.Location = new System.Drawing.Point(491, 10);
            this.spReplaceWith.Name = "spReplaceWith";
            this.spReplaceWith.Size = new System.Drawing.Size(95, 20);
            this.spReplaceWith.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(416, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Replace with";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(263, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Find";
            // 
            // spFind
            // 
            this.spFind.Location = new System.Drawing.Point(304, 10);
            this.spFind.Name = "spFind";
            this.spFind.Size = new System.Drawing.Size(95, 20);
            this.spFind.TabIndex = 0;
            // 
            // tabAdvancedView
            // 
            this.tabAdvancedView.Controls.Add(this.advancedView1);
            this.tabAdvancedView.ImageIndex = 50;
            this.tabAdvancedView.Location = new System.Drawing.Point(4, 4);
            this.tabAdvancedView.Name = "tabAdvancedView";
            this.tabAdvancedView.Padding = new System.Windows.Forms.Padding(3);
            this.tabAdvancedView.Size = new System.Drawing.Size(786, 365);
            this.tabAdvancedView.TabIndex = 1;
            this.tabAdvancedView.Text = "Advanced View";
            this.tabAdvancedView.UseVisualStyleBackColor = true;
            this.tabAdvancedView.Enter += new System.EventHandler(this.tabAdvancedView_Enter);
            // 
            // advancedView1
            // 
            this.advancedView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advancedView1.Location = new System.Drawing.Point(3, 3);
            this.advancedView1.Name = "advancedView1";
            this.advancedView1.Size = new System.Drawing.Size(780, 359);
            this.advancedView1.TabIndex = 0;
            // 
            // tabErrorView
            // 
            this.tabErrorView.Controls.Add(this.errorView1);
            this.tabErrorView.ImageIndex = 52;
            this.tabErrorView.Location = new System.Drawing.Point(4, 4);
            this.tabErrorView.Name = "tabErrorView";
            this.tabErrorView.Size = new System.Drawing.Size(786, 365);
            this.tabErrorView.TabIndex = 2;
            this.tabErrorView.Text = "Error View";
            this.tabErrorView.UseVisualStyleBackColor = true;
            this.tabErrorView.Enter += new System.EventHandler(this.tabErrorView_Enter);
            // 
            // errorView1
            // 
            this.errorView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorView1.Location = new System.Drawing.Point(0, 0);
            this.errorView1.Name = "errorView1";
            this.errorView1.Size = new System.Drawing.Size(786, 365);
            this.errorView1.TabIndex = 0;
            // 
            // Toolbar
            // 
            this.Toolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolBar,
            this.openToolBar,
            this.toolStripSeparator6,
            this.saveToolBar,
            this.saveAsToolbar,
            this.toolStripSeparator1,
            this.templateMgrToolbar});
            this.Toolbar.Location = new System.Drawing.Point(0, 0);
            this.Toolbar.Name = "Toolbar";
            this.Toolbar.Size = new System.Drawing.Size(794, 25);
            this.Toolbar.TabIndex = 13;
            this.Toolbar.Text = "toolStrip1";
            // 
            // newToolBar
            // 
            this.newToolBar.Image = global::GalvaRa.Images.note_add;
            this.newToolBar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newToolBar.Name = "newToolBar";
            this.newToolBar.Size = new System.Drawing.Size(72, 22);
            this.newToolBar.Text = "New File";
            this.newToolBar.ToolTipText = "Open New File based on the selected Template";
            this.newToolBar.Click += new System.EventHandler(this.newToolBar_Click);
            // 
            // openToolBar
            // 
            this.openToolBar.Image = global::GalvaRa.Images.folder;
            this.openToolBar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolBar.Name = "openToolBar";
            this.openToolBar.Size = new System.Drawing.Size(77, 22);
            this.openToolBar.Text = "Open File";
            this.openToolBar.ToolTipText = "Open existing file using selected Template";
            this.openToolBar.Click += new System.EventHandler(this.openToolBar_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // saveToolBar
            // 
            this.saveToolBar.Image = global::GalvaRa.Images.save;
            this.saveToolBar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolBar.Name = "saveToolBar";
            this.saveToolBar.Size = new System.Drawing.Size(51, 22);
            this.saveToolBar.Text = "Save";
            this.saveToolBar.ToolTipText = "Save the current document";
            this.saveToolBar.Click += new System.EventHandler(this.saveToolBar_Click);
            // 
            // saveAsToolbar
            // 
            this.saveAsToolbar.Enabled = false;
            this.saveAsToolbar.Image = global::GalvaRa.Images.saveas;
            this.saveAsToolbar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveAsToolbar.Name = "saveAsToolbar";
            this.saveAsToolbar.Size = new System.Drawing.Size(67, 22);
            this.saveAsToolbar.Text = "Save As";
            this.saveAsToolbar.ToolTipText = "Save a copy of current document";
            this.saveAsToolbar.Click += new System.EventHandler(this.saveAsToolbar_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // templateMgrToolbar
            // 
            this.templateMgrToolbar.Image = global::GalvaRa.Images.die_gold;
            this.templateMgrToolbar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.templateMgrToolbar.Name = "templateMgrToolbar";
            this.templateMgrToolbar.Size = new System.Drawing.Size(127, 22);
            this.templateMgrToolbar.Text = "Template Manager";
            this.templateMgrToolbar.Click += new System.EventHandler(this.templateMgrToolbar_Click);
            // 
            // Space
            // 
            this.Space.AutoScroll = true;
            this.Space.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.Space.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Space.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Space.Location = new System.Drawing.Point(0, 51);
            this.Space.Name = "Space";
            this.Space.Size = new System.Drawing.Size(371, 366);
            this.Space.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnTrailer);
            this.panel1.Controls.Add(this.btnHeader);
            this.panel1.Controls.Add(this.btnData);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(371, 51);
            this.panel1.TabIndex = 0;
            // 
            // btnTrailer
            // 
            this.btnTrailer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTrailer.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnTrailer.AutoSize = true;
            this.btnTrailer.Enabled = false;
            this.btnTrailer.Location = new System.Drawing.Point(115, 14);
            this.btnTrailer.Name = "btnTrailer";
            this.btnTrailer.Size = new System.Drawing.Size(46, 23);
            this.btnTrailer.TabIndex = 4;
            this.btnTrailer.TabStop = true;
            this.btnTrailer.Text = "Trailer";
            this.btnTrailer.UseVisualStyleBackColor = true;
            this.btnTrailer.CheckedChanged += new System.EventHandler(this.btnTrailer_CheckedChanged);
            // 
            // btnHeader
            // 
            this.btnHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHeader.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnHeader.AutoSize = true;
            this.btnHeader.Enabled = false;
            this.btnHeader.Location = new System.Drawing.Point(11, 14);
            this.btnHeader.Name = "btnHeader";
            this.btnHeader.Size = new System.Drawing.Size(52, 23);
            this.btnHeader.TabIndex = 3;
            this.btnHeader.Text = "Header";
            this.btnHeader.UseVisualStyleBackColor = true;
            this.btnHeader.CheckedChanged += new System.EventHandler(this.btnHeader_CheckedChanged);
            // 
            // btnData
            // 
            this.btnData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnData.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnData.AutoSize = true;
            this.btnData.Checked = true;
            this.btnData.Enabled = false;
            this.btnData.Location = new System.Drawing.Point(69, 14);
            this.btnData.Name = "btnData";
            this.btnData.Size = new System.Drawing.Size(40, 23);
            this.btnData.TabIndex = 2;
            this.btnData.TabStop = true;
            this.btnData.Text = "Data";
            this.btnData.UseVisualStyleBackColor = true;
            this.btnData.CheckedChanged += new System.EventHandler(this.btnData_CheckedChanged);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(231, 13);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add New";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(297, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(60, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1169, 469);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.Text = "GalvaRa";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabView.ResumeLayout(false);
            this.tabSimpleView.ResumeLayout(false);
            this.tabSimpleView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.FilterBar.ResumeLayout(false);
            this.FilterBar.PerformLayout();
            this.SearchPanel.ResumeLayout(false);
            this.SearchPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAttract)).EndInit();
            this.tabAdvancedView.ResumeLayout(false);
            this.tabErrorView.ResumeLayout(false);
            this.Toolbar.ResumeLayout(false);
            this.Toolbar.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



        #region Global Data and Functions

        private System.Collections.Generic.IDictionary<int,System.Collections.IList > DataCollection= new System.Collections.Generic.Dictionary<int,System.Collections.IList>();

        private System.Windows.Forms.ToolStripItem tsb = null;

        private System.Collections.ArrayList HeaderList = new System.Collections.ArrayList();
        private System.Collections.ArrayList TrailerList = new System.Collections.ArrayList();
        private decimal NextIndex = 1;
        private bool isNew = true;
        private bool isDataModified = false;
        private string FileName = "";
        private bool isSaveAsEnabled = false;

        private bool isNewFile = true;
        #endregion



        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;


        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem templateManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox cmbTemplates;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel Space;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.RadioButton btnHeader;
        private System.Windows.Forms.RadioButton btnData;
        private System.Windows.Forms.RadioButton btnTrailer;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar LoadFileProgress;
        private System.ComponentModel.BackgroundWorker FileLoader;
        private System.Windows.Forms.ToolStripStatusLabel RecordProgressLbl;
        private System.ComponentModel.BackgroundWorker FileSaver;
        private System.Windows.Forms.ToolStripStatusLabel lblRecordCount;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel lblFileName;
        private System.Windows.Forms.ToolStripMenuItem mailNowToolStripMenuItem;
        private Controls.DataGrid grid;
        private System.Windows.Forms.Panel SearchPanel;
        private System.Windows.Forms.TextBox spFind;
        private System.Windows.Forms.Button spBtnReplace;
        private System.Windows.Forms.Button spBtnFilter;
        private System.Windows.Forms.TextBox spReplaceWith;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox spColumns;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchPanelToolStripMenuItem;
        private System.Windows.Forms.CheckBox spExactMatch;
        private System.Windows.Forms.CheckBox spDontMatch;
        private System.Windows.Forms.CheckBox spCaseMatch;
        private System.Windows.Forms.ToolStripStatusLabel lblFilteredCount;
        private System.Windows.Forms.PictureBox picAttract;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStrip FilterBar;
        private System.Windows.Forms.ToolStripButton menuApplyAllFilters;
        private System.Windows.Forms.ToolStripButton menuDisableAllFilters;
        private System.Windows.Forms.ToolStripSeparator FilterSeparater2;
        private System.Windows.Forms.ToolStripMenuItem helpDocumentToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton menuAddFilter;
        private System.Windows.Forms.ToolStripSeparator FilterSeparater1;
        private System.Windows.Forms.ToolStripMenuItem filtersToolStripMenuItem;
        private System.Windows.Forms.ToolStrip Toolbar;
        private System.Windows.Forms.ToolStripButton newToolBar;
        private System.Windows.Forms.ToolStripButton openToolBar;
        private System.Windows.Forms.ToolStripButton saveToolBar;
        private System.Windows.Forms.ToolStripButton saveAsToolbar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton templateMgrToolbar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem toolbarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upgradeMenu;
        private System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.TabControl tabView;
        private System.Windows.Forms.TabPage tabSimpleView;
        private System.Windows.Forms.TabPage tabAdvancedView;
        private Controls.AdvancedView advancedView1;
        private System.Windows.Forms.ImageList treeImages;
        private System.ComponentModel.BackgroundWorker DataLoader;
        private System.Windows.Forms.ToolStripStatusLabel lblAdvancedViewStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem mnuGotoLine;
        private System.Windows.Forms.ToolStripMenuItem outLineEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.TabPage tabErrorView;
        private Controls.ErrorView errorView1;
        private System.Windows.Forms.ToolStripMenuItem changeLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newTemplateFromDynamicTemplateToolStripMenuItem;







    }
}
