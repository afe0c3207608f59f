namespace Genius
{
    partial class UserControlEditScreen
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
            this.GB_screen_editScreen = new System.Windows.Forms.GroupBox();
            this.PB_screenImage = new System.Windows.Forms.PictureBox();
            this.LBL_screen_rois = new System.Windows.Forms.Label();
            this.LB_rois = new System.Windows.Forms.ListBox();
            this.LBL_screen_roiName = new System.Windows.Forms.Label();
            this.TB_roiName = new System.Windows.Forms.TextBox();
            this.ChB_isViewport = new System.Windows.Forms.CheckBox();
            this.LBL_screen_vpSize = new System.Windows.Forms.Label();
            this.NUD_vpWidth = new System.Windows.Forms.NumericUpDown();
            this.NUD_vpHeight = new System.Windows.Forms.NumericUpDown();
            this.LBL_screen_parent = new System.Windows.Forms.Label();
            this.CB_parentViewport = new System.Windows.Forms.ComboBox();
            this.BTN_applyROI = new System.Windows.Forms.Button();
            this.GB_screen_editScreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_screenImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_vpWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_vpHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_screen_editScreen
            // 
            this.GB_screen_editScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_screen_editScreen.Controls.Add(this.PB_screenImage);
            this.GB_screen_editScreen.Controls.Add(this.LBL_screen_rois);
            this.GB_screen_editScreen.Controls.Add(this.LB_rois);
            this.GB_screen_editScreen.Controls.Add(this.LBL_screen_roiName);
            this.GB_screen_editScreen.Controls.Add(this.TB_roiName);
            this.GB_screen_editScreen.Controls.Add(this.ChB_isViewport);
            this.GB_screen_editScreen.Controls.Add(this.LBL_screen_vpSize);
            this.GB_screen_editScreen.Controls.Add(this.NUD_vpWidth);
            this.GB_screen_editScreen.Controls.Add(this.NUD_vpHeight);
            this.GB_screen_editScreen.Controls.Add(this.LBL_screen_parent);
            this.GB_screen_editScreen.Controls.Add(this.CB_parentViewport);
            this.GB_screen_editScreen.Controls.Add(this.BTN_applyROI);
            this.GB_screen_editScreen.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.GB_screen_editScreen.ForeColor = System.Drawing.Color.White;
            this.GB_screen_editScreen.Location = new System.Drawing.Point(13, 3);
            this.GB_screen_editScreen.Name = "GB_screen_editScreen";
            this.GB_screen_editScreen.Size = new System.Drawing.Size(752, 460);
            this.GB_screen_editScreen.TabStop = false;
            this.GB_screen_editScreen.Text = "ROI";
            // 
            // PB_screenImage
            // 
            this.PB_screenImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PB_screenImage.Location = new System.Drawing.Point(11, 39);
            this.PB_screenImage.Name = "PB_screenImage";
            this.PB_screenImage.Size = new System.Drawing.Size(440, 404);
            this.PB_screenImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_screenImage.TabStop = false;
            // 
            // LBL_screen_rois
            // 
            this.LBL_screen_rois.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_screen_rois.AutoSize = true;
            this.LBL_screen_rois.Location = new System.Drawing.Point(460, 39);
            this.LBL_screen_rois.Name = "LBL_screen_rois";
            this.LBL_screen_rois.Text = "ROIs";
            // 
            // LB_rois
            // 
            this.LB_rois.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LB_rois.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.LB_rois.Location = new System.Drawing.Point(465, 65);
            this.LB_rois.Name = "LB_rois";
            this.LB_rois.Size = new System.Drawing.Size(272, 104);
            this.LB_rois.TabIndex = 0;
            this.LB_rois.SelectedIndexChanged += new System.EventHandler(this.LB_rois_SelectedIndexChanged);
            // 
            // LBL_screen_roiName
            // 
            this.LBL_screen_roiName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_screen_roiName.AutoSize = true;
            this.LBL_screen_roiName.Location = new System.Drawing.Point(460, 175);
            this.LBL_screen_roiName.Name = "LBL_screen_roiName";
            this.LBL_screen_roiName.Text = "Name";
            // 
            // TB_roiName
            // 
            this.TB_roiName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TB_roiName.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_roiName.Location = new System.Drawing.Point(465, 201);
            this.TB_roiName.Name = "TB_roiName";
            this.TB_roiName.Size = new System.Drawing.Size(272, 32);
            this.TB_roiName.TabIndex = 1;
            // 
            // ChB_isViewport
            // 
            this.ChB_isViewport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChB_isViewport.AutoSize = true;
            this.ChB_isViewport.Location = new System.Drawing.Point(465, 241);
            this.ChB_isViewport.Name = "ChB_isViewport";
            this.ChB_isViewport.Size = new System.Drawing.Size(120, 30);
            this.ChB_isViewport.TabIndex = 2;
            this.ChB_isViewport.Text = "Viewport";
            this.ChB_isViewport.CheckedChanged += new System.EventHandler(this.ChB_isViewport_CheckedChanged);
            // 
            // LBL_screen_vpSize
            // 
            this.LBL_screen_vpSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_screen_vpSize.AutoSize = true;
            this.LBL_screen_vpSize.Location = new System.Drawing.Point(460, 275);
            this.LBL_screen_vpSize.Name = "LBL_screen_vpSize";
            this.LBL_screen_vpSize.Text = "Width / Height";
            // 
            // NUD_vpWidth
            // 
            this.NUD_vpWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_vpWidth.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.NUD_vpWidth.Location = new System.Drawing.Point(465, 301);
            this.NUD_vpWidth.Name = "NUD_vpWidth";
            this.NUD_vpWidth.Size = new System.Drawing.Size(130, 32);
            this.NUD_vpWidth.TabIndex = 3;
            this.NUD_vpWidth.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.NUD_vpWidth.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            // 
            // NUD_vpHeight
            // 
            this.NUD_vpHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NUD_vpHeight.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.NUD_vpHeight.Location = new System.Drawing.Point(607, 301);
            this.NUD_vpHeight.Name = "NUD_vpHeight";
            this.NUD_vpHeight.Size = new System.Drawing.Size(130, 32);
            this.NUD_vpHeight.TabIndex = 4;
            this.NUD_vpHeight.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.NUD_vpHeight.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            // 
            // LBL_screen_parent
            // 
            this.LBL_screen_parent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_screen_parent.AutoSize = true;
            this.LBL_screen_parent.Location = new System.Drawing.Point(460, 339);
            this.LBL_screen_parent.Name = "LBL_screen_parent";
            this.LBL_screen_parent.Text = "Parent viewport";
            // 
            // CB_parentViewport
            // 
            this.CB_parentViewport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CB_parentViewport.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.CB_parentViewport.Location = new System.Drawing.Point(465, 365);
            this.CB_parentViewport.Name = "CB_parentViewport";
            this.CB_parentViewport.Size = new System.Drawing.Size(272, 32);
            this.CB_parentViewport.TabIndex = 5;
            this.CB_parentViewport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // BTN_applyROI
            // 
            this.BTN_applyROI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_applyROI.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_applyROI.Location = new System.Drawing.Point(637, 411);
            this.BTN_applyROI.Name = "BTN_applyROI";
            this.BTN_applyROI.Size = new System.Drawing.Size(100, 32);
            this.BTN_applyROI.TabIndex = 6;
            this.BTN_applyROI.Text = "Apply";
            this.BTN_applyROI.BackColor = System.Drawing.Color.White;
            this.BTN_applyROI.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_applyROI.ForeColor = System.Drawing.Color.Black;
            this.BTN_applyROI.UseVisualStyleBackColor = false;
            this.BTN_applyROI.Click += new System.EventHandler(this.BTN_applyROI_Click);
            // 
            // UserControlEditScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.GB_screen_editScreen);
            this.Name = "UserControlEditScreen";
            this.Size = new System.Drawing.Size(782, 473);
            this.GB_screen_editScreen.ResumeLayout(false);
            this.GB_screen_editScreen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_screenImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_vpWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_vpHeight)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox GB_screen_editScreen;
        private System.Windows.Forms.PictureBox PB_screenImage;
        private System.Windows.Forms.Label LBL_screen_rois;
        private System.Windows.Forms.ListBox LB_rois;
        private System.Windows.Forms.Label LBL_screen_roiName;
        private System.Windows.Forms.TextBox TB_roiName;
        private System.Windows.Forms.CheckBox ChB_isViewport;
        private System.Windows.Forms.Label LBL_screen_vpSize;
        private System.Windows.Forms.NumericUpDown NUD_vpWidth;
        private System.Windows.Forms.NumericUpDown NUD_vpHeight;
        private System.Windows.Forms.Label LBL_screen_parent;
        private System.Windows.Forms.ComboBox CB_parentViewport;
        private System.Windows.Forms.Button BTN_applyROI;
    }
}
