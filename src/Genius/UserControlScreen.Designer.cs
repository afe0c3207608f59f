namespace Genius
{
    partial class UserControlScreen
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
            this.GB_screen_addScreen = new System.Windows.Forms.GroupBox();
            this.LBL_screen_name = new System.Windows.Forms.Label();
            this.TB_screenName = new System.Windows.Forms.TextBox();
            this.LBL_screen_image = new System.Windows.Forms.Label();
            this.CB_screenImage = new System.Windows.Forms.ComboBox();
            this.PB_screenPreview = new System.Windows.Forms.PictureBox();
            this.BTN_addScreen = new System.Windows.Forms.Button();
            this.GB_screen_addScreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_screenPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_screen_addScreen
            // 
            this.GB_screen_addScreen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_screen_addScreen.Controls.Add(this.LBL_screen_name);
            this.GB_screen_addScreen.Controls.Add(this.TB_screenName);
            this.GB_screen_addScreen.Controls.Add(this.LBL_screen_image);
            this.GB_screen_addScreen.Controls.Add(this.CB_screenImage);
            this.GB_screen_addScreen.Controls.Add(this.PB_screenPreview);
            this.GB_screen_addScreen.Controls.Add(this.BTN_addScreen);
            this.GB_screen_addScreen.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.GB_screen_addScreen.ForeColor = System.Drawing.Color.White;
            this.GB_screen_addScreen.Location = new System.Drawing.Point(13, 3);
            this.GB_screen_addScreen.Name = "GB_screen_addScreen";
            this.GB_screen_addScreen.Size = new System.Drawing.Size(752, 339);
            this.GB_screen_addScreen.TabStop = false;
            this.GB_screen_addScreen.Text = "Add Screen";
            // 
            // LBL_screen_name
            // 
            this.LBL_screen_name.AutoSize = true;
            this.LBL_screen_name.Location = new System.Drawing.Point(6, 39);
            this.LBL_screen_name.Name = "LBL_screen_name";
            this.LBL_screen_name.Text = "Name";
            // 
            // TB_screenName
            // 
            this.TB_screenName.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_screenName.Location = new System.Drawing.Point(11, 65);
            this.TB_screenName.Name = "TB_screenName";
            this.TB_screenName.Size = new System.Drawing.Size(262, 32);
            this.TB_screenName.TabIndex = 0;
            // 
            // LBL_screen_image
            // 
            this.LBL_screen_image.AutoSize = true;
            this.LBL_screen_image.Location = new System.Drawing.Point(6, 105);
            this.LBL_screen_image.Name = "LBL_screen_image";
            this.LBL_screen_image.Text = "Annotated image";
            // 
            // CB_screenImage
            // 
            this.CB_screenImage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_screenImage.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.CB_screenImage.Location = new System.Drawing.Point(11, 131);
            this.CB_screenImage.Name = "CB_screenImage";
            this.CB_screenImage.Size = new System.Drawing.Size(262, 32);
            this.CB_screenImage.TabIndex = 1;
            this.CB_screenImage.SelectedIndexChanged += new System.EventHandler(this.CB_screenImage_SelectedIndexChanged);
            // 
            // PB_screenPreview
            // 
            this.PB_screenPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_screenPreview.Location = new System.Drawing.Point(306, 39);
            this.PB_screenPreview.Name = "PB_screenPreview";
            this.PB_screenPreview.Size = new System.Drawing.Size(430, 284);
            this.PB_screenPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_screenPreview.TabStop = false;
            // 
            // BTN_addScreen
            // 
            this.BTN_addScreen.BackColor = System.Drawing.Color.White;
            this.BTN_addScreen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_addScreen.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_addScreen.ForeColor = System.Drawing.Color.Black;
            this.BTN_addScreen.Location = new System.Drawing.Point(173, 291);
            this.BTN_addScreen.Name = "BTN_addScreen";
            this.BTN_addScreen.Size = new System.Drawing.Size(100, 32);
            this.BTN_addScreen.TabIndex = 2;
            this.BTN_addScreen.Text = "Add";
            this.BTN_addScreen.UseVisualStyleBackColor = false;
            this.BTN_addScreen.Click += new System.EventHandler(this.BTN_addScreen_Click);
            // 
            // UserControlScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.GB_screen_addScreen);
            this.Name = "UserControlScreen";
            this.Size = new System.Drawing.Size(782, 353);
            this.Load += new System.EventHandler(this.UserControlScreen_Load);
            this.GB_screen_addScreen.ResumeLayout(false);
            this.GB_screen_addScreen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_screenPreview)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox GB_screen_addScreen;
        private System.Windows.Forms.Label LBL_screen_name;
        private System.Windows.Forms.TextBox TB_screenName;
        private System.Windows.Forms.Label LBL_screen_image;
        private System.Windows.Forms.ComboBox CB_screenImage;
        private System.Windows.Forms.PictureBox PB_screenPreview;
        private System.Windows.Forms.Button BTN_addScreen;
    }
}
