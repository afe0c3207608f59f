/*
 * Shows, edits and saves the server settings held in the ClassServerSettings singleton. On load it
 * fills the singleton from config.xml through ClassServerSettingsManager if the file exists, then
 * copies the singleton's values into the editors. The Load button repeats that read on demand.
 * Save parses every number first, copies all values into the singleton, creates the folder if
 * needed and has ClassXML write the file. Each handler catches exceptions and shows them in a
 * ClassWorkflowManagement error dialog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Server;

namespace Genius
{
    /// <summary>
    /// Server Settings page: shows the settings of working_dir\server\config.xml, lets them be
    /// edited and writes them back through ClassXML.UpdateFileServerSetting.
    /// </summary>
    public class UserControlSettingsServer : UserControl
    {
        /// <summary>
        /// Has two columns and is filled in the order controls are added, so each label sits on the
        /// left and its editor on the right.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel;
        private TextBox TB_server_ip;
        private TextBox TB_server_port;
        private TextBox TB_server_confVersion;
        private TextBox TB_server_loopSleep;
        private TextBox TB_server_socketJoin;
        private TextBox TB_server_fileCheckJoin;
        private TextBox TB_server_licenceJoin;
        private TextBox TB_server_streamTimeout;
        private CheckBox ChB_server_extractStraight;
        private CheckBox ChB_server_consoleOutputMini;
        private CheckBox ChB_server_scriptEnable;
        private CheckBox ChB_server_wcDeviceInfos;
        private Button BTN_server_load;
        private Button BTN_server_save;

        public UserControlSettingsServer()
        {
            try
            {
                // If building the controls fails, the error is shown in a dialog and the
                // constructor returns normally.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsServer.UserControlSettingsServer | " + ex);
            }
        }

        /// <summary>
        /// Same path as the tester on the Develop page.
        /// </summary>
        private string _getConfigPath()
        {
            // Built from the working_dir application setting with a backslash separator.
            return Properties.Settings.Default.working_dir + @"\server\config.xml";
        }

        private void UserControlSettingsServer_Load(object sender, EventArgs e)
        {
            try
            {
                // Without a file the page shows the values held in memory, ready to be saved.
                if (File.Exists(_getConfigPath()))
                    ClassServerSettingsManager.Instance.LoadSettingsServerBy(_getConfigPath());
                // Runs whether or not the file was found, so the editors always reflect the
                // singleton.
                _showSettings();
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsServer.UserControlSettingsServer_Load | " + ex);
            }
        }

        private void _showSettings()
        {
            // Reads only the in-memory singleton, so the page shows whatever the last load or save
            // left there.
            ClassServerSettings settings = ClassServerSettings.Instance;
            TB_server_ip.Text = settings.IP;
            TB_server_port.Text = settings.Port.ToString();
            TB_server_confVersion.Text = settings.ConfVersion.ToString();
            TB_server_loopSleep.Text = settings.ServerLoopSleep.ToString();
            TB_server_socketJoin.Text = settings.InstanceServerSocektJoin.ToString();
            TB_server_fileCheckJoin.Text = settings.InstanceFileCheckJoin.ToString();
            TB_server_licenceJoin.Text = settings.InstanceLicenceJoin.ToString();
            TB_server_streamTimeout.Text = settings.StreamTimeoutException_millisec.ToString();
            ChB_server_extractStraight.Checked = settings.ExtractStraight;
            ChB_server_consoleOutputMini.Checked = settings.ConsoleOutputMini;
            ChB_server_scriptEnable.Checked = settings.ScriptEnable;
            ChB_server_wcDeviceInfos.Checked = settings.WCDeviceInfos;
        }

        private void BTN_server_load_Click(object sender, EventArgs e)
        {
            try
            {
                // The editors are refreshed only when the manager reports success; otherwise they
                // keep their current text.
                if (ClassServerSettingsManager.Instance.LoadSettingsServerBy(_getConfigPath()))
                    _showSettings();
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsServer.BTN_server_load_Click | " + ex);
            }
        }

        private void BTN_server_save_Click(object sender, EventArgs e)
        {
            try
            {
                // A number that does not convert ends in the catch before anything is written.
                int port = Convert.ToInt32(TB_server_port.Text);
                // An empty box also fails to convert, so every numeric field must be filled before
                // saving.
                int confVersion = Convert.ToInt32(TB_server_confVersion.Text);
                int loopSleep = Convert.ToInt32(TB_server_loopSleep.Text);
                int socketJoin = Convert.ToInt32(TB_server_socketJoin.Text);
                int fileCheckJoin = Convert.ToInt32(TB_server_fileCheckJoin.Text);
                int licenceJoin = Convert.ToInt32(TB_server_licenceJoin.Text);
                int streamTimeout = Convert.ToInt32(TB_server_streamTimeout.Text);

                ClassServerSettings settings = ClassServerSettings.Instance;
                // The IP is stored exactly as typed; this method does not check its format.
                settings.IP = TB_server_ip.Text;
                settings.Port = port;
                settings.ConfVersion = confVersion;
                settings.ServerLoopSleep = loopSleep;
                settings.InstanceServerSocektJoin = socketJoin;
                settings.InstanceFileCheckJoin = fileCheckJoin;
                settings.InstanceLicenceJoin = licenceJoin;
                settings.StreamTimeoutException_millisec = streamTimeout;
                settings.ExtractStraight = ChB_server_extractStraight.Checked;
                settings.ConsoleOutputMini = ChB_server_consoleOutputMini.Checked;
                settings.ScriptEnable = ChB_server_scriptEnable.Checked;
                settings.WCDeviceInfos = ChB_server_wcDeviceInfos.Checked;

                // Creates the server folder if it is missing; an existing folder is left as it is.
                Directory.CreateDirectory(Path.GetDirectoryName(_getConfigPath()));
                // The confirmation appears only when the writer returns true; the singleton has
                // already been updated in either case.
                if (ClassXML.Instance.UpdateFileServerSetting(_getConfigPath()))
                    ClassWorkflowManagement.Instance.CallDialogInformationOK("Server settings saved!");
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsServer.BTN_server_save_Click | " + ex);
            }
        }

        /// <summary>
        /// Returned so InitializeComponent can keep it in its field; the label is added to the
        /// table before the box.
        /// </summary>
        private TextBox _addTextBox(string Text)
        {
            TextBox textBox = new TextBox();
            textBox.BackColor = SystemColors.ScrollBar;
            textBox.Font = new Font("Arial Narrow", 12F);
            textBox.Width = 250;
            _addRow(Text, textBox);
            return textBox;
        }

        private CheckBox _addCheckBox(string Text)
        {
            CheckBox checkBox = new CheckBox();
            _addRow(Text, checkBox);
            return checkBox;
        }

        /// <summary>
        /// Adding the label before the control places the pair in one row of the two-column table,
        /// so rows appear in the order of the calls.
        /// </summary>
        private void _addRow(string Text, Control control)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Font = new Font("Arial Narrow", 12F, FontStyle.Italic);
            label.ForeColor = Color.White;
            label.Text = Text;
            this.tableLayoutPanel.Controls.Add(label);
            this.tableLayoutPanel.Controls.Add(control);
        }

        /// <summary>
        /// A button fills a single cell. After the 12 label and editor pairs (24 cells), Load takes
        /// cell 25 and Save takes cell 26, so both share the last row.
        /// </summary>
        private Button _addButton(string Text, EventHandler Click)
        {
            Button button = new Button();
            button.BackColor = Color.FromArgb(0, 174, 239);
            button.ForeColor = Color.White;
            button.Font = new Font("Arial Narrow", 12F);
            button.Size = new Size(120, 35);
            button.Text = Text;
            // The handler is attached here, so the buttons need no other wiring.
            button.Click += Click;
            this.tableLayoutPanel.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Row order on the page follows the call order below: eight text fields, then four check
        /// boxes, then the Load and Save buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel
            //
            this.tableLayoutPanel.AutoScroll = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Padding = new Padding(20);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.TB_server_ip = _addTextBox("IP");
            this.TB_server_port = _addTextBox("Port");
            this.TB_server_confVersion = _addTextBox("Config Version");
            this.TB_server_loopSleep = _addTextBox("Server Loop Sleep");
            this.TB_server_socketJoin = _addTextBox("Instance Server Socket Join");
            this.TB_server_fileCheckJoin = _addTextBox("Instance File Check Join");
            this.TB_server_licenceJoin = _addTextBox("Instance Licence Join");
            this.TB_server_streamTimeout = _addTextBox("Stream Timeout (ms)");
            this.ChB_server_extractStraight = _addCheckBox("Extract Straight");
            this.ChB_server_consoleOutputMini = _addCheckBox("Console Output Mini");
            this.ChB_server_scriptEnable = _addCheckBox("Script Enable");
            this.ChB_server_wcDeviceInfos = _addCheckBox("WC Device Infos");
            this.BTN_server_load = _addButton("Load", this.BTN_server_load_Click);
            this.BTN_server_save = _addButton("Save", this.BTN_server_save_Click);
            //
            // UserControlSettingsServer
            //
            this.BackColor = Color.FromArgb(51, 51, 51);
            this.Controls.Add(this.tableLayoutPanel);
            this.Dock = DockStyle.Fill;
            this.Name = "UserControlSettingsServer";
            this.Size = new Size(984, 378);
            this.Load += new EventHandler(this.UserControlSettingsServer_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
