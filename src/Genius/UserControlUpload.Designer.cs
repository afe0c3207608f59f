namespace Genius
{
	partial class UserControlUpload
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
			this.LBL_uploadPage_chooseServer = new System.Windows.Forms.Label();
			this.TB_uploadPage_adress = new System.Windows.Forms.TextBox();
			this.BTN_uploadPage_upload = new System.Windows.Forms.Button();
			this.GB_uploadProject = new System.Windows.Forms.GroupBox();
			this.LBL_uploadPage_uploadDone = new System.Windows.Forms.Label();
			this.pictureBoxUploadDone = new System.Windows.Forms.PictureBox();
			this.pictureBoxConnect = new System.Windows.Forms.PictureBox();
			this.BTN_stopStreamAndScript = new System.Windows.Forms.Button();
			this.GB_stopStreamAndScript = new System.Windows.Forms.GroupBox();
			this.BTN_stopStream = new System.Windows.Forms.Button();
			this.BTN_stopScript = new System.Windows.Forms.Button();
			this.BTN_deleteScriptFiles = new System.Windows.Forms.Button();
			this.GB_uploadProject.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUploadDone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnect)).BeginInit();
			this.GB_stopStreamAndScript.SuspendLayout();
			this.SuspendLayout();
			// 
			// LBL_uploadPage_chooseServer
			// 
			this.LBL_uploadPage_chooseServer.AutoSize = true;
			this.LBL_uploadPage_chooseServer.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
			this.LBL_uploadPage_chooseServer.ForeColor = System.Drawing.Color.White;
			this.LBL_uploadPage_chooseServer.Location = new System.Drawing.Point(29, 41);
			this.LBL_uploadPage_chooseServer.Name = "LBL_uploadPage_chooseServer";
			this.LBL_uploadPage_chooseServer.Size = new System.Drawing.Size(134, 25);
			this.LBL_uploadPage_chooseServer.TabIndex = 5;
			this.LBL_uploadPage_chooseServer.Text = "Server Address";
			// 
			// TB_uploadPage_adress
			// 
			this.TB_uploadPage_adress.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.TB_uploadPage_adress.Enabled = false;
			this.TB_uploadPage_adress.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
			this.TB_uploadPage_adress.Location = new System.Drawing.Point(34, 79);
			this.TB_uploadPage_adress.Name = "TB_uploadPage_adress";
			this.TB_uploadPage_adress.ReadOnly = true;
			this.TB_uploadPage_adress.Size = new System.Drawing.Size(584, 32);
			this.TB_uploadPage_adress.TabIndex = 6;
			this.TB_uploadPage_adress.TextChanged += new System.EventHandler(this.TB_uploadPage_adress_TextChanged);
			// 
			// BTN_uploadPage_upload
			// 
			this.BTN_uploadPage_upload.BackColor = System.Drawing.Color.White;
			this.BTN_uploadPage_upload.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.BTN_uploadPage_upload.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.BTN_uploadPage_upload.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BTN_uploadPage_upload.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
			this.BTN_uploadPage_upload.ForeColor = System.Drawing.Color.Black;
			this.BTN_uploadPage_upload.Location = new System.Drawing.Point(497, 117);
			this.BTN_uploadPage_upload.Name = "BTN_uploadPage_upload";
			this.BTN_uploadPage_upload.Size = new System.Drawing.Size(121, 32);
			this.BTN_uploadPage_upload.TabIndex = 7;
			this.BTN_uploadPage_upload.Text = "Upload Files";
			this.BTN_uploadPage_upload.UseVisualStyleBackColor = false;
			this.BTN_uploadPage_upload.Click += new System.EventHandler(this.BTN_uploadPage_btnOne_Click);
			// 
			// GB_uploadProject
			// 
			this.GB_uploadProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GB_uploadProject.Controls.Add(this.LBL_uploadPage_uploadDone);
			this.GB_uploadProject.Controls.Add(this.pictureBoxUploadDone);
			this.GB_uploadProject.Controls.Add(this.pictureBoxConnect);
			this.GB_uploadProject.Controls.Add(this.LBL_uploadPage_chooseServer);
			this.GB_uploadProject.Controls.Add(this.BTN_uploadPage_upload);
			this.GB_uploadProject.Controls.Add(this.TB_uploadPage_adress);
			this.GB_uploadProject.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
			this.GB_uploadProject.ForeColor = System.Drawing.Color.White;
			this.GB_uploadProject.Location = new System.Drawing.Point(24, 15);
			this.GB_uploadProject.Name = "GB_uploadProject";
			this.GB_uploadProject.Size = new System.Drawing.Size(947, 197);
			this.GB_uploadProject.TabIndex = 8;
			this.GB_uploadProject.TabStop = false;
			this.GB_uploadProject.Text = "Transfer Projekt";
			// 
			// LBL_uploadPage_uploadDone
			// 
			this.LBL_uploadPage_uploadDone.AutoSize = true;
			this.LBL_uploadPage_uploadDone.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
			this.LBL_uploadPage_uploadDone.ForeColor = System.Drawing.Color.White;
			this.LBL_uploadPage_uploadDone.Location = new System.Drawing.Point(498, 152);
			this.LBL_uploadPage_uploadDone.Name = "LBL_uploadPage_uploadDone";
			this.LBL_uploadPage_uploadDone.Size = new System.Drawing.Size(120, 25);
			this.LBL_uploadPage_uploadDone.TabIndex = 10;
			this.LBL_uploadPage_uploadDone.Text = "Upload Done:";
			// 
			// pictureBoxUploadDone
			// 
			this.pictureBoxUploadDone.BackColor = System.Drawing.Color.White;
			this.pictureBoxUploadDone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxUploadDone.Location = new System.Drawing.Point(624, 157);
			this.pictureBoxUploadDone.Name = "pictureBoxUploadDone";
			this.pictureBoxUploadDone.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxUploadDone.TabIndex = 9;
			this.pictureBoxUploadDone.TabStop = false;
			// 
			// pictureBoxConnect
			// 
			this.pictureBoxConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.pictureBoxConnect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxConnect.Location = new System.Drawing.Point(169, 46);
			this.pictureBoxConnect.Name = "pictureBoxConnect";
			this.pictureBoxConnect.Size = new System.Drawing.Size(20, 20);
			this.pictureBoxConnect.TabIndex = 8;
			this.pictureBoxConnect.TabStop = false;
			this.pictureBoxConnect.Visible = false;
			// 
			// BTN_stopStreamAndScript
			// 
			this.BTN_stopStreamAndScript.BackColor = System.Drawing.Color.White;
			this.BTN_stopStreamAndScript.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.BTN_stopStreamAndScript.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.BTN_stopStreamAndScript.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BTN_stopStreamAndScript.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
			this.BTN_stopStreamAndScript.ForeColor = System.Drawing.Color.Black;
			this.BTN_stopStreamAndScript.Location = new System.Drawing.Point(34, 41);
			this.BTN_stopStreamAndScript.Name = "BTN_stopStreamAndScript";
			this.BTN_stopStreamAndScript.Size = new System.Drawing.Size(144, 32);
			this.BTN_stopStreamAndScript.TabIndex = 11;
			this.BTN_stopStreamAndScript.Text = "Stop all";
			this.BTN_stopStreamAndScript.UseVisualStyleBackColor = false;
			this.BTN_stopStreamAndScript.Click += new System.EventHandler(this.BTN_stopStreamAndScript_Click);
			// 
			// GB_stopStreamAndScript
			// 
			this.GB_stopStreamAndScript.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.GB_stopStreamAndScript.Controls.Add(this.BTN_stopStream);
			this.GB_stopStreamAndScript.Controls.Add(this.BTN_stopScript);
			this.GB_stopStreamAndScript.Controls.Add(this.BTN_deleteScriptFiles);
			this.GB_stopStreamAndScript.Controls.Add(this.BTN_stopStreamAndScript);
			this.GB_stopStreamAndScript.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
			this.GB_stopStreamAndScript.ForeColor = System.Drawing.Color.White;
			this.GB_stopStreamAndScript.Location = new System.Drawing.Point(24, 235);
			this.GB_stopStreamAndScript.Name = "GB_stopStreamAndScript";
			this.GB_stopStreamAndScript.Size = new System.Drawing.Size(947, 100);
			this.GB_stopStreamAndScript.TabIndex = 9;
			this.GB_stopStreamAndScript.TabStop = false;
			this.GB_stopStreamAndScript.Text = "Stop Stream and Script";
			// 
			// BTN_stopStream
			// 
			this.BTN_stopStream.BackColor = System.Drawing.Color.White;
			this.BTN_stopStream.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.BTN_stopStream.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.BTN_stopStream.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BTN_stopStream.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
			this.BTN_stopStream.ForeColor = System.Drawing.Color.Black;
			this.BTN_stopStream.Location = new System.Drawing.Point(484, 41);
			this.BTN_stopStream.Name = "BTN_stopStream";
			this.BTN_stopStream.Size = new System.Drawing.Size(144, 32);
			this.BTN_stopStream.TabIndex = 14;
			this.BTN_stopStream.Text = "Stop Stream";
			this.BTN_stopStream.UseVisualStyleBackColor = false;
			this.BTN_stopStream.Click += new System.EventHandler(this.BTN_stopStream_Click);
			// 
			// BTN_stopScript
			// 
			this.BTN_stopScript.BackColor = System.Drawing.Color.White;
			this.BTN_stopScript.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.BTN_stopScript.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.BTN_stopScript.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BTN_stopScript.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
			this.BTN_stopScript.ForeColor = System.Drawing.Color.Black;
			this.BTN_stopScript.Location = new System.Drawing.Point(334, 41);
			this.BTN_stopScript.Name = "BTN_stopScript";
			this.BTN_stopScript.Size = new System.Drawing.Size(144, 32);
			this.BTN_stopScript.TabIndex = 13;
			this.BTN_stopScript.Text = "Stop Script";
			this.BTN_stopScript.UseVisualStyleBackColor = false;
			this.BTN_stopScript.Click += new System.EventHandler(this.BTN_stopScript_Click);
			// 
			// BTN_deleteScriptFiles
			// 
			this.BTN_deleteScriptFiles.BackColor = System.Drawing.Color.White;
			this.BTN_deleteScriptFiles.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.BTN_deleteScriptFiles.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
			this.BTN_deleteScriptFiles.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.BTN_deleteScriptFiles.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
			this.BTN_deleteScriptFiles.ForeColor = System.Drawing.Color.Black;
			this.BTN_deleteScriptFiles.Location = new System.Drawing.Point(184, 41);
			this.BTN_deleteScriptFiles.Name = "BTN_deleteScriptFiles";
			this.BTN_deleteScriptFiles.Size = new System.Drawing.Size(144, 32);
			this.BTN_deleteScriptFiles.TabIndex = 12;
			this.BTN_deleteScriptFiles.Text = "Delete Script";
			this.BTN_deleteScriptFiles.UseVisualStyleBackColor = false;
			this.BTN_deleteScriptFiles.Click += new System.EventHandler(this.BTN_deleteScriptFiles_Click);
			// 
			// UserControlUpload
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.Controls.Add(this.GB_stopStreamAndScript);
			this.Controls.Add(this.GB_uploadProject);
			this.Name = "UserControlUpload";
			this.Size = new System.Drawing.Size(984, 378);
			this.Load += new System.EventHandler(this.UserControlUpload_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.UserControlUpload_Paint);
			this.GB_uploadProject.ResumeLayout(false);
			this.GB_uploadProject.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxUploadDone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxConnect)).EndInit();
			this.GB_stopStreamAndScript.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Label LBL_uploadPage_chooseServer;
		private System.Windows.Forms.TextBox TB_uploadPage_adress;
		private System.Windows.Forms.Button BTN_uploadPage_upload;
		private System.Windows.Forms.GroupBox GB_uploadProject;
		private System.Windows.Forms.PictureBox pictureBoxConnect;
		private System.Windows.Forms.Label LBL_uploadPage_uploadDone;
		private System.Windows.Forms.PictureBox pictureBoxUploadDone;
		private System.Windows.Forms.Button BTN_stopStreamAndScript;
		private System.Windows.Forms.GroupBox GB_stopStreamAndScript;
		private System.Windows.Forms.Button BTN_stopStream;
		private System.Windows.Forms.Button BTN_stopScript;
		private System.Windows.Forms.Button BTN_deleteScriptFiles;
	}
}
