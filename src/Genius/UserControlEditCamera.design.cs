/*
 * Lays out the Camera group (device boxes, start grid, Update) and the Camera Preview group
 * (stream label, Close, Open, Update, run grid, grey panel), and wires every handler, including
 * HandleDestroyed to onDestroy. Close and the run-parameter Update start disabled.
 */
namespace Genius
{
    partial class UserControlEditCamera
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose with a created container releases components; base.Dispose
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.GB_interface_camera = new System.Windows.Forms.GroupBox();
            this.BTN_updateStartParams = new System.Windows.Forms.Button();
            this.TB_deviceType = new System.Windows.Forms.TextBox();
            this.TB_device = new System.Windows.Forms.TextBox();
            this.DGV_startParams = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LBL_interfacePage_deviceType = new System.Windows.Forms.Label();
            this.TB_cameraPage_modelName = new System.Windows.Forms.TextBox();
            this.LBL_cameraPage_modelName = new System.Windows.Forms.Label();
            this.LBL_cameraPage_choose = new System.Windows.Forms.Label();
            this.GB_preview = new System.Windows.Forms.GroupBox();
            this.LBL_streamToIP = new System.Windows.Forms.Label();
            this.BTN_stopStreaming = new System.Windows.Forms.Button();
            this.DGV_cameraParams = new System.Windows.Forms.DataGridView();
            this.parameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parameterValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BTN_updateParams = new System.Windows.Forms.Button();
            this.BTN_openAnnotation = new System.Windows.Forms.Button();
            this.PNL_annotationPreview = new System.Windows.Forms.Panel();
            this.GB_interface_camera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_startParams)).BeginInit();
            this.GB_preview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_cameraParams)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_interface_camera
            // 
            this.GB_interface_camera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_interface_camera.Controls.Add(this.BTN_updateStartParams);
            this.GB_interface_camera.Controls.Add(this.TB_deviceType);
            this.GB_interface_camera.Controls.Add(this.TB_device);
            this.GB_interface_camera.Controls.Add(this.DGV_startParams);
            this.GB_interface_camera.Controls.Add(this.LBL_interfacePage_deviceType);
            this.GB_interface_camera.Controls.Add(this.TB_cameraPage_modelName);
            this.GB_interface_camera.Controls.Add(this.LBL_cameraPage_modelName);
            this.GB_interface_camera.Controls.Add(this.LBL_cameraPage_choose);
            this.GB_interface_camera.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            this.GB_interface_camera.ForeColor = System.Drawing.Color.White;
            this.GB_interface_camera.Location = new System.Drawing.Point(15, 13);
            this.GB_interface_camera.Name = "GB_interface_camera";
            this.GB_interface_camera.Size = new System.Drawing.Size(794, 282);
            this.GB_interface_camera.TabIndex = 31;
            this.GB_interface_camera.TabStop = false;
            this.GB_interface_camera.Text = "Camera";
            // 
            // BTN_updateStartParams
            // 
            this.BTN_updateStartParams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_updateStartParams.BackColor = System.Drawing.Color.White;
            this.BTN_updateStartParams.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_updateStartParams.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_updateStartParams.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_updateStartParams.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_updateStartParams.ForeColor = System.Drawing.Color.Black;
            this.BTN_updateStartParams.Location = new System.Drawing.Point(664, 239);
            this.BTN_updateStartParams.Name = "BTN_updateStartParams";
            this.BTN_updateStartParams.Size = new System.Drawing.Size(100, 32);
            this.BTN_updateStartParams.TabIndex = 41;
            this.BTN_updateStartParams.Text = "Update";
            this.BTN_updateStartParams.UseVisualStyleBackColor = false;
            this.BTN_updateStartParams.Click += new System.EventHandler(this.BTN_updateStartParams_Click);
            // 
            // TB_deviceType
            // 
            this.TB_deviceType.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_deviceType.Enabled = false;
            this.TB_deviceType.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_deviceType.Location = new System.Drawing.Point(11, 66);
            this.TB_deviceType.Name = "TB_deviceType";
            this.TB_deviceType.ReadOnly = true;
            this.TB_deviceType.Size = new System.Drawing.Size(211, 32);
            this.TB_deviceType.TabIndex = 40;
            // 
            // TB_device
            // 
            this.TB_device.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_device.Enabled = false;
            this.TB_device.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_device.Location = new System.Drawing.Point(281, 66);
            this.TB_device.Name = "TB_device";
            this.TB_device.ReadOnly = true;
            this.TB_device.Size = new System.Drawing.Size(211, 32);
            this.TB_device.TabIndex = 39;
            // 
            // DGV_startParams
            // 
            this.DGV_startParams.AllowUserToAddRows = false;
            this.DGV_startParams.AllowUserToDeleteRows = false;
            this.DGV_startParams.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_startParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_startParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.DataType,
            this.dataGridViewTextBoxColumn2});
            this.DGV_startParams.Location = new System.Drawing.Point(15, 129);
            this.DGV_startParams.MaximumSize = new System.Drawing.Size(1000, 500);
            this.DGV_startParams.Name = "DGV_startParams";
            this.DGV_startParams.RowHeadersVisible = false;
            this.DGV_startParams.RowHeadersWidth = 82;
            this.DGV_startParams.Size = new System.Drawing.Size(749, 104);
            this.DGV_startParams.TabIndex = 38;
            this.DGV_startParams.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_startParams_CellValueChanged);
            this.DGV_startParams.Resize += new System.EventHandler(this.DGV_startParams_Resize);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "Name";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 10;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 280;
            // 
            // DataType
            // 
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.DataType.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataType.HeaderText = "Type";
            this.DataType.MinimumWidth = 10;
            this.DataType.Name = "DataType";
            this.DataType.ReadOnly = true;
            this.DataType.Width = 280;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn2.HeaderText = "Value";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 10;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // LBL_interfacePage_deviceType
            // 
            this.LBL_interfacePage_deviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_interfacePage_deviceType.AutoSize = true;
            this.LBL_interfacePage_deviceType.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            this.LBL_interfacePage_deviceType.ForeColor = System.Drawing.Color.White;
            this.LBL_interfacePage_deviceType.Location = new System.Drawing.Point(6, 38);
            this.LBL_interfacePage_deviceType.Name = "LBL_interfacePage_deviceType";
            this.LBL_interfacePage_deviceType.Size = new System.Drawing.Size(216, 25);
            this.LBL_interfacePage_deviceType.TabIndex = 32;
            this.LBL_interfacePage_deviceType.Text = "Choose your Device Type";
            // 
            // TB_cameraPage_modelName
            // 
            this.TB_cameraPage_modelName.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_cameraPage_modelName.Enabled = false;
            this.TB_cameraPage_modelName.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_cameraPage_modelName.Location = new System.Drawing.Point(553, 64);
            this.TB_cameraPage_modelName.Name = "TB_cameraPage_modelName";
            this.TB_cameraPage_modelName.ReadOnly = true;
            this.TB_cameraPage_modelName.Size = new System.Drawing.Size(211, 32);
            this.TB_cameraPage_modelName.TabIndex = 25;
            // 
            // LBL_cameraPage_modelName
            // 
            this.LBL_cameraPage_modelName.AutoSize = true;
            this.LBL_cameraPage_modelName.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            this.LBL_cameraPage_modelName.ForeColor = System.Drawing.Color.White;
            this.LBL_cameraPage_modelName.Location = new System.Drawing.Point(548, 38);
            this.LBL_cameraPage_modelName.Name = "LBL_cameraPage_modelName";
            this.LBL_cameraPage_modelName.Size = new System.Drawing.Size(58, 25);
            this.LBL_cameraPage_modelName.TabIndex = 24;
            this.LBL_cameraPage_modelName.Text = "Name";
            // 
            // LBL_cameraPage_choose
            // 
            this.LBL_cameraPage_choose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_cameraPage_choose.AutoSize = true;
            this.LBL_cameraPage_choose.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            this.LBL_cameraPage_choose.ForeColor = System.Drawing.Color.White;
            this.LBL_cameraPage_choose.Location = new System.Drawing.Point(276, 38);
            this.LBL_cameraPage_choose.Name = "LBL_cameraPage_choose";
            this.LBL_cameraPage_choose.Size = new System.Drawing.Size(172, 25);
            this.LBL_cameraPage_choose.TabIndex = 22;
            this.LBL_cameraPage_choose.Text = "Choose your Device";
            // 
            // GB_preview
            // 
            this.GB_preview.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_preview.Controls.Add(this.LBL_streamToIP);
            this.GB_preview.Controls.Add(this.BTN_stopStreaming);
            this.GB_preview.Controls.Add(this.DGV_cameraParams);
            this.GB_preview.Controls.Add(this.BTN_updateParams);
            this.GB_preview.Controls.Add(this.BTN_openAnnotation);
            this.GB_preview.Controls.Add(this.PNL_annotationPreview);
            this.GB_preview.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            this.GB_preview.ForeColor = System.Drawing.Color.White;
            this.GB_preview.Location = new System.Drawing.Point(15, 316);
            this.GB_preview.Name = "GB_preview";
            this.GB_preview.Size = new System.Drawing.Size(794, 366);
            this.GB_preview.TabIndex = 32;
            this.GB_preview.TabStop = false;
            this.GB_preview.Text = "Camera Preview";
            // 
            // LBL_streamToIP
            // 
            this.LBL_streamToIP.AutoSize = true;
            this.LBL_streamToIP.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            this.LBL_streamToIP.ForeColor = System.Drawing.Color.White;
            this.LBL_streamToIP.Location = new System.Drawing.Point(6, 35);
            this.LBL_streamToIP.Name = "LBL_streamToIP";
            this.LBL_streamToIP.Size = new System.Drawing.Size(27, 25);
            this.LBL_streamToIP.TabIndex = 39;
            this.LBL_streamToIP.Text = "IP";
            // 
            // BTN_stopStreaming
            // 
            this.BTN_stopStreaming.BackColor = System.Drawing.Color.White;
            this.BTN_stopStreaming.Enabled = false;
            this.BTN_stopStreaming.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_stopStreaming.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_stopStreaming.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_stopStreaming.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_stopStreaming.ForeColor = System.Drawing.Color.Black;
            this.BTN_stopStreaming.Location = new System.Drawing.Point(242, 31);
            this.BTN_stopStreaming.Name = "BTN_stopStreaming";
            this.BTN_stopStreaming.Size = new System.Drawing.Size(100, 32);
            this.BTN_stopStreaming.TabIndex = 38;
            this.BTN_stopStreaming.Text = "Close";
            this.BTN_stopStreaming.UseVisualStyleBackColor = false;
            this.BTN_stopStreaming.Click += new System.EventHandler(this.BTN_stopStreaming_Click);
            // 
            // DGV_cameraParams
            // 
            this.DGV_cameraParams.AllowUserToAddRows = false;
            this.DGV_cameraParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_cameraParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_cameraParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.parameterName,
            this.parameterValue});
            this.DGV_cameraParams.Location = new System.Drawing.Point(308, 69);
            this.DGV_cameraParams.Name = "DGV_cameraParams";
            this.DGV_cameraParams.RowHeadersVisible = false;
            this.DGV_cameraParams.RowHeadersWidth = 82;
            this.DGV_cameraParams.Size = new System.Drawing.Size(456, 290);
            this.DGV_cameraParams.TabIndex = 37;
            this.DGV_cameraParams.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_cameraParams_CellValueChanged);
            // 
            // parameterName
            // 
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.parameterName.DefaultCellStyle = dataGridViewCellStyle4;
            this.parameterName.HeaderText = "Name";
            this.parameterName.MinimumWidth = 10;
            this.parameterName.Name = "parameterName";
            this.parameterName.Width = 250;
            // 
            // parameterValue
            // 
            this.parameterValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.parameterValue.DefaultCellStyle = dataGridViewCellStyle5;
            this.parameterValue.HeaderText = "Value";
            this.parameterValue.MinimumWidth = 10;
            this.parameterValue.Name = "parameterValue";
            // 
            // BTN_updateParams
            // 
            this.BTN_updateParams.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_updateParams.BackColor = System.Drawing.Color.White;
            this.BTN_updateParams.Enabled = false;
            this.BTN_updateParams.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_updateParams.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_updateParams.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_updateParams.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_updateParams.ForeColor = System.Drawing.Color.Black;
            this.BTN_updateParams.Location = new System.Drawing.Point(664, 31);
            this.BTN_updateParams.Name = "BTN_updateParams";
            this.BTN_updateParams.Size = new System.Drawing.Size(100, 32);
            this.BTN_updateParams.TabIndex = 36;
            this.BTN_updateParams.Text = "Update";
            this.BTN_updateParams.UseVisualStyleBackColor = false;
            this.BTN_updateParams.Click += new System.EventHandler(this.BTN_updateParams_Click);
            // 
            // BTN_openAnnotation
            // 
            this.BTN_openAnnotation.BackColor = System.Drawing.Color.White;
            this.BTN_openAnnotation.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_openAnnotation.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_openAnnotation.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_openAnnotation.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_openAnnotation.ForeColor = System.Drawing.Color.Black;
            this.BTN_openAnnotation.Location = new System.Drawing.Point(348, 31);
            this.BTN_openAnnotation.Name = "BTN_openAnnotation";
            this.BTN_openAnnotation.Size = new System.Drawing.Size(100, 32);
            this.BTN_openAnnotation.TabIndex = 35;
            this.BTN_openAnnotation.Text = "Open";
            this.BTN_openAnnotation.UseVisualStyleBackColor = false;
            this.BTN_openAnnotation.Click += new System.EventHandler(this.BTN_openAnnotation_Click);
            // 
            // PNL_annotationPreview
            // 
            this.PNL_annotationPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_annotationPreview.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PNL_annotationPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.PNL_annotationPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PNL_annotationPreview.Location = new System.Drawing.Point(6, 69);
            this.PNL_annotationPreview.Name = "PNL_annotationPreview";
            this.PNL_annotationPreview.Size = new System.Drawing.Size(296, 290);
            this.PNL_annotationPreview.TabIndex = 0;
            this.PNL_annotationPreview.Resize += new System.EventHandler(this.PNL_annotationPreview_Resize);
            // 
            // UserControlEditCamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.GB_preview);
            this.Controls.Add(this.GB_interface_camera);
            this.Name = "UserControlEditCamera";
            this.Size = new System.Drawing.Size(824, 691);
            this.HandleDestroyed += new System.EventHandler(this.onDestroy);
            this.GB_interface_camera.ResumeLayout(false);
            this.GB_interface_camera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_startParams)).EndInit();
            this.GB_preview.ResumeLayout(false);
            this.GB_preview.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_cameraParams)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GB_interface_camera;
        private System.Windows.Forms.Label LBL_interfacePage_deviceType;
        private System.Windows.Forms.TextBox TB_cameraPage_modelName;
        private System.Windows.Forms.Label LBL_cameraPage_modelName;
        private System.Windows.Forms.Label LBL_cameraPage_choose;
        private System.Windows.Forms.GroupBox GB_preview;
        private System.Windows.Forms.Panel PNL_annotationPreview;
        private System.Windows.Forms.Button BTN_openAnnotation;
        /// <summary>
        /// Two columns, Name and Value. Name is not ReadOnly, but DGV_cameraParams_CellValueChanged
        /// reacts only to column 1.
        /// </summary>
        private System.Windows.Forms.DataGridView DGV_cameraParams;
        private System.Windows.Forms.Button BTN_updateParams;
        /// <summary>
        /// Name and Type are ReadOnly and Value fills the rest, so Value is the only editable
        /// column, which matches the column 2 check in DGV_startParams_CellValueChanged.
        /// </summary>
        private System.Windows.Forms.DataGridView DGV_startParams;
        private System.Windows.Forms.Button BTN_stopStreaming;
        private System.Windows.Forms.TextBox TB_deviceType;
        private System.Windows.Forms.TextBox TB_device;
        private System.Windows.Forms.Button BTN_updateStartParams;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Label LBL_streamToIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn parameterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn parameterValue;
    }
}
