/*
 * Lets the user add a camera and named input/output interfaces to FormMain.project, filling the
 * drop-downs from the server through ClassWorkflowManagement.Instance. Server calls run on
 * short-lived threads, and every change such a thread or the 1.5-second timer makes to a control
 * goes through Invoke when InvokeRequired. The timer started on Load keeps asking the server for
 * I/O types and device types while either drop-down is empty. Choosing a device type loads its
 * connected devices. Choosing an I/O type loads its parameters into DGV_IOParams and proposes a
 * free name. Each Add handler writes to the project, saves it, shows a success label, then clicks
 * the interfaces button in the main-menu panel and the submenu button whose text is the new name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Windows.Forms;


namespace Genius
{
    public partial class UserControlInterface : UserControl
    {
        List<Device> deviceList = new List<Device>();


        public struct Device
        {
            public string name;
            public string type;
            public string deviceName;
            public string configPath;
            public string calibPath;
        }


        /// <summary>
        /// Set through SetSubMenuPanel and SetMainMenu. Both Add handlers search these panels after
        /// the project is already saved, so a null panel there throws and the user gets the error
        /// box for an item that was in fact created.
        /// </summary>
        private Panel _submenu;
        private Panel _mainMenu;

        /// <summary>
        /// Both lists are written by the getInfoFromServer thread and read by the timer and Load
        /// threads. Each stays null until a fetch has returned.
        /// </summary>
        private string[] deviceTypes;
        private List<string> ioTypes;
        // Counts the parameter fetches; only the latest one may fill DGV_IOParams.
        private int paramsRequest;

        /// <summary>
        /// Only builds the controls. The server lists arrive later, through the timer started in
        /// UserControlInterface_Load.
        /// </summary>
        public UserControlInterface () => InitializeComponent();

        public void SetSubMenuPanel(Panel pnl)
        {
            this._submenu = pnl;
        }

        public void SetMainMenu(Panel menu)
        {
            this._mainMenu = menu;
        }

        /// <summary>
        /// Returns name unchanged when no interface in FormMain.project has it as deviceName, which
        /// includes a project with no interfaces. Otherwise it returns the first free variant
        /// reached by raising or appending a counter.
        /// </summary>
        private string getIOName(string name)
        {
            // The loop keeps going with the updated name, so later entries are checked against the
            // new candidate, and the recursive call checks it against the earlier ones. With
            // "Timer" and "Timer_1" stored in either order, "Timer" yields "Timer_2".
            for (int i = 0; i < FormMain.project.interfaces.Count; i++)
            {
                // String == is an ordinal, case-sensitive comparison, so "timer" does not clash
                // with "Timer".
                if (FormMain.project.interfaces[i].deviceName == name)
                {
                    if (name.Contains('_') && int.TryParse(name.Substring(name.LastIndexOf('_') + 1), out int counter))
                    {
                        // The number after the last '_' is the counter, and only it is raised.
                        // "Timer_1" becomes "Timer_2", and "A1_1" becomes "A1_2". A name whose
                        // last '_' is not followed by a number gets "_1" like any other.
                        name = name.Substring(0, name.LastIndexOf('_') + 1) + (counter + 1).ToString();
                    }
                    else
                    {
                        name += "_1";
                    }
                    name = this.getIOName(name);
                }
            }
            return name;
        }

        /// <summary>
        /// Adds the interface typed on the I/O page. Nothing happens while TB_IOName is empty.
        /// </summary>
        private void BTN_addIO_Click(object sender, EventArgs e)
        {
            if (TB_IOName.Text != "")
            {
                // Kept in a local because TB_IOName is cleared before the submenu is searched for
                // a button with this text.
                string name = TB_IOName.Text;
                // When the name is taken, Yes removes the existing interface and goes on to create
                // the new one. No returns with the project unchanged.
                if (!FormMain.project.isInterfaceNameValid(TB_IOName.Text))
                {
                    if (MessageBox.Show("There already exists a device with the same name. Do you want to override it?", "Override Device", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        FormMain.project.removeInterface(TB_IOName.Text);
                    }
                    else
                    {
                        return;
                    }
                }

                try
                {
                    List<ClassProject.InterfaceParameter> list = new List<ClassProject.InterfaceParameter>();
                    // One parameter per grid row. AllowUserToAddRows is off in the designer, so no
                    // blank new-row sits at the end.
                    for (int i = 0; i < DGV_IOParams.Rows.Count; i++)
                    {
                        ClassProject.InterfaceParameter dto = new ClassProject.InterfaceParameter();
                        // A parameter the server sends without a type has a null Value, which
                        // becomes an empty type.
                        dto.name = DGV_IOParams[0, i].Value.ToString();
                        dto.type = Convert.ToString(DGV_IOParams[1, i].Value);
                        dto.value = "Not Set";
                        // Timer parameters start at "1000" and all others at "Not Set". The test
                        // is an exact, case-sensitive match on the combo text.
                        if (this.CB_IOTypes.Text == "Timer")
                        {
                            dto.value = "1000";
                        }
                        list.Add(dto);
                    }
                    if (FormMain.project != null)
                    {
                        FormMain.project.createInterface(this.TB_IOName.Text, this.CB_IOTypes.Text, list);
                        FormMain.project.saveProject();
                    }

                    TB_IOName.Text = "";
                    CB_IOTypes.Text = "";
                    DGV_IOParams.Rows.Clear();
                    LBL_interface_addSuccess.Visible = true;
                    // BTN_mainMenu_interfaces is clicked before _submenu is searched, so the
                    // search sees the controls that click leaves in the submenu. Every submenu
                    // control whose text equals the new name is then clicked.
                    for (int i = 0; i < _mainMenu.Controls.Count; i++)
                    {
                        if (_mainMenu.Controls[i].Name == "BTN_mainMenu_interfaces")
                        {
                            (_mainMenu.Controls[i] as Button).PerformClick();
                        }
                    }
                    for (int i = 0; i < _submenu.Controls.Count; i++)
                    {
                        if (_submenu.Controls[i].Text == name)
                        {
                            (_submenu.Controls[i] as Button).PerformClick();
                        }
                    }
                }
                catch (Exception)
                {
                    FormMain.interfaceDone = false;
                    MessageBox.Show("Could not create the interface " + name + ".", "Error", MessageBoxButtons.OK);
                }
                // Runs after both the success and the error path, so interfaceDone ends as the
                // project reports it, replacing the false set in the catch.
                FormMain.interfaceDone = FormMain.project.getInterfacesDone();
            }
        }

        /// <summary>
        /// Creates the camera from the three camera fields on a worker thread. The handler returns
        /// as soon as the thread is started; the outcome shows as the success label or an error
        /// box.
        /// </summary>
        private void BTN_interfacePage_addCamera_Click(object sender, EventArgs e)
        {
            // Only one camera is kept this way. On Yes, every existing camera is cleared at once,
            // before the worker tries to create the new one, so a failure afterwards does not
            // bring the old ones back.
            if (FormMain.project.cameras.Count > 0)
            {
                if (MessageBox.Show("You have already created a camera device. Do you want to override it?", "Override Camera", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    FormMain.project.clearCameras();
                }
                else
                {
                    return;
                }
            }

            // Read on the UI thread before the worker starts. The worker builds the camera and
            // finds its submenu button from these copies.
            string type = this.CB_interfacePage_deviceType.Text;
            string device = this.CB_cameraPage_devices.Text;
            string name = this.TB_cameraPage_modelName.Text;

            // Only an exception thrown while starting the thread reaches this catch; the worker has
            // its own.
            try
            {
                
                (new Thread(() =>
                {
                    try
                    {
                        // A null parameter list from the server becomes an empty one, so the
                        // camera is still created, just with no parameters.
                        List<TCP.ClassTCPStructureJSON_TF_DevicesParameter> list = ClassWorkflowManagement.Instance.GetConnectedDeviceParameterStart(type, device);
                        if(list == null)
                        {
                            list = new List<TCP.ClassTCPStructureJSON_TF_DevicesParameter>();
                        }
                        FormMain.project.createCamera(type, device, name, list, null);
                        FormMain.project.saveProject();
                        // Recomputed only after the camera is saved. If an earlier step throws,
                        // the flag keeps its previous value.
                        FormMain.interfaceDone = FormMain.project.getInterfacesDone();
                        // Invoke waits for the delegate to finish, so the fields are reset in
                        // order and are all cleared before the success label is shown.
                        if (this.TB_cameraPage_modelName.InvokeRequired)
                        {
                            this.TB_cameraPage_modelName.Invoke(new Action(() =>
                            {
                                this.TB_cameraPage_modelName.Text = "";
                        
                            }));
                        }
                        else
                        {
                            this.TB_cameraPage_modelName.Text = "";
                        }
                        if (this.CB_cameraPage_devices.InvokeRequired)
                        {
                            this.CB_cameraPage_devices.Invoke(new Action(() =>
                            {
                                this.CB_cameraPage_devices.Text = "";
                            }));
                        }
                        else
                        {
                            this.CB_cameraPage_devices.Text = "";
                        }
                        if (this.CB_interfacePage_deviceType.InvokeRequired)
                        {
                            this.CB_interfacePage_deviceType.Invoke(new Action(() =>
                            {
                                this.CB_interfacePage_deviceType.Text = "";
                            }));
                        }
                        else
                        {
                            this.CB_interfacePage_deviceType.Text = "";
                        }
                        if (this.InvokeRequired)
                        {
                            this.Invoke(new Action(() =>
                            {
                                LBL_camera_addSuccess.Visible = true;
                            }));
                        }
                        else
                        {
                            LBL_camera_addSuccess.Visible = true;
                        }
                        // Same menu sequence as for interfaces: the main-menu interfaces button
                        // first, then each submenu button whose text is the camera's name. Each
                        // click runs on its button's thread.
                        for (int i = 0; i < _mainMenu.Controls.Count; i++)
                        {
                            if (_mainMenu.Controls[i].Name == "BTN_mainMenu_interfaces")
                            {
                                Button btn = (_mainMenu.Controls[i] as Button);
                                if (btn.InvokeRequired)
                                {
                                    btn.Invoke(new Action(() =>
                                    {
                                        btn.PerformClick();
                                    }));
                                }
                                else
                                {
                                    btn.PerformClick();
                                }

                            }
                        }
                        for (int i = 0; i < _submenu.Controls.Count; i++)
                        {
                            if (_submenu.Controls[i].Text ==name)
                            {
                                Button btn = (_submenu.Controls[i] as Button);
                                if (btn.InvokeRequired)
                                {
                                    btn.Invoke(new Action(() =>
                                    {
                                        btn.PerformClick();
                                    }));
                                }
                                else
                                {
                                    btn.PerformClick();
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Could not create the camera " + name + ".", "Error", MessageBoxButtons.OK);
                    }
                })).Start();

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Clears the parameter grid, then for a non-empty type starts a fetch of that type's
        /// parameters and proposes a free name.
        /// </summary>
        private void CB_IOTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            try
            {
                string type = this.CB_IOTypes.Text;
                this.DGV_IOParams.Rows.Clear();
                // Raised even for an empty type, so a fetch still running for the previous type
                // adds no rows to the cleared grid. For example, choosing A gives request 1 and
                // then choosing B gives request 2; A's rows are dropped because 1 is not 2. The
                // counter is only raised and compared on the UI thread.
                int request = ++this.paramsRequest;
                if (type != "")
                {
                    (new Thread(() =>
                    {
                        // Runs off the UI thread. A null result, or one with no pairs, leaves the
                        // grid empty.
                        var t = ClassWorkflowManagement.Instance.GetServerIOParametersForType(type);
                        if (t != null && t.ParameterAsStr.Count > 0)
                        {
                            foreach (var pair in t.ParameterAsStr)
                            {
                                // Each parameter row is marshalled separately, in the order the
                                // server's pairs enumerate. A fetch for a type chosen earlier adds
                                // nothing once another type was chosen.
                                if (this.InvokeRequired)
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        if (request == this.paramsRequest)
                                        {
                                            DGV_IOParams.Rows.Add(new object[] { pair.Key, pair.Value });
                                        }
                                    }));
                                }
                                else if (request == this.paramsRequest)
                                {
                                    DGV_IOParams.Rows.Add(new object[] { pair.Key, pair.Value });
                                }
                            }
                        }
                    })).Start();
                    // Runs right after the thread starts, without waiting for the parameters, and
                    // replaces whatever the user typed. With "Delay" taken, choosing Delay
                    // proposes "Delay_1".
                    this.TB_IOName.Text = this.getIOName(type);
                }

            }
            catch(Exception) { }
        }

        /// <summary>
        /// Returns before the server answers. Each list field is replaced only when its own call
        /// returns, so ioTypes can be new while deviceTypes is still the old value.
        /// </summary>
        private void getInfoFromServer()
        {
            (new Thread(() =>
            {
                ioTypes = ClassWorkflowManagement.Instance.GetServerIOsList();
                deviceTypes = ClassWorkflowManagement.Instance.GetAvailableDeviceTypes();
            })).Start();
        }

        /// <summary>
        /// Starts the polling timer, then on a worker thread fills both type lists from whatever
        /// ioTypes and deviceTypes hold at that point.
        /// </summary>
        private void UserControlInterface_Load(object sender, EventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread every 1500 ms, so
            // regularCheckElapsed runs off the UI thread and uses Invoke for its control changes.
            System.Timers.Timer t = new System.Timers.Timer
            {
                Interval= 1500,
                AutoReset = true,
            };
            t.Elapsed += new ElapsedEventHandler(this.regularCheckElapsed);
            t.Start();
            // FormMain takes a page it leaves out of its panel without disposing it, so the timer
            // runs only while the page is in a panel, and it is released with the page.
            this.ParentChanged += (o, args) => t.Enabled = this.Parent != null;
            this.Disposed += (o, args) => t.Dispose();
            try
            {
                (new Thread(() =>
                {
                    if (this.ioTypes != null)
                    {
                        if (ioTypes.Count > 0)
                        {
                            // Invoke blocks until the delegate has run, so the shared loop
                            // variable i is read by the closure before the loop increments it.
                            for (int i = 0; i < ioTypes.Count; i++)
                            {
                                if (CB_IOTypes.InvokeRequired)
                                {
                                    CB_IOTypes.Invoke(new Action(() =>
                                    {
                                        CB_IOTypes.Items.Add(ioTypes[i]);
                                    }));
                                }
                                else
                                {
                                    CB_IOTypes.Items.Add(ioTypes[i]);
                                }
                            }
                        }
                    }
                    if (deviceTypes != null)
                    {
                        if (deviceTypes.Length > 0)
                        {
                            // Replaces the designer's single empty item with the server's device
                            // types and clears the "Connecting to Server..." text.
                            if (CB_interfacePage_deviceType.InvokeRequired)
                            {
                                CB_interfacePage_deviceType.Invoke(new Action(() =>
                                {
                                    CB_interfacePage_deviceType.Text = "";
                                    CB_interfacePage_deviceType.Items.Clear();
                                    CB_interfacePage_deviceType.Items.AddRange(deviceTypes);
                                }));
                            }
                            else
                            {
                                CB_interfacePage_deviceType.Text = "";
                                CB_interfacePage_deviceType.Items.Clear();
                                CB_interfacePage_deviceType.Items.AddRange(deviceTypes);
                            }

                        }
                    }
                })).Start();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Polls while either drop-down has no items. Each tick starts a new server fetch and
        /// refills both lists from results already stored.
        /// </summary>
        private void regularCheckElapsed(object sender, ElapsedEventArgs e)
        {
            // The device-type box starts with one empty item from the designer. Until that item is
            // replaced, this test depends only on CB_IOTypes being empty. Once both boxes hold
            // items, the timer keeps ticking but does nothing.
            if (CB_interfacePage_deviceType.Items.Count <= 0 || CB_IOTypes.Items.Count <= 0)
            {
                this.getInfoFromServer();
                // getInfoFromServer returns before its thread has fetched anything. This test and
                // the refill therefore see the lists of a fetch that has already returned, not
                // necessarily the one just started.
                if (this.ioTypes != null && this.deviceTypes != null)
                {
                    if (CB_IOTypes.InvokeRequired)
                    {
                        CB_IOTypes.Invoke(new Action(() =>
                        {
                            CB_IOTypes.Items.Clear();
                            CB_IOTypes.Items.AddRange(ioTypes.ToArray());
                            CB_IOTypes.Text = "Choose your Interface...";
                        }));
                    }
                    else
                    {
                        CB_IOTypes.Items.Clear();
                        CB_IOTypes.Items.AddRange(ioTypes.ToArray());
                        CB_IOTypes.Text = "Choose your Interface...";
                    }

                    if (CB_interfacePage_deviceType.InvokeRequired)
                    {
                        CB_interfacePage_deviceType.Invoke(new Action(() =>
                        {
                            CB_interfacePage_deviceType.Text = "Choose your Device...";
                            CB_interfacePage_deviceType.Items.Clear();
                            CB_interfacePage_deviceType.Items.AddRange(deviceTypes);
                        }));
                    }
                    else
                    {
                        CB_interfacePage_deviceType.Text = "Choose your Device...";
                        CB_interfacePage_deviceType.Items.Clear();
                        CB_interfacePage_deviceType.Items.AddRange(deviceTypes);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the connected devices of the chosen type into CB_cameraPage_devices. The length
        /// test skips the designer's empty item and a cleared text.
        /// </summary>
        private void CB_interfacePage_deviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if(this.CB_interfacePage_deviceType.Text.Length > 0)
                {
                    new Thread (() =>
                    {
                        string[] s = null;
                        // The Text read and the GetConnectedDevice call both run inside the
                        // delegate, on the UI thread. The worker waits for them and then only does
                        // the list update.
                        if (CB_interfacePage_deviceType.InvokeRequired)
                        {
                            CB_interfacePage_deviceType.Invoke(new Action(() =>
                            {
                                s = ClassWorkflowManagement.Instance.GetConnectedDevice(CB_interfacePage_deviceType.Text);
                            }));
                        }
                        else
                        {
                            s = ClassWorkflowManagement.Instance.GetConnectedDevice(CB_interfacePage_deviceType.Text);
                        }
                        // A null answer leaves the device list as it was. Otherwise the list's
                        // text is cleared and its items are replaced by the returned names.
                        if (s != null)
                        {
                            if (CB_cameraPage_devices.InvokeRequired)
                            {
                                CB_cameraPage_devices.Invoke(new Action(() =>
                                {
                                    CB_cameraPage_devices.Text = "";
                                    CB_cameraPage_devices.Items.Clear();
                                    CB_cameraPage_devices.Items.AddRange(s);
                                }));
                            }
                            else
                            {
                                CB_cameraPage_devices.Text = "";
                                CB_cameraPage_devices.Items.Clear();
                                CB_cameraPage_devices.Items.AddRange(s);
                            }
                        }
                       
                    }).Start();
                }
            }
            catch (Exception) { }
        }
    }
}
