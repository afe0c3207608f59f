/*
 * A developer test panel of buttons, each of which calls into the shared ClassWorkflowManagement
 * singleton: connecting the TCP client, sending commands or messages, zipping and sending a
 * project folder, setting up and stopping a camera stream, and loading server settings. Each
 * button handler turns its button LightGray, then Green or Red from the bool it gets back, and any
 * exception goes to an error dialog. Streaming depends on click order: the stream-init button sets
 * _tmpInit, and StreamStart changes camera parameters only after that. The right-hand tree lists
 * Lua functions, and clicks show their help text or a context menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Genius.TCP;

namespace Genius
{
    public class UserControlDevelop : UserControl
    {
        /// <summary>
        /// Read only by the finalizer, which waits up to 500 ms for this thread when it is set.
        /// </summary>
        private Thread InstanceCaller2 = null;
        /// <summary>
        /// Set from the StreamInitAndStart result in buttonStreamConnect_Click, and checked by
        /// StreamStart_Click before it writes camera parameters.
        /// </summary>
        bool _tmpInit = false;
        /// <summary>
        /// Holds the last SetConnectedDeviceParameter result and is never reset, so a later click
        /// that skips the write still shows the earlier outcome.
        /// </summary>
        bool _tmpStart = false;
        /// <summary>
        /// Searched by method name when a tree node is left-clicked; if it is null, that click
        /// throws and is reported through the error dialog.
        /// </summary>
        TCP.ClassTCPStructureJSON_TF_LUAFunctions _tmp_LUAFunctions;

        private IContainer components = null;
        private Button buttonConnect;
        private Button buttonCommand;
        private TextBox TB_uploadPage_adress;
        private Button buttonFile;
        private ComboBox comboBox1;
        private Button StreamStart;
        private Button buttonMSG;
        private Button buttonObserv;
        private TextBox textBox1;
        private Button buttonStreamStop;
        private Button buttonDisconnect;
        private Button buttonJSON;
        private Button buttonStreamConnect;
        private Button button9;
        private Button buttonTESTER;
        private TreeView treeViewLuaFunctions;
        private SplitContainer splitContainer1;

        /// <summary>
        /// Integer node tags that react to a double click with a dialog.
        /// </summary>
        private List<int> _listTagPara = new List<int>();
        /// <summary>
        /// Integer node tags that get a context menu on right click.
        /// </summary>
        private List<int> _listTagPerent = new List<int>();

        /// <summary>
        /// Errors from InitializeComponent are shown in a dialog, not rethrown, so the control can
        /// exist with only some of its children built.
        /// </summary>
        public UserControlDevelop()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.UserControlDevelop | " + ex);
            }
        }

        /// <summary>
        /// Join(500) caps how long finalization can block on the thread.
        /// </summary>
        ~UserControlDevelop()
        {
            if (InstanceCaller2 != null)
            {
                InstanceCaller2.Join(500);
            }
        }

        private void UserControlDevelop_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills the list with every ServerCommands value; buttonCommand_Click casts the
                // selected item back to that enum.
                comboBox1.DataSource =
                    Enum.GetValues(typeof(ClassTCPPacketTypeServerCommands.ServerCommands));
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.UserControlDevelop_Load | " + ex);
            }
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // LightGray marks the attempt as pending, and the branch below replaces it with
                // Green or Red from the returned bool.
                buttonConnect.BackColor = Color.LightGray;
                if (ClassWorkflowManagement.Instance.TCPGeniusClient_Start())
                {
                    buttonConnect.BackColor = Color.Green;
                }
                else
                {
                    buttonConnect.BackColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.buttonConnect_Click | " + ex);
            }
        }

        private void buttonDisconnect_Click_1(object sender, EventArgs e)
        {
            try
            {
                buttonDisconnect.BackColor = Color.LightGray;
                if (ClassWorkflowManagement.Instance.TCPGeniusClient_StopDestroyNull())
                {
                    buttonDisconnect.BackColor = Color.Green;
                }
                else
                {
                    buttonDisconnect.BackColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.buttonDisconnect_Click_1 | " + ex);
            }
        }

        private void buttonCommand_Click(object sender, EventArgs e)
        {
            try
            {
                // Gives textBox1 to the workflow manager as TB_Server_observ before the command is
                // sent. If nothing is selected, unboxing the null SelectedItem throws, and the
                // catch reports it.
                ClassWorkflowManagement.Instance.TB_Server_observ = this.textBox1;
                ClassWorkflowManagement.Instance.SendPacketStreamtoServer(
                    ClassTCPPacketType.PacketType.JSON,
                    (ClassTCPPacketTypeServerCommands.ServerCommands)comboBox1.SelectedItem);
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.buttonCommand_Click | " + ex);
            }
        }

        private void buttonFile_Click(object sender, EventArgs e)
        {
            try
            {

                string tmpDir = "MO_test";
                // With working_dir "C:\w" this gives "C:\w\projects\MO_test".
                string tmpPath = Properties.Settings.Default.working_dir + @"\projects\" + tmpDir;

                if (Directory.Exists(tmpPath))
                {
                    ClassWorkflowManagement.Instance.MakeZip(tmpPath);
                    // Sends the folder path plus ".zip", so it relies on MakeZip having written
                    // the archive next to the folder.
                    ClassWorkflowManagement.Instance.SendPacketStreamToServer(ClassTCPPacketType.PacketType.FileTransfer, tmpPath + @".zip", null);
                }
                else
                {
                    ClassWorkflowManagement.Instance.CallDialogWarningOK(" No projcet ");
                }

            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.buttonFile_Click | " + ex);
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void StreamStart_Click(object sender, EventArgs e)
        {
            try
            {
                StreamStart.BackColor = Color.LightGray;

                // Reads the current parameters of "UsbCam 1". The write below happens only when
                // init succeeded and the list is not null; otherwise _tmpStart keeps its previous
                // value.
                List<ClassTCPStructureJSON_TF_DevicesParameter> tmpLIST =
                    ClassWorkflowManagement.Instance.GetConnectedDeviceParameter("USB Camera", "UsbCam 1");
                if (_tmpInit && tmpLIST != null)
                {
                    foreach (ClassTCPStructureJSON_TF_DevicesParameter item in tmpLIST)
                    {
                        if (item.ParaName == "Brightness")
                        {
                            // Values are strings in this format, and the whole list, changed or
                            // not, is written back in one call.
                            item.ParaValue = "125.000000";
                        }
                        if (item.ParaName == "Contrast")
                        {
                            item.ParaValue = "125.000000";
                        }
                    }
                    _tmpStart = ClassWorkflowManagement.Instance.SetConnectedDeviceParameter(
                        "USB Camera", "UsbCam 1", tmpLIST);
                }

                // Example: init failed and no earlier start, so _tmpStart is still false and the
                // button turns red.
                if (_tmpStart)
                {
                    StreamStart.BackColor = Color.Green;
                }
                else
                {
                    StreamStart.BackColor = Color.Red;
                }

            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.StreamStart_Click | " + ex);
            }
        }

        private void buttonMsg_Click(object sender, EventArgs e)
        {
            try
            {
                string tmpMSG = TB_uploadPage_adress.Text;
                // An empty or null box falls back to "test Msg", so a message is always sent.
                if (string.IsNullOrEmpty(tmpMSG)) tmpMSG = "test Msg";

                // Uses the three-argument SendPacketStreamToServer, not the two-argument
                // SendPacketStreamtoServer used for commands.
                ClassWorkflowManagement.Instance.SendPacketStreamToServer(ClassTCPPacketType.PacketType.JSON, tmpMSG, null);

            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.buttonMsg_Click | " + ex);
            }
        }

        private void buttonObserv_Click(object sender, EventArgs e)
        {
            try
            {
                // Only shows a warning dialog and triggers no other action.
                ClassWorkflowManagement.Instance.CallDialogWarningOK("Out of Order!");

            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.buttonObserv_Click | " + ex);
            }
        }

        private void buttonStreamStop_Click(object sender, EventArgs e)
        {
            try
            {
                buttonStreamStop.BackColor = Color.LightGray;

                // The button color reflects only the result of StreamStopAndDestroy.
                if (ClassWorkflowManagement.Instance.StreamStopAndDestroy())
                {
                    buttonStreamStop.BackColor = Color.Green;
                }
                else
                {
                    buttonStreamStop.BackColor = Color.Red;
                }
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.buttonStreamStop_Click | " + ex);
            }
        }

        private void buttonJSON_Click(object sender, EventArgs e)
        {
        }

        private void buttonStreamConnect_Click(object sender, EventArgs e)
        {
            try
            {
                buttonStreamConnect.BackColor = Color.LightGray;

                List<ClassTCPStructureJSON_TF_DevicesParameter> tmpLIST =
                    ClassWorkflowManagement.Instance.GetConnectedDeviceParameter("USB Camera", "UsbCam 1");
                // Passes the list just read back in, with the loopback address and port 5000; the
                // result gates StreamStart_Click.
                _tmpInit = ClassWorkflowManagement.Instance.StreamInitAndStart("USB Camera", "UsbCam 1", "127.0.0.1", 5000, tmpLIST);

                if (_tmpInit)
                {
                    buttonStreamConnect.BackColor = Color.Green;
                }
                else
                {
                    buttonStreamConnect.BackColor = Color.Red;
                }

            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.buttonStreamConnect_Click | " + ex);
            }
        }

        private void button9_Click(object sender, EventArgs e)
        {
            try
            {
                button9.BackColor = Color.LightGray;

                // The button caption does not match the call: it runs ProjecDelet and colors the
                // button from its result.
                if (ClassWorkflowManagement.Instance.ProjecDelet())
                {
                    button9.BackColor = Color.Green;
                }
                else
                {
                    button9.BackColor = Color.Red;
                }

            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.button9_Click | " + ex);
            }
        }


        private void buttonTESTER_Click(object sender, EventArgs e)
        {
            try
            {
                string tmpConfigFilename = "config.xml";
                // Example: working_dir "C:\w" gives "C:\w\server\config.xml".
                string tmpConfigPath = Properties.Settings.Default.working_dir
                                       + @"\server\" + tmpConfigFilename;
                if( ClassServerSettingsManager.Instance.LoadSettingsServerBy(tmpConfigPath))
                {
                    string tmpHC = Server.ClassServerSettings.Instance.ConfVersion.ToString();
                }
                // Shown whether or not the settings loaded.
                ClassWorkflowManagement.Instance.CallDialogInformationOK("Wait Point");
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.buttonTESTER_Click | " + ex);
            }
        }

        private void treeViewLuaFunctions_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // The tag is unboxed as int, so a tag of another type throws and is reported.
                // IndexOf != -1 is a membership test.
                if( e.Node.Tag != null && _listTagPara.IndexOf((int)e.Node.Tag) != -1)
                {
                    ClassWorkflowManagement.Instance.CallDialogInformationOK("KLICK PARA: " + e.Node.Text);
                }
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.treeViewLuaFunctions_NodeMouseDoubleClick | " + ex);
            }
        }

        private void treeViewLuaFunctions_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if ( e.Button == MouseButtons.Right )
                {
                    // Only nodes whose tag is in _listTagPerent get a menu. A new menu is built
                    // and attached on every right click, and the last click's one is disposed.
                    if( e.Node.Tag != null && _listTagPerent.IndexOf((int)e.Node.Tag) != -1)
                    {
                        if (e.Node.ContextMenuStrip != null)
                        {
                            e.Node.ContextMenuStrip.Dispose();
                        }
                        if (e.Node.ContextMenu != null)
                        {
                            e.Node.ContextMenu.Dispose();
                        }
                        // This strip gets no items; the menu actually shown is the ContextMenu
                        // built below.
                        ContextMenuStrip cs = new ContextMenuStrip();
                        cs.Name = "contextMenuStrip";
                        e.Node.ContextMenuStrip = cs;

                        MenuItem mi2 = new MenuItem("ADD: " + e.Node.Text);
                        // Stores the node text so ParrentMenuItem_Click can read it back from the
                        // sender.
                        mi2.Tag = e.Node.Text;

                        ContextMenu cm = new ContextMenu();
                        cm.Name = "contextMenu";
                        cm.MenuItems.Add(mi2);
                        mi2.Click += ParrentMenuItem_Click;

                        e.Node.ContextMenu = cm;
                        // e.Location is relative to the tree, so the menu opens at the clicked
                        // point.
                        e.Node.ContextMenu.Show(treeViewLuaFunctions,e.Location);
                    }
                }
                else
                {
                    // Cleared first, so a node with a null tag or no matching method leaves the
                    // box empty.
                    textBox1.Text = "";
                    if (e.Node.Tag != null)
                    {
                        // The loop does not stop at a match; with duplicate names, the last match
                        // overwrites the earlier text.
                        foreach (ScriptMethod item in _tmp_LUAFunctions.ListScriptMethods)
                        {
                            if (item.methodName == e.Node.Text)
                            {
                                textBox1.Text = item.description;
                                textBox1.AppendText(Environment.NewLine);
                                textBox1.AppendText("#########");
                                textBox1.AppendText(Environment.NewLine);
                                textBox1.AppendText(item.example);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.treeViewLuaFunctions_NodeMouseClick | " + ex);
            }
        }

        private void ParrentMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Only menu items built in the right-click branch are wired here, so the cast and
                // the Tag read expect that item.
                MenuItem m1 = (MenuItem)sender;
                ClassWorkflowManagement.Instance.CallDialogWarningOK("KLICK PERRENT: " + m1.Tag.ToString());
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlDevelop.ParrentMenuItem_Click | " + ex);
            }
        }

        /// <summary>
        /// The components container is disposed only on an explicit dispose; the base call always
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-panel split: the buttons, combo box and two text boxes go in the left
        /// panel, and the tree fills the right panel. Layout is suspended while children are added,
        /// then resumed once. The JSON button is created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonConnect = new Button();
            this.buttonCommand = new Button();
            this.TB_uploadPage_adress = new TextBox();
            this.buttonFile = new Button();
            this.comboBox1 = new ComboBox();
            this.StreamStart = new Button();
            this.buttonMSG = new Button();
            this.buttonObserv = new Button();
            this.textBox1 = new TextBox();
            this.buttonStreamStop = new Button();
            this.buttonDisconnect = new Button();
            this.buttonJSON = new Button();
            this.buttonStreamConnect = new Button();
            this.button9 = new Button();
            this.buttonTESTER = new Button();
            this.treeViewLuaFunctions = new TreeView();
            this.splitContainer1 = new SplitContainer();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            //
            // buttonConnect
            //
            this.buttonConnect.Location = new Point(290, 76);
            this.buttonConnect.Margin = new Padding(2);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new Size(90, 47);
            this.buttonConnect.TabIndex = 0;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new EventHandler(this.buttonConnect_Click);
            //
            // buttonCommand
            //
            this.buttonCommand.Location = new Point(55, 208);
            this.buttonCommand.Margin = new Padding(2);
            this.buttonCommand.Name = "buttonCommand";
            this.buttonCommand.Size = new Size(76, 47);
            this.buttonCommand.TabIndex = 1;
            this.buttonCommand.Text = "Command";
            this.buttonCommand.UseVisualStyleBackColor = true;
            this.buttonCommand.Click += new EventHandler(this.buttonCommand_Click);
            //
            // TB_uploadPage_adress
            //
            this.TB_uploadPage_adress.BackColor = SystemColors.ScrollBar;
            this.TB_uploadPage_adress.Font = new Font("Arial Narrow", 15.75F);
            this.TB_uploadPage_adress.Location = new Point(3, 21);
            this.TB_uploadPage_adress.Name = "TB_uploadPage_adress";
            this.TB_uploadPage_adress.Size = new Size(584, 32);
            this.TB_uploadPage_adress.TabIndex = 7;
            //
            // buttonFile
            //
            this.buttonFile.Location = new Point(52, 301);
            this.buttonFile.Margin = new Padding(2);
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.Size = new Size(90, 47);
            this.buttonFile.TabIndex = 8;
            this.buttonFile.Text = "File test";
            this.buttonFile.UseVisualStyleBackColor = true;
            this.buttonFile.Click += new EventHandler(this.buttonFile_Click);
            //
            // comboBox1
            //
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(135, 223);
            this.comboBox1.Margin = new Padding(2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(130, 21);
            this.comboBox1.TabIndex = 9;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            //
            // StreamStart
            //
            this.StreamStart.Location = new Point(55, 76);
            this.StreamStart.Margin = new Padding(2);
            this.StreamStart.Name = "StreamStart";
            this.StreamStart.Size = new Size(90, 47);
            this.StreamStart.TabIndex = 10;
            this.StreamStart.Text = "StreamStart";
            this.StreamStart.UseVisualStyleBackColor = true;
            this.StreamStart.Click += new EventHandler(this.StreamStart_Click);
            //
            // buttonMSG
            //
            this.buttonMSG.Location = new Point(595, 15);
            this.buttonMSG.Margin = new Padding(2);
            this.buttonMSG.Name = "buttonMSG";
            this.buttonMSG.Size = new Size(90, 47);
            this.buttonMSG.TabIndex = 11;
            this.buttonMSG.Text = "MSG";
            this.buttonMSG.UseVisualStyleBackColor = true;
            this.buttonMSG.Click += new EventHandler(this.buttonMsg_Click);
            //
            // buttonObserv
            //
            this.buttonObserv.Location = new Point(290, 223);
            this.buttonObserv.Margin = new Padding(2);
            this.buttonObserv.Name = "buttonObserv";
            this.buttonObserv.Size = new Size(90, 47);
            this.buttonObserv.TabIndex = 12;
            this.buttonObserv.Text = "Start Observ";
            this.buttonObserv.UseVisualStyleBackColor = true;
            this.buttonObserv.Click += new EventHandler(this.buttonObserv_Click);
            //
            // textBox1
            //
            this.textBox1.Location = new Point(413, 76);
            this.textBox1.Margin = new Padding(2);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = ScrollBars.Both;
            this.textBox1.Size = new Size(272, 272);
            this.textBox1.TabIndex = 13;
            //
            // buttonStreamStop
            //
            this.buttonStreamStop.Location = new Point(55, 133);
            this.buttonStreamStop.Margin = new Padding(2);
            this.buttonStreamStop.Name = "buttonStreamStop";
            this.buttonStreamStop.Size = new Size(90, 47);
            this.buttonStreamStop.TabIndex = 14;
            this.buttonStreamStop.Text = "S Stop";
            this.buttonStreamStop.UseVisualStyleBackColor = true;
            this.buttonStreamStop.Click += new EventHandler(this.buttonStreamStop_Click);
            //
            // buttonDisconnect
            //
            this.buttonDisconnect.Location = new Point(290, 133);
            this.buttonDisconnect.Margin = new Padding(2);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new Size(90, 47);
            this.buttonDisconnect.TabIndex = 15;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new EventHandler(this.buttonDisconnect_Click_1);
            //
            // buttonJSON
            //
            this.buttonJSON.Location = new Point(149, 133);
            this.buttonJSON.Margin = new Padding(2);
            this.buttonJSON.Name = "buttonJSON";
            this.buttonJSON.Size = new Size(90, 47);
            this.buttonJSON.TabIndex = 16;
            this.buttonJSON.Text = "JSON";
            this.buttonJSON.UseVisualStyleBackColor = true;
            this.buttonJSON.Visible = false;
            this.buttonJSON.Click += new EventHandler(this.buttonJSON_Click);
            //
            // buttonStreamConnect
            //
            this.buttonStreamConnect.Location = new Point(149, 76);
            this.buttonStreamConnect.Margin = new Padding(2);
            this.buttonStreamConnect.Name = "buttonStreamConnect";
            this.buttonStreamConnect.Size = new Size(90, 47);
            this.buttonStreamConnect.TabIndex = 17;
            this.buttonStreamConnect.Text = "Init (Stream)";
            this.buttonStreamConnect.UseVisualStyleBackColor = true;
            this.buttonStreamConnect.Click += new EventHandler(this.buttonStreamConnect_Click);
            //
            // button9
            //
            this.button9.Location = new Point(175, 301);
            this.button9.Margin = new Padding(2);
            this.button9.Name = "button9";
            this.button9.Size = new Size(90, 47);
            this.button9.TabIndex = 18;
            this.button9.Text = "Stream on?";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new EventHandler(this.button9_Click);
            //
            // buttonTESTER
            //
            this.buttonTESTER.Location = new Point(290, 301);
            this.buttonTESTER.Margin = new Padding(2);
            this.buttonTESTER.Name = "buttonTESTER";
            this.buttonTESTER.Size = new Size(90, 47);
            this.buttonTESTER.TabIndex = 19;
            this.buttonTESTER.Text = "Tester";
            this.buttonTESTER.UseVisualStyleBackColor = true;
            this.buttonTESTER.Click += new EventHandler(this.buttonTESTER_Click);
            //
            // treeViewLuaFunctions
            //
            this.treeViewLuaFunctions.Dock = DockStyle.Fill;
            this.treeViewLuaFunctions.Location = new Point(0, 0);
            this.treeViewLuaFunctions.Name = "treeViewLuaFunctions";
            this.treeViewLuaFunctions.Size = new Size(246, 378);
            this.treeViewLuaFunctions.TabIndex = 20;
            this.treeViewLuaFunctions.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeViewLuaFunctions_NodeMouseClick);
            this.treeViewLuaFunctions.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.treeViewLuaFunctions_NodeMouseDoubleClick);
            //
            // splitContainer1
            //
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.TB_uploadPage_adress);
            this.splitContainer1.Panel1.Controls.Add(this.buttonTESTER);
            this.splitContainer1.Panel1.Controls.Add(this.buttonConnect);
            this.splitContainer1.Panel1.Controls.Add(this.button9);
            this.splitContainer1.Panel1.Controls.Add(this.buttonCommand);
            this.splitContainer1.Panel1.Controls.Add(this.buttonStreamConnect);
            this.splitContainer1.Panel1.Controls.Add(this.buttonFile);
            this.splitContainer1.Panel1.Controls.Add(this.buttonJSON);
            this.splitContainer1.Panel1.Controls.Add(this.comboBox1);
            this.splitContainer1.Panel1.Controls.Add(this.buttonDisconnect);
            this.splitContainer1.Panel1.Controls.Add(this.StreamStart);
            this.splitContainer1.Panel1.Controls.Add(this.buttonStreamStop);
            this.splitContainer1.Panel1.Controls.Add(this.buttonMSG);
            this.splitContainer1.Panel1.Controls.Add(this.textBox1);
            this.splitContainer1.Panel1.Controls.Add(this.buttonObserv);
            this.splitContainer1.Panel2.Controls.Add(this.treeViewLuaFunctions);
            this.splitContainer1.Size = new Size(984, 378);
            this.splitContainer1.SplitterDistance = 734;
            this.splitContainer1.TabIndex = 21;
            //
            // UserControlDevelop
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(51, 51, 51);
            this.Controls.Add(this.splitContainer1);
            this.Name = "UserControlDevelop";
            this.Size = new Size(984, 378);
            this.Load += new EventHandler(this.UserControlDevelop_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
