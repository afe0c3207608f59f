/*
 * A WinForms settings panel that loads the annotation directory, file name and stream address from
 * application settings into its controls and writes them back. initUserControl fills the boxes and
 * lists each IPv4 address of every network interface in the drop-down as "name // address".
 * Picking an entry copies its address into the manual box, and save stores that box's text. save
 * persists settings only when the manual box holds non-blank text. Errors in save and the event
 * handlers are reported through ClassWorkflowManagement.Instance.CallDialogErrorOK.
 */
namespace Genius
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// Represents UserControlSettingsAnnotation class.
    /// </summary>
    public class UserControlSettingsAnnotation : UserControl
    {
        /// <summary>
        /// Button save Reference.
        /// </summary>
        private System.Windows.Forms.Button saveBtnRef;

        private System.ComponentModel.IContainer components;

        // Setting Controls
        private GroupBox GB_annotationSettings;
        private TextBox TB_annotationFileName;
        private Label LBL_annotationFileName;
        private TextBox TB_annotationWorkingDir;
        private Label LBL_annotationWorkingDir;

        private Button BTN_changeAnnotationWorkingDir;
        private Button BTN_editFileName;

        private Label LBL_annotationStreamIP;
        /// <summary>
        /// Items take the form "interface name // address". The DropDownList style allows picking
        /// only from that list.
        /// </summary>
        private ComboBox CB_annotationStreamIP;

        private Label LBL_general_serverSettings;
        /// <summary>
        /// Holds the address that save stores as annotation_stream_ip, whether it was typed or
        /// copied from the drop-down.
        /// </summary>
        private TextBox TB_annotation_IP_Address_manual;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserControlSettingsAnnotation"/> class.
        /// </summary>
        public UserControlSettingsAnnotation()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Set button Event.
        /// </summary>
        /// <param name="btn">UserControlSettingsAnnotation Button.</param>
        public void SetButtonEvent(System.Windows.Forms.Button btn)
        {
            this.saveBtnRef = btn;
        }

        /// <summary>
        /// Method that process save operation.
        /// </summary>
        public void save()
        {
            try
            {
                bool validIP = true;
                // These two entries change in memory even when the address check below fails; they
                // reach disk only through Settings.Save in the valid branch.
                Properties.Settings.Default["annotation_dir"] = this.TB_annotationWorkingDir.Text;
                Properties.Settings.Default["annotation_filename"] = this.TB_annotationFileName.Text;

                if (this.CB_annotationStreamIP.Text != string.Empty && this.CB_annotationStreamIP.Text.Contains("/"))
                {
                    int indx = this.CB_annotationStreamIP.Text.IndexOf('/');
                }

                // An empty or whitespace-only address blocks saving; for example, "   " sets
                // validIP to false and shows the message instead.
                if (string.IsNullOrWhiteSpace(this.TB_annotation_IP_Address_manual.Text))
                {
                    validIP = false;
                }

                if (validIP)
                {
                    Properties.Settings.Default["annotation_stream_ip"] = this.TB_annotation_IP_Address_manual.Text;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    MessageBox.Show("Annotatio Save not possible", "Save");
                }
            }

            catch (System.Exception ex)
            {
                // The method name and full exception text go into the error dialog.
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsAnnotation.save | " + ex);
            }
        }

        /// <summary>
        /// Init UserControlSettingsAnnotation.
        /// </summary>
        public void initUserControl()
        {
            // This method has no try/catch, so an exception raised while reading settings or
            // interfaces reaches the caller.
            this.TB_annotationWorkingDir.Text = Properties.Settings.Default["annotation_dir"].ToString();
            this.TB_annotationFileName.Text = Properties.Settings.Default["annotation_filename"].ToString();

            List<string> allNetworkAdapterRunning = new List<string>();

            // Interfaces are not filtered by status. Only InterNetwork (IPv4) addresses are
            // listed, one entry per address, so an adapter with two IPv4 addresses appears twice.
            foreach (NetworkInterface netInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation ip in netInterface.GetIPProperties().UnicastAddresses)
                {
                    if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        allNetworkAdapterRunning.Add(netInterface.Name + " // " + ip.Address.ToString());
                    }
                }
            }

            // Items are cleared first, so each call lists the adapters once.
            this.CB_annotationStreamIP.Items.Clear();
            this.CB_annotationStreamIP.Items.AddRange(allNetworkAdapterRunning.ToArray());

            int i = 0;
            foreach (string item in this.CB_annotationStreamIP.Items)
            {
                // Items are matched by the " // address" suffix. The loop does not stop at a
                // match, so if two adapters end with the saved address, the later one stays
                // selected.
                if (item.EndsWith(" // " + Properties.Settings.Default["annotation_stream_ip"].ToString()))
                {
                    // Only an item whose address equals the saved address is selected. Setting
                    // SelectedIndex raises SelectedIndexChanged, which overwrites the manual box.
                    this.CB_annotationStreamIP.SelectedIndex = i;
                }

                i++;
            }

            this.CB_annotationStreamIP.Text = Properties.Settings.Default["annotation_stream_ip"].ToString();

            // Rewrites the manual box with the stored address, so it shows that value even when no
            // listed adapter matched.
            this.TB_annotation_IP_Address_manual.Text = Properties.Settings.Default["annotation_stream_ip"].ToString();
        }

        private void BTN_changeAnnotationWorkingDir_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                {
                    // Cancelling the dialog leaves the directory box unchanged.
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        this.TB_annotationWorkingDir.Text = fbd.SelectedPath;
                    }
                }
            }

            catch (System.Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsAnnotation.BTN_changeAnnotationWorkingDir_Click | " + ex);
            }
        }

        private void BTN_editFileName_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog ofd = new OpenFileDialog())
                {
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        // SafeFileName holds only the name and extension, so picking
                        // C:\data\notes.txt stores "notes.txt". The directory is kept in its own
                        // setting.
                        this.TB_annotationFileName.Text = ofd.SafeFileName;
                    }
                }
            }

            catch (System.Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsAnnotation.BTN_editFileName_Click | " + ex);
            }
        }

        private void CB_annotationStreamIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.CB_annotationStreamIP.Text != string.Empty && this.CB_annotationStreamIP.Text.Contains("/"))
                {
                    int indx = this.CB_annotationStreamIP.Text.IndexOf('/');
                    this.TB_annotation_IP_Address_manual.Text = this.CB_annotationStreamIP.Text.Substring(indx + 3);
                }
            }

            catch (System.Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsAnnotation.CB_annotationStreamIP_SelectedIndexChanged | " + ex);
            }
        }

        private void TB_annotation_IP_Address_manual_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(this.TB_annotation_IP_Address_manual.Text, @"[^0-9a-zA-Z.]+"))
                {
                    MessageBox.Show("Server address is not allowded.", "Server address");
                }
            }

            catch (System.Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsAnnotation.TB_annotation_IP_Address_manual_TextChanged | " + ex);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose; the base class then disposes the
            // child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.GB_annotationSettings = new System.Windows.Forms.GroupBox();
            this.TB_annotation_IP_Address_manual = new System.Windows.Forms.TextBox();
            this.LBL_general_serverSettings = new System.Windows.Forms.Label();
            this.CB_annotationStreamIP = new System.Windows.Forms.ComboBox();
            this.LBL_annotationStreamIP = new System.Windows.Forms.Label();
            this.BTN_editFileName = new System.Windows.Forms.Button();
            this.BTN_changeAnnotationWorkingDir = new System.Windows.Forms.Button();
            this.TB_annotationFileName = new System.Windows.Forms.TextBox();
            this.LBL_annotationFileName = new System.Windows.Forms.Label();
            this.TB_annotationWorkingDir = new System.Windows.Forms.TextBox();
            this.LBL_annotationWorkingDir = new System.Windows.Forms.Label();
            this.GB_annotationSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_annotationSettings
            // 
            this.GB_annotationSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.GB_annotationSettings.Controls.Add(this.TB_annotation_IP_Address_manual);
            this.GB_annotationSettings.Controls.Add(this.LBL_general_serverSettings);
            this.GB_annotationSettings.Controls.Add(this.CB_annotationStreamIP);
            this.GB_annotationSettings.Controls.Add(this.LBL_annotationStreamIP);
            this.GB_annotationSettings.Controls.Add(this.BTN_editFileName);
            this.GB_annotationSettings.Controls.Add(this.BTN_changeAnnotationWorkingDir);
            this.GB_annotationSettings.Controls.Add(this.TB_annotationFileName);
            this.GB_annotationSettings.Controls.Add(this.LBL_annotationFileName);
            this.GB_annotationSettings.Controls.Add(this.TB_annotationWorkingDir);
            this.GB_annotationSettings.Controls.Add(this.LBL_annotationWorkingDir);
            this.GB_annotationSettings.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.GB_annotationSettings.ForeColor = System.Drawing.Color.White;
            this.GB_annotationSettings.Location = new System.Drawing.Point(25, 16);
            this.GB_annotationSettings.Name = "GB_annotationSettings";
            this.GB_annotationSettings.Size = new System.Drawing.Size(939, 298);
            this.GB_annotationSettings.TabIndex = 31;
            this.GB_annotationSettings.TabStop = false;
            this.GB_annotationSettings.Text = "Annotation Settings";
            // 
            // TB_annotation_IP_Address_manual
            // 
            this.TB_annotation_IP_Address_manual.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_annotation_IP_Address_manual.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_annotation_IP_Address_manual.Location = new System.Drawing.Point(11, 242);
            this.TB_annotation_IP_Address_manual.Name = "TB_annotation_IP_Address_manual";
            this.TB_annotation_IP_Address_manual.Size = new System.Drawing.Size(250, 32);
            this.TB_annotation_IP_Address_manual.TabIndex = 40;
            this.TB_annotation_IP_Address_manual.TextChanged += new System.EventHandler(this.TB_annotation_IP_Address_manual_TextChanged);
            // 
            // LBL_general_serverSettings
            // 
            this.LBL_general_serverSettings.AutoSize = true;
            this.LBL_general_serverSettings.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_general_serverSettings.ForeColor = System.Drawing.Color.White;
            this.LBL_general_serverSettings.Location = new System.Drawing.Point(6, 214);
            this.LBL_general_serverSettings.Name = "LBL_general_serverSettings";
            this.LBL_general_serverSettings.Size = new System.Drawing.Size(88, 25);
            this.LBL_general_serverSettings.TabIndex = 39;
            this.LBL_general_serverSettings.Text = "Stream IP";
            // 
            // CB_annotationStreamIP
            // 
            this.CB_annotationStreamIP.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.CB_annotationStreamIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_annotationStreamIP.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.CB_annotationStreamIP.FormattingEnabled = true;
            this.CB_annotationStreamIP.Location = new System.Drawing.Point(11, 180);
            this.CB_annotationStreamIP.Margin = new System.Windows.Forms.Padding(1);
            this.CB_annotationStreamIP.Name = "CB_annotationStreamIP";
            this.CB_annotationStreamIP.Size = new System.Drawing.Size(584, 33);
            this.CB_annotationStreamIP.TabIndex = 38;
            this.CB_annotationStreamIP.SelectedIndexChanged += new System.EventHandler(this.CB_annotationStreamIP_SelectedIndexChanged);
            // 
            // LBL_annotationStreamIP
            // 
            this.LBL_annotationStreamIP.AutoSize = true;
            this.LBL_annotationStreamIP.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_annotationStreamIP.ForeColor = System.Drawing.Color.White;
            this.LBL_annotationStreamIP.Location = new System.Drawing.Point(6, 154);
            this.LBL_annotationStreamIP.Name = "LBL_annotationStreamIP";
            this.LBL_annotationStreamIP.Size = new System.Drawing.Size(178, 25);
            this.LBL_annotationStreamIP.TabIndex = 37;
            this.LBL_annotationStreamIP.Text = "Annotation Stream IP";
            // 
            // BTN_editFileName
            // 
            this.BTN_editFileName.BackColor = System.Drawing.Color.White;
            this.BTN_editFileName.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_editFileName.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_editFileName.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_editFileName.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_editFileName.ForeColor = System.Drawing.Color.Black;
            this.BTN_editFileName.Location = new System.Drawing.Point(610, 118);
            this.BTN_editFileName.Name = "BTN_editFileName";
            this.BTN_editFileName.Size = new System.Drawing.Size(100, 32);
            this.BTN_editFileName.TabIndex = 36;
            this.BTN_editFileName.Text = "Edit";
            this.BTN_editFileName.UseVisualStyleBackColor = false;
            this.BTN_editFileName.Click += new System.EventHandler(this.BTN_editFileName_Click);
            // 
            // BTN_changeAnnotationWorkingDir
            // 
            this.BTN_changeAnnotationWorkingDir.BackColor = System.Drawing.Color.White;
            this.BTN_changeAnnotationWorkingDir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_changeAnnotationWorkingDir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.BTN_changeAnnotationWorkingDir.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_changeAnnotationWorkingDir.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_changeAnnotationWorkingDir.ForeColor = System.Drawing.Color.Black;
            this.BTN_changeAnnotationWorkingDir.Location = new System.Drawing.Point(610, 55);
            this.BTN_changeAnnotationWorkingDir.Name = "BTN_changeAnnotationWorkingDir";
            this.BTN_changeAnnotationWorkingDir.Size = new System.Drawing.Size(100, 32);
            this.BTN_changeAnnotationWorkingDir.TabIndex = 35;
            this.BTN_changeAnnotationWorkingDir.Text = "Edit";
            this.BTN_changeAnnotationWorkingDir.UseVisualStyleBackColor = false;
            this.BTN_changeAnnotationWorkingDir.Click += new System.EventHandler(this.BTN_changeAnnotationWorkingDir_Click);
            // 
            // TB_annotationFileName
            // 
            this.TB_annotationFileName.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_annotationFileName.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_annotationFileName.Location = new System.Drawing.Point(11, 119);
            this.TB_annotationFileName.Name = "TB_annotationFileName";
            this.TB_annotationFileName.Size = new System.Drawing.Size(584, 32);
            this.TB_annotationFileName.TabIndex = 14;
            // 
            // LBL_annotationFileName
            // 
            this.LBL_annotationFileName.AutoSize = true;
            this.LBL_annotationFileName.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_annotationFileName.ForeColor = System.Drawing.Color.White;
            this.LBL_annotationFileName.Location = new System.Drawing.Point(6, 91);
            this.LBL_annotationFileName.Name = "LBL_annotationFileName";
            this.LBL_annotationFileName.Size = new System.Drawing.Size(182, 25);
            this.LBL_annotationFileName.TabIndex = 13;
            this.LBL_annotationFileName.Text = "Annotation File Name";
            // 
            // TB_annotationWorkingDir
            // 
            this.TB_annotationWorkingDir.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.TB_annotationWorkingDir.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.TB_annotationWorkingDir.Location = new System.Drawing.Point(11, 56);
            this.TB_annotationWorkingDir.Name = "TB_annotationWorkingDir";
            this.TB_annotationWorkingDir.Size = new System.Drawing.Size(584, 32);
            this.TB_annotationWorkingDir.TabIndex = 12;
            // 
            // LBL_annotationWorkingDir
            // 
            this.LBL_annotationWorkingDir.AutoSize = true;
            this.LBL_annotationWorkingDir.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_annotationWorkingDir.ForeColor = System.Drawing.Color.White;
            this.LBL_annotationWorkingDir.Location = new System.Drawing.Point(6, 28);
            this.LBL_annotationWorkingDir.Name = "LBL_annotationWorkingDir";
            this.LBL_annotationWorkingDir.Size = new System.Drawing.Size(243, 25);
            this.LBL_annotationWorkingDir.TabIndex = 11;
            this.LBL_annotationWorkingDir.Text = "Annotation Working Directory";
            // 
            // UserControlSettingsAnnotation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Controls.Add(this.GB_annotationSettings);
            this.Name = "UserControlSettingsAnnotation";
            this.Size = new System.Drawing.Size(984, 333);
            this.GB_annotationSettings.ResumeLayout(false);
            this.GB_annotationSettings.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
