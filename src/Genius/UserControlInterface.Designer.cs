namespace Genius
{
    partial class UserControlInterface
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
            this.GB_interface_camera = new System.Windows.Forms.GroupBox();
            this.LBL_camera_addSuccess = new System.Windows.Forms.Label();
            this.BTN_interfacePage_addCamera = new System.Windows.Forms.Button();
            this.CB_interfacePage_deviceType = new System.Windows.Forms.ComboBox();
            this.LBL_interfacePage_deviceType = new System.Windows.Forms.Label();
            this.TB_cameraPage_modelName = new System.Windows.Forms.TextBox();
            this.LBL_cameraPage_modelName = new System.Windows.Forms.Label();
            this.CB_cameraPage_devices = new System.Windows.Forms.ComboBox();
            this.LBL_cameraPage_choose = new System.Windows.Forms.Label();
            this.GB_interface_inputOutput = new System.Windows.Forms.GroupBox();
            this.LBL_interface_addSuccess = new System.Windows.Forms.Label();
            this.LBL_interface_parameters = new System.Windows.Forms.Label();
            this.DGV_IOParams = new System.Windows.Forms.DataGridView();
            this.parameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parameterType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TB_IOName = new System.Windows.Forms.TextBox();
            this.LBL_interface_ioName = new System.Windows.Forms.Label();
            this.BTN_addIO = new System.Windows.Forms.Button();
            this.CB_IOTypes = new System.Windows.Forms.ComboBox();
            this.LBL_interface_ioType = new System.Windows.Forms.Label();
            this.GB_interface_camera.SuspendLayout();
            this.GB_interface_inputOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_IOParams)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_interface_camera
            // 
            this.GB_interface_camera.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_interface_camera.Controls.Add(this.LBL_camera_addSuccess);
            this.GB_interface_camera.Controls.Add(this.BTN_interfacePage_addCamera);
            this.GB_interface_camera.Controls.Add(this.CB_interfacePage_deviceType);
            this.GB_interface_camera.Controls.Add(this.LBL_interfacePage_deviceType);
            this.GB_interface_camera.Controls.Add(this.TB_cameraPage_modelName);
            this.GB_interface_camera.Controls.Add(this.LBL_cameraPage_modelName);
            this.GB_interface_camera.Controls.Add(this.CB_cameraPage_devices);
            this.GB_interface_camera.Controls.Add(this.LBL_cameraPage_choose);
            this.GB_interface_camera.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.GB_interface_camera.ForeColor = System.Drawing.Color.White;
            this.GB_interface_camera.Location = new System.Drawing.Point(14, 3);
            this.GB_interface_camera.Name = "GB_interface_camera";
            this.GB_interface_camera.Size = new System.Drawing.Size(874, 170);
            this.GB_interface_camera.TabIndex = 30;
            this.GB_interface_camera.TabStop = false;
            this.GB_interface_camera.Text = "Camera";
            // 
            // LBL_camera_addSuccess
            // 
            this.LBL_camera_addSuccess.AutoSize = true;
            this.LBL_camera_addSuccess.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_camera_addSuccess.ForeColor = System.Drawing.Color.White;
            this.LBL_camera_addSuccess.Location = new System.Drawing.Point(713, 136);
            this.LBL_camera_addSuccess.Name = "LBL_camera_addSuccess";
            this.LBL_camera_addSuccess.Size = new System.Drawing.Size(134, 25);
            this.LBL_camera_addSuccess.TabIndex = 35;
            this.LBL_camera_addSuccess.Text = "Camera added!";
            this.LBL_camera_addSuccess.Visible = false;
            // 
            // BTN_interfacePage_addCamera
            // 
            this.BTN_interfacePage_addCamera.BackColor = System.Drawing.Color.White;
            this.BTN_interfacePage_addCamera.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_interfacePage_addCamera.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_interfacePage_addCamera.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_interfacePage_addCamera.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_interfacePage_addCamera.ForeColor = System.Drawing.Color.Black;
            this.BTN_interfacePage_addCamera.Location = new System.Drawing.Point(742, 101);
            this.BTN_interfacePage_addCamera.Name = "BTN_interfacePage_addCamera";
            this.BTN_interfacePage_addCamera.Size = new System.Drawing.Size(105, 32);
            this.BTN_interfacePage_addCamera.TabIndex = 34;
            this.BTN_interfacePage_addCamera.Text = "Add";
            this.BTN_interfacePage_addCamera.UseVisualStyleBackColor = false;
            this.BTN_interfacePage_addCamera.Click += new System.EventHandler(this.BTN_interfacePage_addCamera_Click);
            // 
            // CB_interfacePage_deviceType
            // 
            this.CB_interfacePage_deviceType.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.CB_interfacePage_deviceType.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.CB_interfacePage_deviceType.FormattingEnabled = true;
            this.CB_interfacePage_deviceType.Items.AddRange(new object[] {
            ""});
            this.CB_interfacePage_deviceType.Location = new System.Drawing.Point(11, 64);
            this.CB_interfacePage_deviceType.Margin = new System.Windows.Forms.Padding(1);
            this.CB_interfacePage_deviceType.Name = "CB_interfacePage_deviceType";
            this.CB_interfacePage_deviceType.Size = new System.Drawing.Size(262, 33);
            this.CB_interfacePage_deviceType.TabIndex = 33;
            this.CB_interfacePage_deviceType.Text = "Connecting to Server...";
            this.CB_interfacePage_deviceType.SelectedIndexChanged += new System.EventHandler(this.CB_interfacePage_deviceType_SelectedIndexChanged);
            // 
            // LBL_interfacePage_deviceType
            // 
            this.LBL_interfacePage_deviceType.AutoSize = true;
            this.LBL_interfacePage_deviceType.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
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
            this.TB_cameraPage_modelName.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_cameraPage_modelName.Location = new System.Drawing.Point(601, 64);
            this.TB_cameraPage_modelName.Name = "TB_cameraPage_modelName";
            this.TB_cameraPage_modelName.Size = new System.Drawing.Size(246, 32);
            this.TB_cameraPage_modelName.TabIndex = 25;
            this.TB_cameraPage_modelName.Text = "Camera";
            // 
            // LBL_cameraPage_modelName
            // 
            this.LBL_cameraPage_modelName.AutoSize = true;
            this.LBL_cameraPage_modelName.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_cameraPage_modelName.ForeColor = System.Drawing.Color.White;
            this.LBL_cameraPage_modelName.Location = new System.Drawing.Point(596, 38);
            this.LBL_cameraPage_modelName.Name = "LBL_cameraPage_modelName";
            this.LBL_cameraPage_modelName.Size = new System.Drawing.Size(58, 25);
            this.LBL_cameraPage_modelName.TabIndex = 24;
            this.LBL_cameraPage_modelName.Text = "Name";
            // 
            // CB_cameraPage_devices
            // 
            this.CB_cameraPage_devices.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.CB_cameraPage_devices.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.CB_cameraPage_devices.FormattingEnabled = true;
            this.CB_cameraPage_devices.Location = new System.Drawing.Point(306, 64);
            this.CB_cameraPage_devices.Margin = new System.Windows.Forms.Padding(1);
            this.CB_cameraPage_devices.Name = "CB_cameraPage_devices";
            this.CB_cameraPage_devices.Size = new System.Drawing.Size(262, 33);
            this.CB_cameraPage_devices.TabIndex = 23;
            // 
            // LBL_cameraPage_choose
            // 
            this.LBL_cameraPage_choose.AutoSize = true;
            this.LBL_cameraPage_choose.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_cameraPage_choose.ForeColor = System.Drawing.Color.White;
            this.LBL_cameraPage_choose.Location = new System.Drawing.Point(301, 38);
            this.LBL_cameraPage_choose.Name = "LBL_cameraPage_choose";
            this.LBL_cameraPage_choose.Size = new System.Drawing.Size(172, 25);
            this.LBL_cameraPage_choose.TabIndex = 22;
            this.LBL_cameraPage_choose.Text = "Choose your Device";
            // 
            // GB_interface_inputOutput
            // 
            this.GB_interface_inputOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_interface_inputOutput.Controls.Add(this.LBL_interface_addSuccess);
            this.GB_interface_inputOutput.Controls.Add(this.LBL_interface_parameters);
            this.GB_interface_inputOutput.Controls.Add(this.DGV_IOParams);
            this.GB_interface_inputOutput.Controls.Add(this.TB_IOName);
            this.GB_interface_inputOutput.Controls.Add(this.LBL_interface_ioName);
            this.GB_interface_inputOutput.Controls.Add(this.BTN_addIO);
            this.GB_interface_inputOutput.Controls.Add(this.CB_IOTypes);
            this.GB_interface_inputOutput.Controls.Add(this.LBL_interface_ioType);
            this.GB_interface_inputOutput.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.GB_interface_inputOutput.ForeColor = System.Drawing.Color.White;
            this.GB_interface_inputOutput.Location = new System.Drawing.Point(14, 179);
            this.GB_interface_inputOutput.Name = "GB_interface_inputOutput";
            this.GB_interface_inputOutput.Size = new System.Drawing.Size(874, 180);
            this.GB_interface_inputOutput.TabIndex = 31;
            this.GB_interface_inputOutput.TabStop = false;
            this.GB_interface_inputOutput.Text = "Input / Output";
            // 
            // LBL_interface_addSuccess
            // 
            this.LBL_interface_addSuccess.AutoSize = true;
            this.LBL_interface_addSuccess.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_interface_addSuccess.ForeColor = System.Drawing.Color.White;
            this.LBL_interface_addSuccess.Location = new System.Drawing.Point(427, 140);
            this.LBL_interface_addSuccess.Name = "LBL_interface_addSuccess";
            this.LBL_interface_addSuccess.Size = new System.Drawing.Size(141, 25);
            this.LBL_interface_addSuccess.TabIndex = 37;
            this.LBL_interface_addSuccess.Text = "Interface added!";
            this.LBL_interface_addSuccess.Visible = false;
            // 
            // LBL_interface_parameters
            // 
            this.LBL_interface_parameters.AutoSize = true;
            this.LBL_interface_parameters.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_interface_parameters.ForeColor = System.Drawing.Color.White;
            this.LBL_interface_parameters.Location = new System.Drawing.Point(596, 37);
            this.LBL_interface_parameters.Name = "LBL_interface_parameters";
            this.LBL_interface_parameters.Size = new System.Drawing.Size(94, 25);
            this.LBL_interface_parameters.TabIndex = 36;
            this.LBL_interface_parameters.Text = "Parameter";
            this.LBL_interface_parameters.Visible = false;
            // 
            // DGV_IOParams
            // 
            this.DGV_IOParams.AllowUserToAddRows = false;
            this.DGV_IOParams.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_IOParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_IOParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.parameterName,
            this.parameterType});
            this.DGV_IOParams.Location = new System.Drawing.Point(601, 65);
            this.DGV_IOParams.Name = "DGV_IOParams";
            this.DGV_IOParams.RowHeadersVisible = false;
            this.DGV_IOParams.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 12F);
            this.DGV_IOParams.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.DGV_IOParams.Size = new System.Drawing.Size(246, 55);
            this.DGV_IOParams.TabIndex = 35;
            this.DGV_IOParams.Visible = false;
            // 
            // parameterName
            // 
            this.parameterName.HeaderText = "Name";
            this.parameterName.MinimumWidth = 100;
            this.parameterName.Name = "parameterName";
            this.parameterName.ReadOnly = true;
            this.parameterName.Width = 150;
            // 
            // parameterType
            // 
            this.parameterType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.parameterType.HeaderText = "Type";
            this.parameterType.Name = "parameterType";
            this.parameterType.ReadOnly = true;
            // 
            // TB_IOName
            // 
            this.TB_IOName.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_IOName.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_IOName.Location = new System.Drawing.Point(306, 65);
            this.TB_IOName.Name = "TB_IOName";
            this.TB_IOName.Size = new System.Drawing.Size(262, 32);
            this.TB_IOName.TabIndex = 34;
            // 
            // LBL_interface_ioName
            // 
            this.LBL_interface_ioName.AutoSize = true;
            this.LBL_interface_ioName.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_interface_ioName.ForeColor = System.Drawing.Color.White;
            this.LBL_interface_ioName.Location = new System.Drawing.Point(301, 39);
            this.LBL_interface_ioName.Name = "LBL_interface_ioName";
            this.LBL_interface_ioName.Size = new System.Drawing.Size(58, 25);
            this.LBL_interface_ioName.TabIndex = 33;
            this.LBL_interface_ioName.Text = "Name";
            // 
            // BTN_addIO
            // 
            this.BTN_addIO.BackColor = System.Drawing.Color.White;
            this.BTN_addIO.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_addIO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_addIO.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_addIO.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_addIO.ForeColor = System.Drawing.Color.Black;
            this.BTN_addIO.Location = new System.Drawing.Point(468, 105);
            this.BTN_addIO.Name = "BTN_addIO";
            this.BTN_addIO.Size = new System.Drawing.Size(100, 32);
            this.BTN_addIO.TabIndex = 32;
            this.BTN_addIO.Text = "Add";
            this.BTN_addIO.UseVisualStyleBackColor = false;
            this.BTN_addIO.Click += new System.EventHandler(this.BTN_addIO_Click);
            // 
            // CB_IOTypes
            // 
            this.CB_IOTypes.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.CB_IOTypes.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.CB_IOTypes.FormattingEnabled = true;
            this.CB_IOTypes.Location = new System.Drawing.Point(12, 65);
            this.CB_IOTypes.Margin = new System.Windows.Forms.Padding(1);
            this.CB_IOTypes.Name = "CB_IOTypes";
            this.CB_IOTypes.Size = new System.Drawing.Size(262, 33);
            this.CB_IOTypes.TabIndex = 31;
            this.CB_IOTypes.SelectedIndexChanged += new System.EventHandler(this.CB_IOTypes_SelectedIndexChanged);
            // 
            // LBL_interface_ioType
            // 
            this.LBL_interface_ioType.AutoSize = true;
            this.LBL_interface_ioType.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_interface_ioType.ForeColor = System.Drawing.Color.White;
            this.LBL_interface_ioType.Location = new System.Drawing.Point(7, 39);
            this.LBL_interface_ioType.Name = "LBL_interface_ioType";
            this.LBL_interface_ioType.Size = new System.Drawing.Size(51, 25);
            this.LBL_interface_ioType.TabIndex = 30;
            this.LBL_interface_ioType.Text = "Type";
            // 
            // UserControlInterface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.GB_interface_inputOutput);
            this.Controls.Add(this.GB_interface_camera);
            this.Name = "UserControlInterface";
            this.Size = new System.Drawing.Size(904, 389);
            this.Load += new System.EventHandler(this.UserControlInterface_Load);
            this.GB_interface_camera.ResumeLayout(false);
            this.GB_interface_camera.PerformLayout();
            this.GB_interface_inputOutput.ResumeLayout(false);
            this.GB_interface_inputOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_IOParams)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox GB_interface_camera;
        private System.Windows.Forms.Button BTN_interfacePage_addCamera;
        private System.Windows.Forms.ComboBox CB_interfacePage_deviceType;
        private System.Windows.Forms.Label LBL_interfacePage_deviceType;
        private System.Windows.Forms.TextBox TB_cameraPage_modelName;
        private System.Windows.Forms.Label LBL_cameraPage_modelName;
        private System.Windows.Forms.ComboBox CB_cameraPage_devices;
        private System.Windows.Forms.Label LBL_cameraPage_choose;
        private System.Windows.Forms.GroupBox GB_interface_inputOutput;
        private System.Windows.Forms.TextBox TB_IOName;
        private System.Windows.Forms.Label LBL_interface_ioName;
        private System.Windows.Forms.Button BTN_addIO;
        private System.Windows.Forms.ComboBox CB_IOTypes;
        private System.Windows.Forms.Label LBL_interface_ioType;
        private System.Windows.Forms.Label LBL_camera_addSuccess;
        private System.Windows.Forms.Label LBL_interface_addSuccess;
        private System.Windows.Forms.Label LBL_interface_parameters;
        private System.Windows.Forms.DataGridView DGV_IOParams;
        private System.Windows.Forms.DataGridViewTextBoxColumn parameterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn parameterType;
    }
}
