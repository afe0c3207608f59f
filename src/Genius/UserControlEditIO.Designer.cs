namespace Genius
{
    partial class UserControlEditIO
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
            this.GB_interface_inputOutput = new System.Windows.Forms.GroupBox();
            this.LBL_interface_parameters = new System.Windows.Forms.Label();
            this.DGV_IOParameters = new System.Windows.Forms.DataGridView();
            this.parameterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parameterValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TB_IOName = new System.Windows.Forms.TextBox();
            this.LBL_interface_ioName = new System.Windows.Forms.Label();
            this.BTN_updateIO = new System.Windows.Forms.Button();
            this.GB_interface_inputOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_IOParameters)).BeginInit();
            this.SuspendLayout();
            // 
            // GB_interface_inputOutput
            // 
            this.GB_interface_inputOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_interface_inputOutput.Controls.Add(this.LBL_interface_parameters);
            this.GB_interface_inputOutput.Controls.Add(this.DGV_IOParameters);
            this.GB_interface_inputOutput.Controls.Add(this.TB_IOName);
            this.GB_interface_inputOutput.Controls.Add(this.LBL_interface_ioName);
            this.GB_interface_inputOutput.Controls.Add(this.BTN_updateIO);
            this.GB_interface_inputOutput.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.GB_interface_inputOutput.ForeColor = System.Drawing.Color.White;
            this.GB_interface_inputOutput.Location = new System.Drawing.Point(13, 3);
            this.GB_interface_inputOutput.Name = "GB_interface_inputOutput";
            this.GB_interface_inputOutput.Size = new System.Drawing.Size(752, 339);
            this.GB_interface_inputOutput.TabIndex = 32;
            this.GB_interface_inputOutput.TabStop = false;
            this.GB_interface_inputOutput.Text = "Input / Output";
            // 
            // LBL_interface_parameters
            // 
            this.LBL_interface_parameters.AutoSize = true;
            this.LBL_interface_parameters.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_interface_parameters.ForeColor = System.Drawing.Color.White;
            this.LBL_interface_parameters.Location = new System.Drawing.Point(301, 39);
            this.LBL_interface_parameters.Name = "LBL_interface_parameters";
            this.LBL_interface_parameters.Size = new System.Drawing.Size(94, 25);
            this.LBL_interface_parameters.TabIndex = 36;
            this.LBL_interface_parameters.Text = "Parameter";
            // 
            // DGV_IOParameters
            // 
            this.DGV_IOParameters.AllowUserToAddRows = false;
            this.DGV_IOParameters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGV_IOParameters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DGV_IOParameters.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.DGV_IOParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV_IOParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.parameterName,
            this.parameterValue});
            this.DGV_IOParameters.Location = new System.Drawing.Point(306, 65);
            this.DGV_IOParameters.MaximumSize = new System.Drawing.Size(1000, 1000);
            this.DGV_IOParameters.Name = "DGV_IOParameters";
            this.DGV_IOParameters.RowHeadersVisible = false;
            this.DGV_IOParameters.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial Narrow", 12F);
            this.DGV_IOParameters.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.DGV_IOParameters.Size = new System.Drawing.Size(430, 223);
            this.DGV_IOParameters.TabIndex = 35;
            this.DGV_IOParameters.Resize += new System.EventHandler(this.DGV_IOParameters_Resize);
            // 
            // parameterName
            // 
            this.parameterName.HeaderText = "Name";
            this.parameterName.MinimumWidth = 200;
            this.parameterName.Name = "parameterName";
            this.parameterName.ReadOnly = true;
            this.parameterName.Width = 200;
            // 
            // parameterValue
            // 
            this.parameterValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.parameterValue.HeaderText = "Value";
            this.parameterValue.Name = "parameterValue";
            // 
            // TB_IOName
            // 
            this.TB_IOName.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_IOName.Enabled = false;
            this.TB_IOName.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_IOName.Location = new System.Drawing.Point(11, 65);
            this.TB_IOName.Name = "TB_IOName";
            this.TB_IOName.ReadOnly = true;
            this.TB_IOName.Size = new System.Drawing.Size(262, 32);
            this.TB_IOName.TabIndex = 34;
            // 
            // LBL_interface_ioName
            // 
            this.LBL_interface_ioName.AutoSize = true;
            this.LBL_interface_ioName.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_interface_ioName.ForeColor = System.Drawing.Color.White;
            this.LBL_interface_ioName.Location = new System.Drawing.Point(6, 39);
            this.LBL_interface_ioName.Name = "LBL_interface_ioName";
            this.LBL_interface_ioName.Size = new System.Drawing.Size(58, 25);
            this.LBL_interface_ioName.TabIndex = 33;
            this.LBL_interface_ioName.Text = "Name";
            // 
            // BTN_updateIO
            // 
            this.BTN_updateIO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_updateIO.BackColor = System.Drawing.Color.White;
            this.BTN_updateIO.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_updateIO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_updateIO.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_updateIO.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_updateIO.ForeColor = System.Drawing.Color.Black;
            this.BTN_updateIO.Location = new System.Drawing.Point(636, 291);
            this.BTN_updateIO.Margin = new System.Windows.Forms.Padding(0);
            this.BTN_updateIO.Name = "BTN_updateIO";
            this.BTN_updateIO.Size = new System.Drawing.Size(100, 32);
            this.BTN_updateIO.TabIndex = 32;
            this.BTN_updateIO.Text = "Update";
            this.BTN_updateIO.UseVisualStyleBackColor = false;
            this.BTN_updateIO.Click += new System.EventHandler(this.BTN_updateIO_Click);
            // 
            // UserControlEditIO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.GB_interface_inputOutput);
            this.Name = "UserControlEditIO";
            this.Size = new System.Drawing.Size(782, 353);
            this.GB_interface_inputOutput.ResumeLayout(false);
            this.GB_interface_inputOutput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV_IOParameters)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox GB_interface_inputOutput;
        private System.Windows.Forms.Label LBL_interface_parameters;
        private System.Windows.Forms.DataGridView DGV_IOParameters;
        private System.Windows.Forms.TextBox TB_IOName;
        private System.Windows.Forms.Label LBL_interface_ioName;
        private System.Windows.Forms.Button BTN_updateIO;
        private System.Windows.Forms.DataGridViewTextBoxColumn parameterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn parameterValue;
    }
}
