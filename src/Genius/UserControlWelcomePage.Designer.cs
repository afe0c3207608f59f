namespace Genius
{
    partial class UserControlWelcomePage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LBL_welcomePage_text;
        private System.Windows.Forms.TextBox TB_welcome_projectName;
        private System.Windows.Forms.ComboBox CB_welcome_loadProject;
        private System.Windows.Forms.Button BTN_welcome_continue;
        private System.Windows.Forms.Button BTN_deleteProject;
        private System.Windows.Forms.Button BTN_welcome_createProject;
        private System.Windows.Forms.Label LBL_New_Project;
        private System.Windows.Forms.Label LBL_Existing_Projects;
        private System.Windows.Forms.Button BTN_import_Project;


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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LBL_welcomePage_text = new System.Windows.Forms.Label();
            this.TB_welcome_projectName = new System.Windows.Forms.TextBox();
            this.CB_welcome_loadProject = new System.Windows.Forms.ComboBox();
            this.BTN_welcome_continue = new System.Windows.Forms.Button();
            this.BTN_deleteProject = new System.Windows.Forms.Button();
            this.BTN_welcome_createProject = new System.Windows.Forms.Button();
            this.LBL_New_Project = new System.Windows.Forms.Label();
            this.LBL_Existing_Projects = new System.Windows.Forms.Label();
            this.BTN_import_Project = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBL_welcomePage_text
            // 
            this.LBL_welcomePage_text.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LBL_welcomePage_text.AutoSize = true;
            this.LBL_welcomePage_text.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.LBL_welcomePage_text.ForeColor = System.Drawing.Color.White;
            this.LBL_welcomePage_text.Location = new System.Drawing.Point(276, 17);
            this.LBL_welcomePage_text.Name = "LBL_welcomePage_text";
            this.LBL_welcomePage_text.Size = new System.Drawing.Size(407, 50);
            this.LBL_welcomePage_text.TabIndex = 0;
            this.LBL_welcomePage_text.Text = "Welcome to Dalberen Genius\r\nPlease select your Project or create a new Project\r\n";
            this.LBL_welcomePage_text.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TB_welcome_projectName
            // 
            this.TB_welcome_projectName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TB_welcome_projectName.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_welcome_projectName.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_welcome_projectName.Location = new System.Drawing.Point(103, 150);
            this.TB_welcome_projectName.Name = "TB_welcome_projectName";
            this.TB_welcome_projectName.Size = new System.Drawing.Size(262, 32);
            this.TB_welcome_projectName.TabIndex = 13;
            // 
            // CB_welcome_loadProject
            // 
            this.CB_welcome_loadProject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.CB_welcome_loadProject.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.CB_welcome_loadProject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_welcome_loadProject.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.CB_welcome_loadProject.FormattingEnabled = true;
            this.CB_welcome_loadProject.Location = new System.Drawing.Point(607, 150);
            this.CB_welcome_loadProject.Margin = new System.Windows.Forms.Padding(1);
            this.CB_welcome_loadProject.Name = "CB_welcome_loadProject";
            this.CB_welcome_loadProject.Size = new System.Drawing.Size(262, 33);
            this.CB_welcome_loadProject.TabIndex = 14;
            this.CB_welcome_loadProject.SelectedIndexChanged += new System.EventHandler(this.CB_welcome_loadProject_SelectedIndexChanged);
            // 
            // BTN_welcome_continue
            // 
            this.BTN_welcome_continue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BTN_welcome_continue.BackColor = System.Drawing.Color.White;
            this.BTN_welcome_continue.Enabled = false;
            this.BTN_welcome_continue.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_welcome_continue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_welcome_continue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_welcome_continue.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_welcome_continue.Location = new System.Drawing.Point(607, 203);
            this.BTN_welcome_continue.Name = "BTN_welcome_continue";
            this.BTN_welcome_continue.Size = new System.Drawing.Size(137, 32);
            this.BTN_welcome_continue.TabIndex = 15;
            this.BTN_welcome_continue.Text = "Load Project";
            this.BTN_welcome_continue.UseVisualStyleBackColor = false;
            this.BTN_welcome_continue.Click += new System.EventHandler(this.BTN_welcome_continue_Click);
            // 
            // BTN_deleteProject
            // 
            this.BTN_deleteProject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BTN_deleteProject.BackColor = System.Drawing.Color.White;
            this.BTN_deleteProject.Enabled = false;
            this.BTN_deleteProject.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_deleteProject.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_deleteProject.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_deleteProject.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_deleteProject.Location = new System.Drawing.Point(607, 241);
            this.BTN_deleteProject.Name = "BTN_deleteProject";
            this.BTN_deleteProject.Size = new System.Drawing.Size(137, 32);
            this.BTN_deleteProject.TabIndex = 16;
            this.BTN_deleteProject.Text = "Delete Project";
            this.BTN_deleteProject.UseVisualStyleBackColor = false;
            this.BTN_deleteProject.Click += new System.EventHandler(this.BTN_deleteProject_Click);
            // 
            // BTN_welcome_createProject
            // 
            this.BTN_welcome_createProject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BTN_welcome_createProject.BackColor = System.Drawing.Color.White;
            this.BTN_welcome_createProject.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_welcome_createProject.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_welcome_createProject.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_welcome_createProject.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_welcome_createProject.Location = new System.Drawing.Point(103, 203);
            this.BTN_welcome_createProject.Name = "BTN_welcome_createProject";
            this.BTN_welcome_createProject.Size = new System.Drawing.Size(137, 32);
            this.BTN_welcome_createProject.TabIndex = 18;
            this.BTN_welcome_createProject.Text = "Create Project";
            this.BTN_welcome_createProject.UseVisualStyleBackColor = false;
            this.BTN_welcome_createProject.Click += new System.EventHandler(this.BTN_welcome_createProject_Click);
            // 
            // LBL_New_Project
            // 
            this.LBL_New_Project.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LBL_New_Project.AutoSize = true;
            this.LBL_New_Project.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.LBL_New_Project.ForeColor = System.Drawing.Color.White;
            this.LBL_New_Project.Location = new System.Drawing.Point(98, 106);
            this.LBL_New_Project.Name = "LBL_New_Project";
            this.LBL_New_Project.Size = new System.Drawing.Size(107, 25);
            this.LBL_New_Project.TabIndex = 20;
            this.LBL_New_Project.Text = "New Project";
            this.LBL_New_Project.Click += new System.EventHandler(this.New_Project_Label_Click);
            // 
            // LBL_Existing_Projects
            // 
            this.LBL_Existing_Projects.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LBL_Existing_Projects.AutoSize = true;
            this.LBL_Existing_Projects.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.LBL_Existing_Projects.ForeColor = System.Drawing.Color.White;
            this.LBL_Existing_Projects.Location = new System.Drawing.Point(602, 106);
            this.LBL_Existing_Projects.Name = "LBL_Existing_Projects";
            this.LBL_Existing_Projects.Size = new System.Drawing.Size(162, 25);
            this.LBL_Existing_Projects.TabIndex = 21;
            this.LBL_Existing_Projects.Text = "Existing Projects: 0";
            // 
            // BTN_import_Project
            // 
            this.BTN_import_Project.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BTN_import_Project.BackColor = System.Drawing.Color.White;
            this.BTN_import_Project.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_import_Project.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_import_Project.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_import_Project.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_import_Project.Location = new System.Drawing.Point(103, 241);
            this.BTN_import_Project.Name = "BTN_import_Project";
            this.BTN_import_Project.Size = new System.Drawing.Size(137, 32);
            this.BTN_import_Project.TabIndex = 23;
            this.BTN_import_Project.Text = "Import Project";
            this.BTN_import_Project.UseVisualStyleBackColor = false;
            this.BTN_import_Project.Click += new System.EventHandler(this.BTN_import_Project_Click);
            // 
            // UserControlWelcomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.BTN_import_Project);
            this.Controls.Add(this.LBL_Existing_Projects);
            this.Controls.Add(this.LBL_New_Project);
            this.Controls.Add(this.BTN_welcome_createProject);
            this.Controls.Add(this.BTN_deleteProject);
            this.Controls.Add(this.BTN_welcome_continue);
            this.Controls.Add(this.CB_welcome_loadProject);
            this.Controls.Add(this.TB_welcome_projectName);
            this.Controls.Add(this.LBL_welcomePage_text);
            this.Name = "UserControlWelcomePage";
            this.Size = new System.Drawing.Size(984, 378);
            this.Load += new System.EventHandler(this.UserControlWelcomePage_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
