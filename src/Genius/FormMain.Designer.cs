namespace Genius
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.MS_mainForm_menuStrip = new System.Windows.Forms.MenuStrip();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openGVFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.serverSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.developToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opdraLUAScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxVersion = new System.Windows.Forms.ToolStripTextBox();
            this.PNL_barTop = new System.Windows.Forms.Panel();
            this.PB_barTop_logo = new System.Windows.Forms.PictureBox();
            this.LBL_barTop_name = new System.Windows.Forms.Label();
            this.PNL_barLeftSubMenu = new System.Windows.Forms.Panel();
            this.PNL_headline = new System.Windows.Forms.Panel();
            this.LBL_headline = new System.Windows.Forms.Label();
            this.PNL_mainView = new System.Windows.Forms.Panel();
            this.PNL_barLeftMenu = new System.Windows.Forms.Panel();
            this.BTN_mainMenu_Project = new System.Windows.Forms.Button();
            this.BTN_mainMenu_upload = new System.Windows.Forms.Button();
            this.BTN_mainMenu_files = new System.Windows.Forms.Button();
            this.BTN_mainMenu_script = new System.Windows.Forms.Button();
            this.BTN_mainMenu_roi = new System.Windows.Forms.Button();
            this.BTN_mainMenu_interfaces = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelConnect = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.MS_mainForm_menuStrip.SuspendLayout();
            this.PNL_barTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_barTop_logo)).BeginInit();
            this.PNL_headline.SuspendLayout();
            this.PNL_barLeftMenu.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // MS_mainForm_menuStrip
            // 
            this.MS_mainForm_menuStrip.BackColor = System.Drawing.Color.White;
            this.MS_mainForm_menuStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.MS_mainForm_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editToolStripMenuItem,
            this.editToolStripMenuItem1,
            this.helpToolStripMenuItem,
            this.toolStripTextBoxVersion});
            this.MS_mainForm_menuStrip.Location = new System.Drawing.Point(0, 0);
            this.MS_mainForm_menuStrip.Name = "MS_mainForm_menuStrip";
            this.MS_mainForm_menuStrip.Padding = new System.Windows.Forms.Padding(3, 1, 0, 1);
            this.MS_mainForm_menuStrip.Size = new System.Drawing.Size(1008, 24);
            this.MS_mainForm_menuStrip.TabIndex = 0;
            this.MS_mainForm_menuStrip.Text = "menuStrip1";
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportProjectToolStripMenuItem,
            this.openGVFolderToolStripMenuItem,
            this.restartToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 22);
            this.editToolStripMenuItem.Text = "File";
            // 
            // exportProjectToolStripMenuItem
            // 
            this.exportProjectToolStripMenuItem.Name = "exportProjectToolStripMenuItem";
            this.exportProjectToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exportProjectToolStripMenuItem.Text = "Export Project";
            this.exportProjectToolStripMenuItem.Click += new System.EventHandler(this.exportProjectToolStripMenuItem_Click);
            // 
            // restartToolStripMenuItem
            // 
            this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
            this.restartToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.restartToolStripMenuItem.Text = "Restart";
            this.restartToolStripMenuItem.Click += new System.EventHandler(this.restartToolStripMenuItem_Click);
            // 
            // openGVFolderToolStripMenuItem
            // 
            this.openGVFolderToolStripMenuItem.Name = "openGVFolderToolStripMenuItem";
            this.openGVFolderToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openGVFolderToolStripMenuItem.Text = "Open GV Folder";
            this.openGVFolderToolStripMenuItem.Click += new System.EventHandler(this.openGVFolderToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.BackColor = System.Drawing.Color.White;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.settingsToolStripMenuItem.Text = "Open Project";
            this.settingsToolStripMenuItem.Visible = false;
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem1
            // 
            this.editToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem1,
            this.serverSettingsToolStripMenuItem});
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            this.editToolStripMenuItem1.Size = new System.Drawing.Size(39, 22);
            this.editToolStripMenuItem1.Text = "Edit";
            // 
            // settingsToolStripMenuItem1
            // 
            this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
            this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
            this.settingsToolStripMenuItem1.Text = "Settings Genius";
            this.settingsToolStripMenuItem1.Click += new System.EventHandler(this.settingsToolStripMenuItem1_Click);
            // 
            // serverSettingsToolStripMenuItem
            // 
            this.serverSettingsToolStripMenuItem.Name = "serverSettingsToolStripMenuItem";
            this.serverSettingsToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.serverSettingsToolStripMenuItem.Text = "Settings Server";
            this.serverSettingsToolStripMenuItem.Click += new System.EventHandler(this.serverSettingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutUsToolStripMenuItem,
            this.documentationToolStripMenuItem,
            this.developToolStripMenuItem,
            this.opdraLUAScriptToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 22);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutUsToolStripMenuItem
            // 
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.aboutUsToolStripMenuItem.Text = "About us";
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            // 
            // documentationToolStripMenuItem
            // 
            this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            this.documentationToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.documentationToolStripMenuItem.Text = "Documentation";
            this.documentationToolStripMenuItem.Click += new System.EventHandler(this.documentationToolStripMenuItem_Click);
            // 
            // developToolStripMenuItem
            // 
            this.developToolStripMenuItem.Name = "developToolStripMenuItem";
            this.developToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.developToolStripMenuItem.Text = "Develop";
            this.developToolStripMenuItem.Visible = false;
            this.developToolStripMenuItem.Click += new System.EventHandler(this.developToolStripMenuItem_Click);
            // 
            // opdraLUAScriptToolStripMenuItem
            // 
            this.opdraLUAScriptToolStripMenuItem.Name = "opdraLUAScriptToolStripMenuItem";
            this.opdraLUAScriptToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.opdraLUAScriptToolStripMenuItem.Text = "Opdra LUA Script";
            this.opdraLUAScriptToolStripMenuItem.Click += new System.EventHandler(this.opdraLUAScriptToolStripMenuItem_Click);
            // 
            // toolStripTextBoxVersion
            // 
            this.toolStripTextBoxVersion.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.toolStripTextBoxVersion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTextBoxVersion.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStripTextBoxVersion.HideSelection = false;
            this.toolStripTextBoxVersion.Name = "toolStripTextBoxVersion";
            this.toolStripTextBoxVersion.ReadOnly = true;
            this.toolStripTextBoxVersion.Size = new System.Drawing.Size(100, 22);
            this.toolStripTextBoxVersion.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // PNL_barTop
            // 
            this.PNL_barTop.BackColor = System.Drawing.Color.White;
            this.PNL_barTop.Controls.Add(this.PB_barTop_logo);
            this.PNL_barTop.Controls.Add(this.LBL_barTop_name);
            this.PNL_barTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PNL_barTop.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.PNL_barTop.Location = new System.Drawing.Point(0, 0);
            this.PNL_barTop.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.PNL_barTop.MinimumSize = new System.Drawing.Size(546, 50);
            this.PNL_barTop.Name = "PNL_barTop";
            this.PNL_barTop.Size = new System.Drawing.Size(1008, 132);
            this.PNL_barTop.TabIndex = 1;
            this.PNL_barTop.Paint += new System.Windows.Forms.PaintEventHandler(this.PNL_barTop_Paint);
            // 
            // PB_barTop_logo
            // 
            this.PB_barTop_logo.Dock = System.Windows.Forms.DockStyle.Left;
            this.PB_barTop_logo.Image = global::Genius.Properties.Resources.almerex_logo_simple;
            this.PB_barTop_logo.InitialImage = null;
            this.PB_barTop_logo.Location = new System.Drawing.Point(0, 0);
            this.PB_barTop_logo.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.PB_barTop_logo.Name = "PB_barTop_logo";
            this.PB_barTop_logo.Padding = new System.Windows.Forms.Padding(20, 5, 5, 5);
            this.PB_barTop_logo.Size = new System.Drawing.Size(355, 91);
            this.PB_barTop_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PB_barTop_logo.TabIndex = 0;
            this.PB_barTop_logo.TabStop = false;
            // 
            // LBL_barTop_name
            // 
            this.LBL_barTop_name.BackColor = System.Drawing.Color.White;
            this.LBL_barTop_name.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LBL_barTop_name.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LBL_barTop_name.Font = new System.Drawing.Font("Arial", 17F);
            this.LBL_barTop_name.Location = new System.Drawing.Point(0, 91);
            this.LBL_barTop_name.Margin = new System.Windows.Forms.Padding(0);
            this.LBL_barTop_name.Name = "LBL_barTop_name";
            this.LBL_barTop_name.Padding = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this.LBL_barTop_name.Size = new System.Drawing.Size(1008, 41);
            this.LBL_barTop_name.TabIndex = 1;
            this.LBL_barTop_name.Text = "Project not selected";
            this.LBL_barTop_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PNL_barLeftSubMenu
            // 
            this.PNL_barLeftSubMenu.AutoScroll = true;
            this.PNL_barLeftSubMenu.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_barLeftSubMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_barLeftSubMenu.Location = new System.Drawing.Point(0, 0);
            this.PNL_barLeftSubMenu.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.PNL_barLeftSubMenu.Name = "PNL_barLeftSubMenu";
            this.PNL_barLeftSubMenu.Size = new System.Drawing.Size(71, 550);
            this.PNL_barLeftSubMenu.TabIndex = 3;
            this.PNL_barLeftSubMenu.Paint += new System.Windows.Forms.PaintEventHandler(this.PNL_barLeftSubMenu_Paint);
            // 
            // PNL_headline
            // 
            this.PNL_headline.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_headline.Controls.Add(this.LBL_headline);
            this.PNL_headline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_headline.Location = new System.Drawing.Point(0, 0);
            this.PNL_headline.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.PNL_headline.Name = "PNL_headline";
            this.PNL_headline.Size = new System.Drawing.Size(863, 50);
            this.PNL_headline.TabIndex = 5;
            // 
            // LBL_headline
            // 
            this.LBL_headline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_headline.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.LBL_headline.ForeColor = System.Drawing.Color.White;
            this.LBL_headline.Location = new System.Drawing.Point(1, 11);
            this.LBL_headline.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.LBL_headline.Name = "LBL_headline";
            this.LBL_headline.Size = new System.Drawing.Size(861, 25);
            this.LBL_headline.TabIndex = 2;
            this.LBL_headline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PNL_mainView
            // 
            this.PNL_mainView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_mainView.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.PNL_mainView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_mainView.Location = new System.Drawing.Point(0, 0);
            this.PNL_mainView.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.PNL_mainView.Name = "PNL_mainView";
            this.PNL_mainView.Size = new System.Drawing.Size(863, 499);
            this.PNL_mainView.TabIndex = 7;
            this.PNL_mainView.Paint += new System.Windows.Forms.PaintEventHandler(this.PNL_mainView_Paint);
            // 
            // PNL_barLeftMenu
            // 
            this.PNL_barLeftMenu.BackColor = System.Drawing.Color.FromArgb(0, 174, 239);
            this.PNL_barLeftMenu.Controls.Add(this.BTN_mainMenu_Project);
            this.PNL_barLeftMenu.Controls.Add(this.BTN_mainMenu_upload);
            this.PNL_barLeftMenu.Controls.Add(this.BTN_mainMenu_files);
            this.PNL_barLeftMenu.Controls.Add(this.BTN_mainMenu_script);
            this.PNL_barLeftMenu.Controls.Add(this.BTN_mainMenu_roi);
            this.PNL_barLeftMenu.Controls.Add(this.BTN_mainMenu_interfaces);
            this.PNL_barLeftMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PNL_barLeftMenu.Location = new System.Drawing.Point(0, 0);
            this.PNL_barLeftMenu.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.PNL_barLeftMenu.Name = "PNL_barLeftMenu";
            this.PNL_barLeftMenu.Size = new System.Drawing.Size(72, 550);
            this.PNL_barLeftMenu.TabIndex = 2;
            // 
            // BTN_mainMenu_Project
            // 
            this.BTN_mainMenu_Project.BackColor = System.Drawing.Color.FromArgb(0, 211, 239);
            this.BTN_mainMenu_Project.BackgroundImage = global::Genius.Properties.Resources.IconProject;
            this.BTN_mainMenu_Project.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTN_mainMenu_Project.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BTN_mainMenu_Project.FlatAppearance.BorderSize = 0;
            this.BTN_mainMenu_Project.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_mainMenu_Project.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_mainMenu_Project.Location = new System.Drawing.Point(0, 478);
            this.BTN_mainMenu_Project.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.BTN_mainMenu_Project.Name = "BTN_mainMenu_Project";
            this.BTN_mainMenu_Project.Size = new System.Drawing.Size(72, 72);
            this.BTN_mainMenu_Project.TabIndex = 4;
            this.BTN_mainMenu_Project.UseVisualStyleBackColor = false;
            this.BTN_mainMenu_Project.Click += new System.EventHandler(this.button1_Click);
            // 
            // BTN_mainMenu_upload
            // 
            this.BTN_mainMenu_upload.BackColor = System.Drawing.Color.FromArgb(0, 174, 239);
            this.BTN_mainMenu_upload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTN_mainMenu_upload.BackgroundImage")));
            this.BTN_mainMenu_upload.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTN_mainMenu_upload.Dock = System.Windows.Forms.DockStyle.Top;
            this.BTN_mainMenu_upload.FlatAppearance.BorderSize = 0;
            this.BTN_mainMenu_upload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_mainMenu_upload.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_mainMenu_upload.Location = new System.Drawing.Point(0, 288);
            this.BTN_mainMenu_upload.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.BTN_mainMenu_upload.Name = "BTN_mainMenu_upload";
            this.BTN_mainMenu_upload.Size = new System.Drawing.Size(72, 72);
            this.BTN_mainMenu_upload.TabIndex = 5;
            this.BTN_mainMenu_upload.UseVisualStyleBackColor = false;
            this.BTN_mainMenu_upload.Click += new System.EventHandler(this.BTN_mainMenu_upload_Click);
            // 
            // BTN_mainMenu_files
            // 
            this.BTN_mainMenu_files.BackColor = System.Drawing.Color.FromArgb(0, 174, 239);
            this.BTN_mainMenu_files.BackgroundImage = global::Genius.Properties.Resources.IconFiles;
            this.BTN_mainMenu_files.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTN_mainMenu_files.Dock = System.Windows.Forms.DockStyle.Top;
            this.BTN_mainMenu_files.FlatAppearance.BorderSize = 0;
            this.BTN_mainMenu_files.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_mainMenu_files.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_mainMenu_files.Location = new System.Drawing.Point(0, 216);
            this.BTN_mainMenu_files.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.BTN_mainMenu_files.Name = "BTN_mainMenu_files";
            this.BTN_mainMenu_files.Size = new System.Drawing.Size(72, 72);
            this.BTN_mainMenu_files.TabIndex = 3;
            this.BTN_mainMenu_files.UseVisualStyleBackColor = false;
            this.BTN_mainMenu_files.Click += new System.EventHandler(this.BTN_mainMenu_files_Click);
            // 
            // BTN_mainMenu_script
            // 
            this.BTN_mainMenu_script.BackColor = System.Drawing.Color.FromArgb(0, 174, 239);
            this.BTN_mainMenu_script.BackgroundImage = global::Genius.Properties.Resources.MicrosoftTeams_image__14_;
            this.BTN_mainMenu_script.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTN_mainMenu_script.Dock = System.Windows.Forms.DockStyle.Top;
            this.BTN_mainMenu_script.FlatAppearance.BorderSize = 0;
            this.BTN_mainMenu_script.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_mainMenu_script.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_mainMenu_script.Location = new System.Drawing.Point(0, 144);
            this.BTN_mainMenu_script.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.BTN_mainMenu_script.Name = "BTN_mainMenu_script";
            this.BTN_mainMenu_script.Size = new System.Drawing.Size(72, 72);
            this.BTN_mainMenu_script.TabIndex = 2;
            this.BTN_mainMenu_script.UseVisualStyleBackColor = false;
            this.BTN_mainMenu_script.Click += new System.EventHandler(this.BTN_mainMenu_script_Click);
            // 
            // BTN_mainMenu_roi
            // 
            this.BTN_mainMenu_roi.BackColor = System.Drawing.Color.FromArgb(0, 174, 239);
            this.BTN_mainMenu_roi.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BTN_mainMenu_roi.BackgroundImage")));
            this.BTN_mainMenu_roi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTN_mainMenu_roi.Dock = System.Windows.Forms.DockStyle.Top;
            this.BTN_mainMenu_roi.FlatAppearance.BorderSize = 0;
            this.BTN_mainMenu_roi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_mainMenu_roi.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_mainMenu_roi.Location = new System.Drawing.Point(0, 72);
            this.BTN_mainMenu_roi.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.BTN_mainMenu_roi.Name = "BTN_mainMenu_roi";
            this.BTN_mainMenu_roi.Size = new System.Drawing.Size(72, 72);
            this.BTN_mainMenu_roi.TabIndex = 1;
            this.BTN_mainMenu_roi.TabStop = false;
            this.BTN_mainMenu_roi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.BTN_mainMenu_roi.UseVisualStyleBackColor = false;
            this.BTN_mainMenu_roi.Click += new System.EventHandler(this.BTN_mainMenu_roi_Click);
            // 
            // BTN_mainMenu_interfaces
            // 
            this.BTN_mainMenu_interfaces.BackColor = System.Drawing.Color.FromArgb(0, 174, 239);
            this.BTN_mainMenu_interfaces.BackgroundImage = global::Genius.Properties.Resources.IconInterface;
            this.BTN_mainMenu_interfaces.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BTN_mainMenu_interfaces.Dock = System.Windows.Forms.DockStyle.Top;
            this.BTN_mainMenu_interfaces.FlatAppearance.BorderSize = 0;
            this.BTN_mainMenu_interfaces.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_mainMenu_interfaces.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_mainMenu_interfaces.Location = new System.Drawing.Point(0, 0);
            this.BTN_mainMenu_interfaces.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
            this.BTN_mainMenu_interfaces.Name = "BTN_mainMenu_interfaces";
            this.BTN_mainMenu_interfaces.Size = new System.Drawing.Size(72, 72);
            this.BTN_mainMenu_interfaces.TabIndex = 0;
            this.BTN_mainMenu_interfaces.UseVisualStyleBackColor = false;
            this.BTN_mainMenu_interfaces.Click += new System.EventHandler(this.BTN_mainMenu_interface_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelConnect});
            this.statusStrip1.Location = new System.Drawing.Point(0, 707);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelConnect
            // 
            this.toolStripStatusLabelConnect.Name = "toolStripStatusLabelConnect";
            this.toolStripStatusLabelConnect.Size = new System.Drawing.Size(15, 17);
            this.toolStripStatusLabelConnect.Text = "- ";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.PNL_barTop);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1008, 683);
            this.splitContainer1.SplitterDistance = 132;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 9;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Size = new System.Drawing.Size(1008, 550);
            this.splitContainer2.SplitterDistance = 144;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.PNL_barLeftMenu);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.splitContainer3.Panel2.Controls.Add(this.PNL_barLeftSubMenu);
            this.splitContainer3.Size = new System.Drawing.Size(144, 550);
            this.splitContainer3.SplitterDistance = 72;
            this.splitContainer3.SplitterWidth = 1;
            this.splitContainer3.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.PNL_headline);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.PNL_mainView);
            this.splitContainer4.Size = new System.Drawing.Size(863, 550);
            this.splitContainer4.SplitterWidth = 1;
            this.splitContainer4.TabIndex = 0;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.MS_mainForm_menuStrip);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MS_mainForm_menuStrip;
            this.Margin = new System.Windows.Forms.Padding(1);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "FormMain";
            this.Text = "Opdra Genius Server Manager";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.MS_mainForm_menuStrip.ResumeLayout(false);
            this.MS_mainForm_menuStrip.PerformLayout();
            this.PNL_barTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB_barTop_logo)).EndInit();
            this.PNL_headline.ResumeLayout(false);
            this.PNL_barLeftMenu.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip MS_mainForm_menuStrip;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Panel PNL_barTop;
        private System.Windows.Forms.PictureBox PB_barTop_logo;
        private System.Windows.Forms.Panel PNL_barLeftSubMenu;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutUsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem documentationToolStripMenuItem;
        private System.Windows.Forms.Panel PNL_headline;
        private System.Windows.Forms.Label LBL_headline;
        private System.Windows.Forms.Panel PNL_mainView;
        private System.Windows.Forms.ToolStripMenuItem developToolStripMenuItem;
        private System.Windows.Forms.Button BTN_mainMenu_interfaces;
        private System.Windows.Forms.Button BTN_mainMenu_roi;
        private System.Windows.Forms.Button BTN_mainMenu_script;
        private System.Windows.Forms.Panel PNL_barLeftMenu;
        private System.Windows.Forms.Label LBL_barTop_name;
        private System.Windows.Forms.Button BTN_mainMenu_Project;
        private System.Windows.Forms.ToolStripMenuItem restartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportProjectToolStripMenuItem;
        private System.Windows.Forms.Button BTN_mainMenu_upload;
        private System.Windows.Forms.ToolStripMenuItem serverSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem opdraLUAScriptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openGVFolderToolStripMenuItem;
        private System.Windows.Forms.Button BTN_mainMenu_files;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxVersion;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelConnect;
    }
}
