using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace Genius
{
    partial class UserControlSettingsGeneral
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GB_settings_serverSettings = new System.Windows.Forms.GroupBox();
            this.groupBoxGeneralConnectionTest = new System.Windows.Forms.GroupBox();
            this.LBL_general_connect = new System.Windows.Forms.Label();
            this.pictureBoxConnectDone = new System.Windows.Forms.PictureBox();
            this.BTN_general_Connect = new System.Windows.Forms.Button();
            this.TB_general_serverPort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TB_general_serverUsername = new System.Windows.Forms.TextBox();
            this.LBL_settings_serverUser = new System.Windows.Forms.Label();
            this.TB_general_serverSettings = new System.Windows.Forms.TextBox();
            this.LBL_general_serverSettings = new System.Windows.Forms.Label();
            this.GB_settings_admin = new System.Windows.Forms.GroupBox();
            this.TB_Workflow_Timeout = new System.Windows.Forms.TextBox();
            this.LBL_WF_Timeout = new System.Windows.Forms.Label();
            this.ChB_allReady = new System.Windows.Forms.CheckBox();
            this.TB_xmlFile = new System.Windows.Forms.TextBox();
            this.LBL_keyXMLFile = new System.Windows.Forms.Label();
            this.TB_keyCrypt = new System.Windows.Forms.TextBox();
            this.LBL_keyCrypt = new System.Windows.Forms.Label();
            this.TB_urlConnect = new System.Windows.Forms.TextBox();
            this.LBL_urlConnect = new System.Windows.Forms.Label();
            this.GB_settings_serverSettings.SuspendLayout();
            this.groupBoxGeneralConnectionTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectDone)).BeginInit();
            this.GB_settings_admin.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_settings_serverSettings
            // 
            this.GB_settings_serverSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_settings_serverSettings.Controls.Add(this.groupBoxGeneralConnectionTest);
            this.GB_settings_serverSettings.Controls.Add(this.TB_general_serverPort);
            this.GB_settings_serverSettings.Controls.Add(this.label2);
            this.GB_settings_serverSettings.Controls.Add(this.TB_general_serverUsername);
            this.GB_settings_serverSettings.Controls.Add(this.LBL_settings_serverUser);
            this.GB_settings_serverSettings.Controls.Add(this.TB_general_serverSettings);
            this.GB_settings_serverSettings.Controls.Add(this.LBL_general_serverSettings);
            this.GB_settings_serverSettings.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.GB_settings_serverSettings.ForeColor = System.Drawing.Color.White;
            this.GB_settings_serverSettings.Location = new System.Drawing.Point(25, 11);
            this.GB_settings_serverSettings.Name = "GB_settings_serverSettings";
            this.GB_settings_serverSettings.Size = new System.Drawing.Size(941, 228);
            this.GB_settings_serverSettings.TabIndex = 30;
            this.GB_settings_serverSettings.TabStop = false;
            this.GB_settings_serverSettings.Text = "Connection Settings";
            this.GB_settings_serverSettings.Enter += new System.EventHandler(this.GB_settings_serverSettings_Enter);
            // 
            // groupBoxGeneralConnectionTest
            // 
            this.groupBoxGeneralConnectionTest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxGeneralConnectionTest.Controls.Add(this.LBL_general_connect);
            this.groupBoxGeneralConnectionTest.Controls.Add(this.pictureBoxConnectDone);
            this.groupBoxGeneralConnectionTest.Controls.Add(this.BTN_general_Connect);
            this.groupBoxGeneralConnectionTest.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.groupBoxGeneralConnectionTest.ForeColor = System.Drawing.Color.White;
            this.groupBoxGeneralConnectionTest.Location = new System.Drawing.Point(312, 28);
            this.groupBoxGeneralConnectionTest.Name = "groupBoxGeneralConnectionTest";
            this.groupBoxGeneralConnectionTest.Size = new System.Drawing.Size(172, 88);
            this.groupBoxGeneralConnectionTest.TabIndex = 31;
            this.groupBoxGeneralConnectionTest.TabStop = false;
            this.groupBoxGeneralConnectionTest.Text = "Connection Test";
            // 
            // LBL_general_connect
            // 
            this.LBL_general_connect.AutoSize = true;
            this.LBL_general_connect.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_general_connect.ForeColor = System.Drawing.Color.White;
            this.LBL_general_connect.Location = new System.Drawing.Point(6, 61);
            this.LBL_general_connect.Name = "LBL_general_connect";
            this.LBL_general_connect.Size = new System.Drawing.Size(83, 25);
            this.LBL_general_connect.TabIndex = 13;
            this.LBL_general_connect.Text = "Connect:";
            // 
            // pictureBoxConnectDone
            // 
            this.pictureBoxConnectDone.BackColor = System.Drawing.Color.White;
            this.pictureBoxConnectDone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxConnectDone.Location = new System.Drawing.Point(107, 63);
            this.pictureBoxConnectDone.Name = "pictureBoxConnectDone";
            this.pictureBoxConnectDone.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxConnectDone.TabIndex = 12;
            this.pictureBoxConnectDone.TabStop = false;
            // 
            // BTN_general_Connect
            // 
            this.BTN_general_Connect.BackColor = System.Drawing.Color.White;
            this.BTN_general_Connect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_general_Connect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_general_Connect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_general_Connect.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_general_Connect.ForeColor = System.Drawing.Color.Black;
            this.BTN_general_Connect.Location = new System.Drawing.Point(6, 28);
            this.BTN_general_Connect.Name = "BTN_general_Connect";
            this.BTN_general_Connect.Size = new System.Drawing.Size(121, 32);
            this.BTN_general_Connect.TabIndex = 11;
            this.BTN_general_Connect.Text = "Connect";
            this.BTN_general_Connect.UseVisualStyleBackColor = false;
            this.BTN_general_Connect.Click += new System.EventHandler(this.BTN_general_Connect_Click);
            // 
            // TB_general_serverPort
            // 
            this.TB_general_serverPort.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_general_serverPort.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_general_serverPort.Location = new System.Drawing.Point(16, 182);
            this.TB_general_serverPort.MaxLength = 5;
            this.TB_general_serverPort.Name = "TB_general_serverPort";
            this.TB_general_serverPort.Size = new System.Drawing.Size(131, 32);
            this.TB_general_serverPort.TabIndex = 16;
            this.TB_general_serverPort.TextChanged += new System.EventHandler(this.TB_general_serverPort_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(11, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 25);
            this.label2.TabIndex = 15;
            this.label2.Text = "Port";
            // 
            // TB_general_serverUsername
            // 
            this.TB_general_serverUsername.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_general_serverUsername.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_general_serverUsername.Location = new System.Drawing.Point(16, 119);
            this.TB_general_serverUsername.Name = "TB_general_serverUsername";
            this.TB_general_serverUsername.Size = new System.Drawing.Size(250, 32);
            this.TB_general_serverUsername.TabIndex = 14;
            this.TB_general_serverUsername.Visible = false;
            // 
            // LBL_settings_serverUser
            // 
            this.LBL_settings_serverUser.AutoSize = true;
            this.LBL_settings_serverUser.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_settings_serverUser.ForeColor = System.Drawing.Color.White;
            this.LBL_settings_serverUser.Location = new System.Drawing.Point(11, 91);
            this.LBL_settings_serverUser.Name = "LBL_settings_serverUser";
            this.LBL_settings_serverUser.Size = new System.Drawing.Size(100, 25);
            this.LBL_settings_serverUser.TabIndex = 13;
            this.LBL_settings_serverUser.Text = "User Name";
            this.LBL_settings_serverUser.Visible = false;
            // 
            // TB_general_serverSettings
            // 
            this.TB_general_serverSettings.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_general_serverSettings.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_general_serverSettings.Location = new System.Drawing.Point(16, 56);
            this.TB_general_serverSettings.Name = "TB_general_serverSettings";
            this.TB_general_serverSettings.Size = new System.Drawing.Size(250, 32);
            this.TB_general_serverSettings.TabIndex = 12;
            this.TB_general_serverSettings.TextChanged += new System.EventHandler(this.TB_general_serverSettings_TextChanged);
            // 
            // LBL_general_serverSettings
            // 
            this.LBL_general_serverSettings.AutoSize = true;
            this.LBL_general_serverSettings.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_general_serverSettings.ForeColor = System.Drawing.Color.White;
            this.LBL_general_serverSettings.Location = new System.Drawing.Point(11, 28);
            this.LBL_general_serverSettings.Name = "LBL_general_serverSettings";
            this.LBL_general_serverSettings.Size = new System.Drawing.Size(124, 25);
            this.LBL_general_serverSettings.TabIndex = 11;
            this.LBL_general_serverSettings.Text = "Server Adress";
            this.LBL_general_serverSettings.Click += new System.EventHandler(this.LBL_general_serverSettings_Click);
            // 
            // GB_settings_admin
            // 
            this.GB_settings_admin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_settings_admin.Controls.Add(this.TB_Workflow_Timeout);
            this.GB_settings_admin.Controls.Add(this.LBL_WF_Timeout);
            this.GB_settings_admin.Controls.Add(this.ChB_allReady);
            this.GB_settings_admin.Controls.Add(this.TB_xmlFile);
            this.GB_settings_admin.Controls.Add(this.LBL_keyXMLFile);
            this.GB_settings_admin.Controls.Add(this.TB_keyCrypt);
            this.GB_settings_admin.Controls.Add(this.LBL_keyCrypt);
            this.GB_settings_admin.Controls.Add(this.TB_urlConnect);
            this.GB_settings_admin.Controls.Add(this.LBL_urlConnect);
            this.GB_settings_admin.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.GB_settings_admin.ForeColor = System.Drawing.Color.White;
            this.GB_settings_admin.Location = new System.Drawing.Point(25, 275);
            this.GB_settings_admin.Name = "GB_settings_admin";
            this.GB_settings_admin.Size = new System.Drawing.Size(941, 343);
            this.GB_settings_admin.TabIndex = 33;
            this.GB_settings_admin.TabStop = false;
            this.GB_settings_admin.Text = "Admin Settings";
            this.GB_settings_admin.Visible = false;
            this.GB_settings_admin.Enter += new System.EventHandler(this.GB_settings_admin_Enter);
            // 
            // TB_Workflow_Timeout
            // 
            this.TB_Workflow_Timeout.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_Workflow_Timeout.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_Workflow_Timeout.Location = new System.Drawing.Point(16, 251);
            this.TB_Workflow_Timeout.Name = "TB_Workflow_Timeout";
            this.TB_Workflow_Timeout.Size = new System.Drawing.Size(584, 32);
            this.TB_Workflow_Timeout.TabIndex = 38;
            this.TB_Workflow_Timeout.TextChanged += new System.EventHandler(this.TB_Workflow_Timeout_TextChanged);
            // 
            // LBL_WF_Timeout
            // 
            this.LBL_WF_Timeout.AutoSize = true;
            this.LBL_WF_Timeout.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_WF_Timeout.ForeColor = System.Drawing.Color.White;
            this.LBL_WF_Timeout.Location = new System.Drawing.Point(11, 223);
            this.LBL_WF_Timeout.Name = "LBL_WF_Timeout";
            this.LBL_WF_Timeout.Size = new System.Drawing.Size(197, 25);
            this.LBL_WF_Timeout.TabIndex = 37;
            this.LBL_WF_Timeout.Text = "Workf Timeout (milisec)";
            // 
            // ChB_allReady
            // 
            this.ChB_allReady.AutoSize = true;
            this.ChB_allReady.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.ChB_allReady.ForeColor = System.Drawing.Color.White;
            this.ChB_allReady.Location = new System.Drawing.Point(16, 289);
            this.ChB_allReady.Name = "ChB_allReady";
            this.ChB_allReady.Size = new System.Drawing.Size(106, 29);
            this.ChB_allReady.TabIndex = 36;
            this.ChB_allReady.Text = "All Ready";
            this.ChB_allReady.UseVisualStyleBackColor = true;
            // 
            // TB_xmlFile
            // 
            this.TB_xmlFile.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_xmlFile.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_xmlFile.Location = new System.Drawing.Point(16, 184);
            this.TB_xmlFile.Name = "TB_xmlFile";
            this.TB_xmlFile.Size = new System.Drawing.Size(584, 32);
            this.TB_xmlFile.TabIndex = 35;
            // 
            // LBL_keyXMLFile
            // 
            this.LBL_keyXMLFile.AutoSize = true;
            this.LBL_keyXMLFile.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_keyXMLFile.ForeColor = System.Drawing.Color.White;
            this.LBL_keyXMLFile.Location = new System.Drawing.Point(11, 156);
            this.LBL_keyXMLFile.Name = "LBL_keyXMLFile";
            this.LBL_keyXMLFile.Size = new System.Drawing.Size(81, 25);
            this.LBL_keyXMLFile.TabIndex = 34;
            this.LBL_keyXMLFile.Text = "XML File";
            // 
            // TB_keyCrypt
            // 
            this.TB_keyCrypt.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_keyCrypt.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_keyCrypt.Location = new System.Drawing.Point(16, 121);
            this.TB_keyCrypt.Name = "TB_keyCrypt";
            this.TB_keyCrypt.Size = new System.Drawing.Size(584, 32);
            this.TB_keyCrypt.TabIndex = 33;
            // 
            // LBL_keyCrypt
            // 
            this.LBL_keyCrypt.AutoSize = true;
            this.LBL_keyCrypt.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_keyCrypt.ForeColor = System.Drawing.Color.White;
            this.LBL_keyCrypt.Location = new System.Drawing.Point(11, 93);
            this.LBL_keyCrypt.Name = "LBL_keyCrypt";
            this.LBL_keyCrypt.Size = new System.Drawing.Size(89, 25);
            this.LBL_keyCrypt.TabIndex = 32;
            this.LBL_keyCrypt.Text = "Key Crypt";
            // 
            // TB_urlConnect
            // 
            this.TB_urlConnect.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_urlConnect.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_urlConnect.Location = new System.Drawing.Point(16, 58);
            this.TB_urlConnect.Name = "TB_urlConnect";
            this.TB_urlConnect.Size = new System.Drawing.Size(584, 32);
            this.TB_urlConnect.TabIndex = 31;
            // 
            // LBL_urlConnect
            // 
            this.LBL_urlConnect.AutoSize = true;
            this.LBL_urlConnect.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_urlConnect.ForeColor = System.Drawing.Color.White;
            this.LBL_urlConnect.Location = new System.Drawing.Point(11, 30);
            this.LBL_urlConnect.Name = "LBL_urlConnect";
            this.LBL_urlConnect.Size = new System.Drawing.Size(117, 25);
            this.LBL_urlConnect.TabIndex = 30;
            this.LBL_urlConnect.Text = "URL Connect";
            // 
            // UserControlSettingsGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.GB_settings_admin);
            this.Controls.Add(this.GB_settings_serverSettings);
            this.Name = "UserControlSettingsGeneral";
            this.Size = new System.Drawing.Size(984, 1053);
            this.Load += new System.EventHandler(this.UserControlSettingsGeneral_Load);
            this.GB_settings_serverSettings.ResumeLayout(false);
            this.GB_settings_serverSettings.PerformLayout();
            this.groupBoxGeneralConnectionTest.ResumeLayout(false);
            this.groupBoxGeneralConnectionTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnectDone)).EndInit();
            this.GB_settings_admin.ResumeLayout(false);
            this.GB_settings_admin.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private GroupBox GB_settings_serverSettings;
        private TextBox TB_general_serverPort;
        private Label label2;
        private TextBox TB_general_serverUsername;
        private Label LBL_settings_serverUser;
        private TextBox TB_general_serverSettings;
        private Label LBL_general_serverSettings;
        private GroupBox GB_settings_admin;
        private CheckBox ChB_allReady;
        private TextBox TB_xmlFile;
        private Label LBL_keyXMLFile;
        private TextBox TB_keyCrypt;
        private Label LBL_keyCrypt;
        private TextBox TB_urlConnect;
        private Label LBL_urlConnect;
        private TextBox TB_Workflow_Timeout;
        private Label LBL_WF_Timeout;
        private GroupBox groupBoxGeneralConnectionTest;
        private Label LBL_general_connect;
        private PictureBox pictureBoxConnectDone;
        private Button BTN_general_Connect;
    }
}
