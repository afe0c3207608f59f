using System.Windows.Forms;
using System;

namespace Genius {
    partial class FormSettings {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PNL_menuLeft;
        private System.Windows.Forms.Panel PNL_settingsMain;
        private System.Windows.Forms.Button BTN_menu_keySettings;
        private System.Windows.Forms.Button BTN_menu_annotationSettings;
        private System.Windows.Forms.Button BTN_settings_general;
        private System.Windows.Forms.Panel PNL_settings_barBottom;
        private System.Windows.Forms.Button BTN_barBottom_back;
        private System.Windows.Forms.Button BTN_barBottom_save;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.PNL_menuLeft = new System.Windows.Forms.Panel();
            this.BTN_menu_annotationSettings = new System.Windows.Forms.Button();
            this.BTN_menu_keySettings = new System.Windows.Forms.Button();
            this.BTN_settings_general = new System.Windows.Forms.Button();
            this.PNL_settingsMain = new System.Windows.Forms.Panel();
            this.PNL_settings_barBottom = new System.Windows.Forms.Panel();
            this.BTN_barBottom_back = new System.Windows.Forms.Button();
            this.BTN_barBottom_save = new System.Windows.Forms.Button();
            this.PNL_menuLeft.SuspendLayout();
            this.PNL_settings_barBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // PNL_menuLeft
            // 
            this.PNL_menuLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(239)))));
            this.PNL_menuLeft.Controls.Add(this.BTN_menu_annotationSettings);
            this.PNL_menuLeft.Controls.Add(this.BTN_settings_general);
            this.PNL_menuLeft.Controls.Add(this.BTN_menu_keySettings);
            this.PNL_menuLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.PNL_menuLeft.Location = new System.Drawing.Point(0, 0);
            this.PNL_menuLeft.MaximumSize = new System.Drawing.Size(94, 0);
            this.PNL_menuLeft.MinimumSize = new System.Drawing.Size(94, 0);
            this.PNL_menuLeft.Name = "PNL_menuLeft";
            this.PNL_menuLeft.Size = new System.Drawing.Size(94, 519);
            this.PNL_menuLeft.TabIndex = 1;
            this.PNL_menuLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.PNL_menuLeft_Paint);
            // 
            // BTN_menu_annotationSettings
            // 
            this.BTN_menu_annotationSettings.BackgroundImage = global::Genius.Properties.Resources.IconAnnotation;
            this.BTN_menu_annotationSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.BTN_menu_annotationSettings.FlatAppearance.BorderSize = 0;
            this.BTN_menu_annotationSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_menu_annotationSettings.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_menu_annotationSettings.Location = new System.Drawing.Point(0, 201);
            this.BTN_menu_annotationSettings.Name = "BTN_menu_annotationSettings";
            this.BTN_menu_annotationSettings.Size = new System.Drawing.Size(94, 103);
            this.BTN_menu_annotationSettings.TabIndex = 1;
            this.BTN_menu_annotationSettings.UseVisualStyleBackColor = true;
            this.BTN_menu_annotationSettings.Click += new System.EventHandler(this.BTN_menu_annotationSettings_Click);
            // 
            // BTN_menu_keySettings
            // 
            this.BTN_menu_keySettings.BackgroundImage = global::Genius.Properties.Resources.IconLicense;
            this.BTN_menu_keySettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.BTN_menu_keySettings.FlatAppearance.BorderSize = 0;
            this.BTN_menu_keySettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_menu_keySettings.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_menu_keySettings.Location = new System.Drawing.Point(0, 98);
            this.BTN_menu_keySettings.Name = "BTN_menu_keySettings";
            this.BTN_menu_keySettings.Size = new System.Drawing.Size(94, 103);
            this.BTN_menu_keySettings.TabIndex = 0;
            this.BTN_menu_keySettings.UseVisualStyleBackColor = true;
            this.BTN_menu_keySettings.Click += new System.EventHandler(this.BTN_menu_keySettings_Click);
            // 
            // BTN_settings_general
            // 
            this.BTN_settings_general.BackgroundImage = global::Genius.Properties.Resources.IconGeneral;
            this.BTN_settings_general.Cursor = System.Windows.Forms.Cursors.Default;
            this.BTN_settings_general.Dock = System.Windows.Forms.DockStyle.Top;
            this.BTN_settings_general.FlatAppearance.BorderSize = 0;
            this.BTN_settings_general.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BTN_settings_general.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_settings_general.Location = new System.Drawing.Point(0, 0);
            this.BTN_settings_general.Name = "BTN_settings_general";
            this.BTN_settings_general.Size = new System.Drawing.Size(94, 98);
            this.BTN_settings_general.TabIndex = 2;
            this.BTN_settings_general.UseVisualStyleBackColor = true;
            this.BTN_settings_general.Click += new System.EventHandler(this.BTN_settings_general_Click);
            // 
            // PNL_settingsMain
            // 
            this.PNL_settingsMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_settingsMain.AutoScroll = true;
            this.PNL_settingsMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.PNL_settingsMain.Location = new System.Drawing.Point(94, 0);
            this.PNL_settingsMain.Name = "PNL_settingsMain";
            this.PNL_settingsMain.Size = new System.Drawing.Size(1090, 474);
            this.PNL_settingsMain.TabIndex = 3;
            this.PNL_settingsMain.Paint += new System.Windows.Forms.PaintEventHandler(this.PNL_settingsMain_Paint);
            // 
            // PNL_settings_barBottom
            // 
            this.PNL_settings_barBottom.BackColor = System.Drawing.Color.White;
            this.PNL_settings_barBottom.Controls.Add(this.BTN_barBottom_back);
            this.PNL_settings_barBottom.Controls.Add(this.BTN_barBottom_save);
            this.PNL_settings_barBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PNL_settings_barBottom.Location = new System.Drawing.Point(94, 471);
            this.PNL_settings_barBottom.Name = "PNL_settings_barBottom";
            this.PNL_settings_barBottom.Size = new System.Drawing.Size(1090, 48);
            this.PNL_settings_barBottom.TabIndex = 4;
            this.PNL_settings_barBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.PNL_settings_barBottom_Paint);
            // 
            // BTN_barBottom_back
            // 
            this.BTN_barBottom_back.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_barBottom_back.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_barBottom_back.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_barBottom_back.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_barBottom_back.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_barBottom_back.Location = new System.Drawing.Point(8, 9);
            this.BTN_barBottom_back.Name = "BTN_barBottom_back";
            this.BTN_barBottom_back.Size = new System.Drawing.Size(100, 30);
            this.BTN_barBottom_back.TabIndex = 3;
            this.BTN_barBottom_back.Text = "Cancel";
            this.BTN_barBottom_back.UseVisualStyleBackColor = true;
            this.BTN_barBottom_back.Click += new System.EventHandler(this.BTN_barBottom_back_Click);
            // 
            // BTN_barBottom_save
            // 
            this.BTN_barBottom_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_barBottom_save.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_barBottom_save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_barBottom_save.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_barBottom_save.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_barBottom_save.Location = new System.Drawing.Point(981, 9);
            this.BTN_barBottom_save.Name = "BTN_barBottom_save";
            this.BTN_barBottom_save.Size = new System.Drawing.Size(100, 30);
            this.BTN_barBottom_save.TabIndex = 2;
            this.BTN_barBottom_save.Text = "Save";
            this.BTN_barBottom_save.UseVisualStyleBackColor = true;
            this.BTN_barBottom_save.Click += new System.EventHandler(this.BTN_barBottom_save_Click);
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ClientSize = new System.Drawing.Size(1184, 519);
            this.Controls.Add(this.PNL_settings_barBottom);
            this.Controls.Add(this.PNL_settingsMain);
            this.Controls.Add(this.PNL_menuLeft);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1200, 550);
            this.Name = "FormSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Dalberen Genius Settings";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.PNL_menuLeft.ResumeLayout(false);
            this.PNL_settings_barBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
