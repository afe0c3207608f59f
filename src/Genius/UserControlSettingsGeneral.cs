/*
 * A settings panel that fills its server address, port and hidden user-name boxes from application
 * settings on Load, warns as the user types characters the checks reject, and writes address and
 * port back to settings when save() is called. The Connect button copies the entered address and
 * port into settings in memory, restarts the TCP client through ClassWorkflowManagement.Instance
 * and colors the small status square by the result. Each handler catches its own exceptions and
 * reports them through CallDialogErrorOK instead of letting them reach the caller.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Genius
{
    public partial class UserControlSettingsGeneral : UserControl
    {
        private Button saveBtnRef;

        public UserControlSettingsGeneral()
        {
            InitializeComponent();
        }

        public void SetButtonEvent(Button btn)
        {
            this.saveBtnRef = btn;
        }

        private void UserControlSettingsGeneral_Load(object sender, EventArgs e)
        {
            try
            {
                // The three reads run in order, so a missing key or a null value throws here and
                // leaves the later boxes unfilled. Setting Text also fires the TextChanged
                // handlers, so a stored address or port that fails their character checks pops a
                // warning while the control loads.
                TB_general_serverSettings.Text = Properties.Settings.Default["ip"].ToString();
                TB_general_serverUsername.Text = Properties.Settings.Default["test"].ToString();
                TB_general_serverPort.Text = Properties.Settings.Default["port"].ToString();

                TB_general_serverUsername.Enabled = false;
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsGeneral.UserControlSettingsGeneral_Load | " + ex);
            }
        }

        /// <summary>
        /// Save and check general settings
        /// </summary>
        public void save()
        {
            try
            {
                // Both checks run even after one fails, so bad input can raise two warnings plus
                // the final "not possible" message. The port pattern rejects an empty box. The
                // address pattern rejects any character outside letters, digits and dots, so
                // "host.local" passes and "host-1" fails, but an empty address passes.
                bool doSave = true;

                //check tb_general_serverPort for letters
                if (!Regex.IsMatch(TB_general_serverPort.Text, "^[0-9]+$"))
                {
                    MessageBox.Show("Please enter only numbers.", "Server Port");
                    doSave = false;
                }

                //check tb_general_serverSettings for letters
                if (Regex.IsMatch(TB_general_serverSettings.Text, @"[^0-9a-zA-Z.]+"))
                {
                    MessageBox.Show("Server address is not allowded.", "Server address");
                    doSave = false;
                }

                if (doSave)
                {
                    //Update settings
                    Properties.Settings.Default["ip"] = TB_general_serverSettings.Text;
                    // The digit check needs at least one digit, and MaxLength 5 keeps the value
                    // at most 99999, so int.Parse cannot throw here.
                    Properties.Settings.Default["port"] = int.Parse(TB_general_serverPort.Text);

                    // Only the address and port are written. The timeout, XML file, key and URL
                    // boxes and the check box are not saved by this method.
                    Properties.Settings.Default.Save();
                }
                else
                {
                    MessageBox.Show("General save not possible", "Save");
                }
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsGeneral.save | " + ex);
            }
        }

        private void GB_settings_admin_Enter(object sender, EventArgs e)
        {

        }

        private void TB_general_scriptPath_TextChanged(object sender, EventArgs e)
        {

        }

        private void GB_settings_paths_Enter(object sender, EventArgs e)
        {

        }

        private void LBL_general_serverSettings_Click(object sender, EventArgs e)
        {

        }

        private void GB_settings_serverSettings_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// TextChanged fires on every keystroke, so each typed non-digit shows another message box.
        /// The text is not reverted. An empty box raises no warning here, though save() rejects it.
        /// </summary>
        private void TB_general_serverPort_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //check tb_general_serverPort for letters
                if (Regex.IsMatch(TB_general_serverPort.Text, "[^0-9]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Server Port");
                }

            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsGeneral.TB_general_serverPort_TextChanged | " + ex);
            }
        }

        /// <summary>
        /// Same per-keystroke check as the port box: it warns on any non-digit but leaves the text
        /// as typed, and accepts an empty box.
        /// </summary>
        private void TB_Workflow_Timeout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //check tb_workflow_timeout for letters
                if (Regex.IsMatch(TB_Workflow_Timeout.Text, "[^0-9]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Workflow Timeout");
                }

            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsGeneral.TB_Workflow_Timeout_TextChanged | " + ex);
            }
        }

        private void TB_general_serverSettings_TextChanged(object sender, EventArgs e)
        {
            // Uses the same pattern as save(), so any text warned about here will also block
            // saving.
            try
            {
                //check tb_general_serverSettings for letters
                if (Regex.IsMatch(TB_general_serverSettings.Text, @"[^0-9a-zA-Z.]+"))
                {
                    MessageBox.Show("Server address is not allowded.", "Server address");
                }
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsGeneral.TB_general_serverSettings_TextChanged | " + ex);
            }
        }

        private void BTN_general_Connect_Click(object sender, EventArgs e)
        {
            try
            {
                //save new ip and port
                // int.Parse throws on an empty or non-digit port, which lands in the catch before
                // either value is changed. Nothing here calls Settings.Save(), so these values
                // last only until the next save() or restart.
                Genius.Properties.Settings.Default["port"] = int.Parse(TB_general_serverPort.Text);
                Genius.Properties.Settings.Default["ip"] = TB_general_serverSettings.Text;
                //reinit connection
                ClassWorkflowManagement.Instance.TCPGeniusClient_StopDestroyNull();
                // Each Sleep blocks the UI thread for 100 ms. Because the square is not repainted
                // while the thread sleeps, the orange or blue set after Start is usually replaced
                // before it is shown. When no exception is thrown, the square always ends green or
                // red, depending only on the connected check.
                System.Threading.Thread.Sleep(100);
                //try connection to server
                if (ClassWorkflowManagement.Instance.TCPGeniusClient_Start(0))
                {
                    //connection in progress
                    this.pictureBoxConnectDone.BackColor = System.Drawing.Color.Orange;
                }
                else
                {
                    //connection init failed
                    this.pictureBoxConnectDone.BackColor = System.Drawing.Color.Blue;
                }

                //wait some time
                System.Threading.Thread.Sleep(100);
                //check connection success
                if (ClassWorkflowManagement.Instance.TCPGeniusClient_isConnected())
                {
                    //connection success
                    this.pictureBoxConnectDone.BackColor = System.Drawing.Color.Green;
                }
                else
                {
                    //connection fail
                    this.pictureBoxConnectDone.BackColor = System.Drawing.Color.Red;
                }

            }
            catch (Exception ex)
            {
                // When the port does not parse, this runs before the client is stopped, so the
                // square keeps its previous color.
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettingsGeneral.BTN_general_Connect_Click | " + ex);
            }
        }
    }
}
