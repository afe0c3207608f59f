namespace Genius
{
    partial class UserControlSettngsLicence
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
            this.TB_licence_firstName = new System.Windows.Forms.TextBox();
            this.LBL_licence_firstName = new System.Windows.Forms.Label();
            this.TB_licence_lastName = new System.Windows.Forms.TextBox();
            this.LBL_licence_lastName = new System.Windows.Forms.Label();
            this.TB_licence_company = new System.Windows.Forms.TextBox();
            this.LBL_licence_company = new System.Windows.Forms.Label();
            this.TB_licence_key = new System.Windows.Forms.TextBox();
            this.LBL_licence_key = new System.Windows.Forms.Label();
            this.LBL_licence_activationDate = new System.Windows.Forms.Label();
            this.LBL_licence_activationDateResult = new System.Windows.Forms.Label();
            this.LBL_licence_expirationDateResult = new System.Windows.Forms.Label();
            this.LBL_licence_expiration = new System.Windows.Forms.Label();
            this.BTN_licence_verify = new System.Windows.Forms.Button();
            this.groubox1 = new System.Windows.Forms.GroupBox();
            this.BTN_licence_delet = new System.Windows.Forms.Button();
            this.groubox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TB_licence_firstName
            // 
            this.TB_licence_firstName.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_licence_firstName.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_licence_firstName.Location = new System.Drawing.Point(20, 64);
            this.TB_licence_firstName.Name = "TB_licence_firstName";
            this.TB_licence_firstName.Size = new System.Drawing.Size(275, 32);
            this.TB_licence_firstName.TabIndex = 6;
            // 
            // LBL_licence_firstName
            // 
            this.LBL_licence_firstName.AutoSize = true;
            this.LBL_licence_firstName.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_licence_firstName.ForeColor = System.Drawing.Color.White;
            this.LBL_licence_firstName.Location = new System.Drawing.Point(22, 28);
            this.LBL_licence_firstName.Name = "LBL_licence_firstName";
            this.LBL_licence_firstName.Size = new System.Drawing.Size(98, 25);
            this.LBL_licence_firstName.TabIndex = 5;
            this.LBL_licence_firstName.Text = "First Name";
            // 
            // TB_licence_lastName
            // 
            this.TB_licence_lastName.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_licence_lastName.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_licence_lastName.Location = new System.Drawing.Point(345, 64);
            this.TB_licence_lastName.Name = "TB_licence_lastName";
            this.TB_licence_lastName.Size = new System.Drawing.Size(275, 32);
            this.TB_licence_lastName.TabIndex = 8;
            // 
            // LBL_licence_lastName
            // 
            this.LBL_licence_lastName.AutoSize = true;
            this.LBL_licence_lastName.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_licence_lastName.ForeColor = System.Drawing.Color.White;
            this.LBL_licence_lastName.Location = new System.Drawing.Point(347, 28);
            this.LBL_licence_lastName.Name = "LBL_licence_lastName";
            this.LBL_licence_lastName.Size = new System.Drawing.Size(97, 25);
            this.LBL_licence_lastName.TabIndex = 7;
            this.LBL_licence_lastName.Text = "Last Name";
            // 
            // TB_licence_company
            // 
            this.TB_licence_company.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_licence_company.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_licence_company.Location = new System.Drawing.Point(670, 64);
            this.TB_licence_company.Name = "TB_licence_company";
            this.TB_licence_company.Size = new System.Drawing.Size(275, 32);
            this.TB_licence_company.TabIndex = 10;
            // 
            // LBL_licence_company
            // 
            this.LBL_licence_company.AutoSize = true;
            this.LBL_licence_company.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_licence_company.ForeColor = System.Drawing.Color.White;
            this.LBL_licence_company.Location = new System.Drawing.Point(672, 28);
            this.LBL_licence_company.Name = "LBL_licence_company";
            this.LBL_licence_company.Size = new System.Drawing.Size(87, 25);
            this.LBL_licence_company.TabIndex = 9;
            this.LBL_licence_company.Text = "Company";
            this.LBL_licence_company.Click += new System.EventHandler(this.LBL_licence_company_Click);
            // 
            // TB_licence_key
            // 
            this.TB_licence_key.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_licence_key.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_licence_key.Location = new System.Drawing.Point(20, 147);
            this.TB_licence_key.Name = "TB_licence_key";
            this.TB_licence_key.Size = new System.Drawing.Size(275, 32);
            this.TB_licence_key.TabIndex = 12;
            // 
            // LBL_licence_key
            // 
            this.LBL_licence_key.AutoSize = true;
            this.LBL_licence_key.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_licence_key.ForeColor = System.Drawing.Color.White;
            this.LBL_licence_key.Location = new System.Drawing.Point(15, 109);
            this.LBL_licence_key.Name = "LBL_licence_key";
            this.LBL_licence_key.Size = new System.Drawing.Size(109, 25);
            this.LBL_licence_key.TabIndex = 11;
            this.LBL_licence_key.Text = "Licence Key";
            // 
            // LBL_licence_activationDate
            // 
            this.LBL_licence_activationDate.AutoSize = true;
            this.LBL_licence_activationDate.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_licence_activationDate.ForeColor = System.Drawing.Color.White;
            this.LBL_licence_activationDate.Location = new System.Drawing.Point(340, 109);
            this.LBL_licence_activationDate.Name = "LBL_licence_activationDate";
            this.LBL_licence_activationDate.Size = new System.Drawing.Size(131, 25);
            this.LBL_licence_activationDate.TabIndex = 13;
            this.LBL_licence_activationDate.Text = "Activation Date";
            // 
            // LBL_licence_activationDateResult
            // 
            this.LBL_licence_activationDateResult.AutoSize = true;
            this.LBL_licence_activationDateResult.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_licence_activationDateResult.ForeColor = System.Drawing.Color.White;
            this.LBL_licence_activationDateResult.Location = new System.Drawing.Point(340, 150);
            this.LBL_licence_activationDateResult.Name = "LBL_licence_activationDateResult";
            this.LBL_licence_activationDateResult.Size = new System.Drawing.Size(122, 25);
            this.LBL_licence_activationDateResult.TabIndex = 14;
            this.LBL_licence_activationDateResult.Text = "YYYY/MM/DD";
            // 
            // LBL_licence_expirationDateResult
            // 
            this.LBL_licence_expirationDateResult.AutoSize = true;
            this.LBL_licence_expirationDateResult.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_licence_expirationDateResult.ForeColor = System.Drawing.Color.White;
            this.LBL_licence_expirationDateResult.Location = new System.Drawing.Point(665, 149);
            this.LBL_licence_expirationDateResult.Name = "LBL_licence_expirationDateResult";
            this.LBL_licence_expirationDateResult.Size = new System.Drawing.Size(122, 25);
            this.LBL_licence_expirationDateResult.TabIndex = 16;
            this.LBL_licence_expirationDateResult.Text = "YYYY/MM/DD";
            // 
            // LBL_licence_expiration
            // 
            this.LBL_licence_expiration.AutoSize = true;
            this.LBL_licence_expiration.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_licence_expiration.ForeColor = System.Drawing.Color.White;
            this.LBL_licence_expiration.Location = new System.Drawing.Point(665, 109);
            this.LBL_licence_expiration.Name = "LBL_licence_expiration";
            this.LBL_licence_expiration.Size = new System.Drawing.Size(133, 25);
            this.LBL_licence_expiration.TabIndex = 15;
            this.LBL_licence_expiration.Text = "Expiration Date";
            // 
            // BTN_licence_verify
            // 
            this.BTN_licence_verify.BackColor = System.Drawing.Color.White;
            this.BTN_licence_verify.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_licence_verify.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_licence_verify.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_licence_verify.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_licence_verify.ForeColor = System.Drawing.Color.Black;
            this.BTN_licence_verify.Location = new System.Drawing.Point(845, 182);
            this.BTN_licence_verify.Name = "BTN_licence_verify";
            this.BTN_licence_verify.Size = new System.Drawing.Size(100, 32);
            this.BTN_licence_verify.TabIndex = 17;
            this.BTN_licence_verify.Text = "Verify";
            this.BTN_licence_verify.UseVisualStyleBackColor = false;
            this.BTN_licence_verify.Click += new System.EventHandler(this.BTN_licence_verify_Click);
            // 
            // groubox1
            // 
            this.groubox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groubox1.Controls.Add(this.BTN_licence_delet);
            this.groubox1.Controls.Add(this.TB_licence_firstName);
            this.groubox1.Controls.Add(this.LBL_licence_company);
            this.groubox1.Controls.Add(this.BTN_licence_verify);
            this.groubox1.Controls.Add(this.LBL_licence_lastName);
            this.groubox1.Controls.Add(this.TB_licence_lastName);
            this.groubox1.Controls.Add(this.LBL_licence_firstName);
            this.groubox1.Controls.Add(this.LBL_licence_expirationDateResult);
            this.groubox1.Controls.Add(this.TB_licence_company);
            this.groubox1.Controls.Add(this.LBL_licence_expiration);
            this.groubox1.Controls.Add(this.LBL_licence_key);
            this.groubox1.Controls.Add(this.LBL_licence_activationDateResult);
            this.groubox1.Controls.Add(this.TB_licence_key);
            this.groubox1.Controls.Add(this.LBL_licence_activationDate);
            this.groubox1.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.groubox1.ForeColor = System.Drawing.Color.White;
            this.groubox1.Location = new System.Drawing.Point(25, 16);
            this.groubox1.Name = "groubox1";
            this.groubox1.Size = new System.Drawing.Size(993, 230);
            this.groubox1.TabIndex = 18;
            this.groubox1.TabStop = false;
            this.groubox1.Text = "Licence";
            // 
            // BTN_licence_delet
            // 
            this.BTN_licence_delet.BackColor = System.Drawing.Color.White;
            this.BTN_licence_delet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_licence_delet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_licence_delet.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_licence_delet.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_licence_delet.ForeColor = System.Drawing.Color.Black;
            this.BTN_licence_delet.Location = new System.Drawing.Point(739, 182);
            this.BTN_licence_delet.Name = "BTN_licence_delet";
            this.BTN_licence_delet.Size = new System.Drawing.Size(100, 32);
            this.BTN_licence_delet.TabIndex = 18;
            this.BTN_licence_delet.Text = "Delete";
            this.BTN_licence_delet.UseVisualStyleBackColor = false;
            this.BTN_licence_delet.Click += new System.EventHandler(this.BTN_licence_delet_Click);
            // 
            // UserControlSettngsLicence
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.groubox1);
            this.Name = "UserControlSettngsLicence";
            this.Size = new System.Drawing.Size(1034, 336);
            this.Load += new System.EventHandler(this.UserControlSettngsLicence_Load);
            this.groubox1.ResumeLayout(false);
            this.groubox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TextBox TB_licence_firstName;
        private System.Windows.Forms.Label LBL_licence_firstName;
        private System.Windows.Forms.TextBox TB_licence_lastName;
        private System.Windows.Forms.Label LBL_licence_lastName;
        private System.Windows.Forms.TextBox TB_licence_company;
        private System.Windows.Forms.Label LBL_licence_company;
        private System.Windows.Forms.TextBox TB_licence_key;
        private System.Windows.Forms.Label LBL_licence_key;
        private System.Windows.Forms.Label LBL_licence_activationDate;
        private System.Windows.Forms.Label LBL_licence_activationDateResult;
        private System.Windows.Forms.Label LBL_licence_expirationDateResult;
        private System.Windows.Forms.Label LBL_licence_expiration;
        private System.Windows.Forms.Button BTN_licence_verify;
        private System.Windows.Forms.GroupBox groubox1;
        private System.Windows.Forms.Button BTN_licence_delet;
    }
}
