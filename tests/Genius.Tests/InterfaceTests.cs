/*
 * Drives the Interfaces step of FormMain end to end against a LoopbackServer that plays the robot
 * PC, then checks the project files, the private controls and the requests the client sent. The
 * constructor points the settings at the server and a fresh temp working directory, waits for the
 * client to connect, opens project "P" and clicks the Interfaces menu. Each request reaches answer
 * on the server's side, which records it in requests and builds a canned reply, so tests read
 * requests under a lock. The helpers addInterface, addCamera and openCameraView must run in that
 * order when combined, since each waits for the page the previous one opens.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Genius.TCP;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Genius.Tests
{
    /// <summary>
    /// The Interfaces step as the user drives it: FormMain shown with a project open, its client
    /// connected to a LoopbackServer that answers like the robot PC.
    /// </summary>
    [Collection("program")]
    public class InterfaceTests : IDisposable
    {
        /// <summary>
        /// Its Reply is set in the constructor before the form is shown, so the first requests the
        /// client sends already get answers.
        /// </summary>
        private readonly LoopbackServer server = new LoopbackServer();
        /// <summary>
        /// Filled from the server's side and read from the test thread, so every access takes a
        /// lock on the list itself.
        /// </summary>
        private readonly List<ClassTCPStructureJSON> requests = new List<ClassTCPStructureJSON>();
        /// <summary>
        /// A new directory per test instance, removed recursively in Dispose.
        /// </summary>
        private readonly string workDir = Path.Combine(Path.GetTempPath(), "genius_if_" + Guid.NewGuid().ToString("N"));
        private readonly FormMain form = new FormMain();
        // The parameters (name -> type) the server gives for each IO type.
        private readonly Dictionary<string, Dictionary<string, string>> ioParams = new Dictionary<string, Dictionary<string, string>>
        {
            { "Timer", new Dictionary<string, string> { { "Interval", "int" } } },
            { "DigitalOut", new Dictionary<string, string> { { "Pin", "int" }, { "State", "bool" } } }
        };

        /// <summary>
        /// Settings are written before form.Show so they are in place when the form starts and
        /// connects.
        /// </summary>
        public InterfaceTests()
        {
            server.Reply = (type, msg) => answer(msg);
            Properties.Settings.Default.ip = "127.0.0.1";
            Properties.Settings.Default.port = server.Port;
            Properties.Settings.Default.working_dir = workDir;
            // Climbs five levels from the test assembly's folder to the repository and takes the
            // Debug net48 build of the AnnotationCVT stub, which the camera tests start as the
            // device view.
            Properties.Settings.Default.annotation_dir = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(InterfaceTests).Assembly.Location), "../../../../../stubs/AnnotationCVT/bin/Debug/net48"));
            Properties.Settings.Default.annotation_filename = "AnnotationCVT.exe";
            form.Show();
            // Blocks until the client reports a connection, failing the test after about 10 s.
            waitFor(() => ClassWorkflowManagement.Instance.TCPGeniusClient_isConnected());
            FormMain.projectName = "P";
            // The same working directory the settings name, so the pages save project "P" under
            // workDir/projects/P.
            FormMain.project = new ClassProject(workDir + "/projects/");
            FormMain.project.loadProject("P");
            // Enabled by hand because PerformClick does nothing on a disabled button.
            field<Button>(form, "BTN_mainMenu_interfaces").Enabled = true;
            field<Button>(form, "BTN_mainMenu_interfaces").PerformClick();
        }

        public void Dispose()
        {
            // Ends any device view process a camera test left running, before the form and the
            // server go away.
            ClassAnnotationManager.getInstance().stopDeviceView();
            form.Dispose();
            server.Dispose();
            // Last, once the form no longer writes project files.
            Directory.Delete(workDir, true);
        }

        // Answers each request the way the robot PC does, and records it.
        private ClassTCPStructureJSON answer(byte[] msg)
        {
            // Assumes a 10-byte header whose bytes 6 to 9 hold the body length; a length of 42
            // decodes bytes 10 to 51 as the JSON request.
            ClassTCPStructureJSON request = JsonConvert.DeserializeObject<ClassTCPStructureJSON>(Encoding.ASCII.GetString(msg, 10, BitConverter.ToInt32(msg, 6)));
            lock (requests)
                requests.Add(request);
            ClassTCPStructureJSON_TF_Devices devices = new ClassTCPStructureJSON_TF_Devices();
            // Copies the request's transfer id into the reply; the device-parameter reply built
            // here is what every case below starts from and some replace.
            ClassTCPStructureJSON reply = new ClassTCPStructureJSON { TranferIDStructure = request.TranferIDStructure, Type = ClassTCPPacketTypeJSON.PacketTypeJSON.Response_Device_Params, SimpleStatus = true, TranferJSONObj = devices };
            switch (request.Type)
            {
                // Must stay above the plain CommandServer case, since switch cases are tried in
                // order and that one would take GetIOs as well.
                case ClassTCPPacketTypeJSON.PacketTypeJSON.CommandServer when request.ServerCommand == ClassTCPPacketTypeServerCommands.ServerCommands.GetIOs:
                    reply.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.Response_IO;
                    reply.TranferJSONObj = new ClassTCPStructureJSON_TF_IOs { IONames = { "Timer", "DigitalOut" } };
                    break;
                // Any other server command, such as the device type query, gets UVC as the only
                // type.
                case ClassTCPPacketTypeJSON.PacketTypeJSON.CommandServer:
                    devices.DeviceTypes = new[] { "UVC" };
                    break;
                case ClassTCPPacketTypeJSON.PacketTypeJSON.IOSingle:
                    reply.Type = ClassTCPPacketTypeJSON.PacketTypeJSON.Response_IO_Single;
                    // Throws KeyNotFoundException for a name missing from ioParams, so only Timer
                    // and DigitalOut can be asked for.
                    string io = (string)((JObject)request.TranferJSONObj)["IOName"];
                    reply.TranferJSONObj = new ClassTCPStructureJSON_TF_IOSinlge { IOName = io, ParameterAsStr = ioParams[io] };
                    break;
                // The device list always holds the one device cam0.
                case ClassTCPPacketTypeJSON.PacketTypeJSON.Devices:
                    devices.DevicesConnected = new[] { "cam0" };
                    break;
                // Covers DeviceParameterStartGet, DeviceParameterSet and both stream requests:
                // three int parameters, each valued "10", and every success flag true.
                default:
                    foreach (string name in new[] { "Exposure", "Gain", "FrameRate" })
                        devices.ListDevicePara.Add(new ClassTCPStructureJSON_TF_DevicesParameter { ParaName = name, ParaType = "int", ParaValue = "10" });
                    devices.DeviceParameterSetOK = devices.StreamInitAndStartOK = devices.StreamStopAndDestroyOK = true;
                    break;
            }
            return reply;
        }

        /// <summary>
        /// Null when no request of that type has been recorded since the last clear.
        /// </summary>
        private ClassTCPStructureJSON lastRequest(ClassTCPPacketTypeJSON.PacketTypeJSON type)
        {
            lock (requests)
                return requests.LastOrDefault(r => r.Type == type);
        }

        /// <summary>
        /// Reads a private instance field by name from the owner's runtime type; a wrong name makes
        /// GetField return null and the call throw.
        /// </summary>
        private static T field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Pumps the message loop up to 400 times with 25 ms sleeps, about 10 s, then asserts the
        /// condition once more so a timeout fails the test.
        /// </summary>
        private static void waitFor(Func<bool> condition)
        {
            for (int i = 0; i < 400 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// The first control of type T on the main view panel, or null when that page is not shown.
        /// </summary>
        private T mainView<T>() where T : Control
        {
            return field<Panel>(form, "PNL_mainView").Controls.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Null when no sub-menu button has that text, which the delete test relies on.
        /// </summary>
        private Button subMenuButton(string text)
        {
            return field<Panel>(form, "PNL_barLeftSubMenu").Controls.OfType<Button>().FirstOrDefault(b => b.Text == text);
        }

        /// <summary>
        /// Adds a Timer interface through the page.
        /// </summary>
        private void addInterface()
        {
            UserControlInterface page = mainView<UserControlInterface>();
            ComboBox types = field<ComboBox>(page, "CB_IOTypes");
            // Two items appear once the GetIOs reply has filled the type list.
            waitFor(() => types.Items.Count == 2);
            types.SelectedItem = "Timer";
            // One row means the IOSingle reply for Timer, with its single Interval parameter, has
            // arrived.
            waitFor(() => field<DataGridView>(page, "DGV_IOParams").Rows.Count == 1);
            field<Button>(page, "BTN_addIO").PerformClick();
        }

        /// <summary>
        /// Adds camera "Cam" of type UVC on device cam0 and waits until its edit page replaces the
        /// interfaces page.
        /// </summary>
        private void addCamera()
        {
            UserControlInterface page = mainView<UserControlInterface>();
            ComboBox deviceTypes = field<ComboBox>(page, "CB_interfacePage_deviceType");
            waitFor(() => deviceTypes.Items.Contains("UVC"));
            deviceTypes.SelectedItem = "UVC";
            ComboBox devices = field<ComboBox>(page, "CB_cameraPage_devices");
            waitFor(() => devices.Items.Count == 1);
            devices.SelectedIndex = 0;
            field<TextBox>(page, "TB_cameraPage_modelName").Text = "Cam";
            field<Button>(page, "BTN_interfacePage_addCamera").PerformClick();
            waitFor(() => mainView<UserControlEditCamera>() != null);
        }

        /// <summary>
        /// Opens the device view from the camera edit page and returns that page.
        /// </summary>
        private UserControlEditCamera openCameraView()
        {
            UserControlEditCamera edit = mainView<UserControlEditCamera>();
            // Cleared first so the wait below sees only the DeviceParameterSet sent by this click.
            lock (requests)
                requests.Clear();
            field<Button>(edit, "BTN_openAnnotation").PerformClick();
            waitFor(() => lastRequest(ClassTCPPacketTypeJSON.PacketTypeJSON.DeviceParameterSet) != null);
            return edit;
        }

        [Fact]
        public void AddInterfaceSavesItsXmlAndOpensIt()
        {
            addInterface();

            XElement xml = XElement.Load(workDir + "/projects/P/interfaces/interface/Timer/Genius_interface.xml");
            Assert.Equal("Timer", xml.Element("interface").Element("interface_type").Value);
            // The server supplies no value for Interval, so "1000" here is the value the program
            // fills in itself.
            Assert.Equal("1000", xml.Descendants("interface_parameter_0_value").Single().Value);
            Assert.NotNull(subMenuButton("Timer"));
            Assert.NotNull(mainView<UserControlEditIO>());
        }

        [Fact]
        public void AddInterfaceWithUntypedParameterIsSaved()
        {
            // A fresh test class instance is made per test, so this change to ioParams affects
            // only this test.
            ioParams["Timer"]["Interval"] = null;
            addInterface();

            XElement xml = XElement.Load(workDir + "/projects/P/interfaces/interface/Timer/Genius_interface.xml");
            Assert.Equal("", xml.Descendants("interface_parameter_0_type").Single().Value);
        }

        [Fact]
        public void ChoosingTwoTypesQuicklyShowsOnlyTheLastTypesParameters()
        {
            UserControlInterface page = mainView<UserControlInterface>();
            ComboBox types = field<ComboBox>(page, "CB_IOTypes");
            DataGridView grid = field<DataGridView>(page, "DGV_IOParams");
            waitFor(() => types.Items.Count == 2);
            // Two selections in a row send two IOSingle requests before either reply comes back.
            types.SelectedItem = "Timer";
            types.SelectedItem = "DigitalOut";
            // Waits until both requests are recorded and the grid shows at least two rows.
            waitFor(() =>
            {
                lock (requests)
                    return requests.Count(r => r.Type == ClassTCPPacketTypeJSON.PacketTypeJSON.IOSingle) == 2 && grid.Rows.Count >= 2;
            });
            // Keeps pumping for about 1 s more so a late Timer reply would have time to overwrite
            // the grid.
            for (int i = 0; i < 40; i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }

            Assert.Equal(new[] { "Pin", "State" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
        }

        [Fact]
        public void EditedInterfaceValueIsSaved()
        {
            addInterface();
            UserControlEditIO edit = mainView<UserControlEditIO>();
            // Column 1, row 0 is the value cell of the first parameter, Interval.
            field<DataGridView>(edit, "DGV_IOParameters")[1, 0].Value = "250";
            field<Button>(edit, "BTN_updateIO").PerformClick();

            Assert.Equal("250", XElement.Load(workDir + "/projects/P/interfaces/interface/Timer/Genius_interface.xml").Descendants("interface_parameter_0_value").Single().Value);
        }

        [Fact]
        public void ClearedInterfaceValueIsSaved()
        {
            addInterface();
            UserControlEditIO edit = mainView<UserControlEditIO>();
            // A null cell must be saved as an empty value.
            field<DataGridView>(edit, "DGV_IOParameters")[1, 0].Value = null;
            field<Button>(edit, "BTN_updateIO").PerformClick();

            Assert.Equal("", XElement.Load(workDir + "/projects/P/interfaces/interface/Timer/Genius_interface.xml").Descendants("interface_parameter_0_value").Single().Value);
        }

        [Fact]
        public void AddCameraSavesStartParametersFromServer()
        {
            addCamera();

            XElement xml = XElement.Load(workDir + "/projects/P/interfaces/camera/Cam/Genius_camera.xml");
            Assert.Equal("cam0", xml.Element("camera").Element("device").Value);
            Assert.Equal("Exposure", xml.Descendants("start_parameter_0_name").Single().Value);
            // The pattern yields null when the payload is not a JObject, so a wrong payload fails
            // the assert instead of throwing.
            Assert.Equal("cam0", lastRequest(ClassTCPPacketTypeJSON.PacketTypeJSON.DeviceParameterStartGet).TranferJSONObj is JObject o ? (string)o["DeviceConnected"] : null);
        }

        [Fact]
        public void RenamedCameraIsSavedAndLoadedUnderItsNewName()
        {
            // Goes through the ClassProject API directly, without the UI.
            ClassProject.CameraDevice camera = FormMain.project.createCamera("UVC", "cam0", "Cam");
            FormMain.project.saveProject();
            FormMain.project.updateCamera(camera, "UVC", "cam0", "Top");
            FormMain.project.saveProject();

            ClassProject loaded = new ClassProject(workDir + "/projects/");
            Assert.True(loaded.loadProject("P"));
            // Only "Top" may come back; a leftover "Cam" folder would add a second camera.
            Assert.Equal(new[] { "Top" }, loaded.cameras.ConvertAll(c => c.deviceName));
        }

        [Fact]
        public void CameraViewStartsProgramAndStreamAndStopEndsBoth()
        {
            addCamera();
            UserControlEditCamera edit = openCameraView();
            // The process id is taken while the view runs so the test can later check it has
            // exited.
            int view = field<Process>(ClassAnnotationManager.getInstance(), "deviceView").Id;
            JObject stream = (JObject)lastRequest(ClassTCPPacketTypeJSON.PacketTypeJSON.StreamInitAndStart).TranferJSONObj;
            Assert.Equal(5000, (int)stream["Port"]);
            Assert.Equal("Exposure", (string)field<DataGridView>(edit, "DGV_cameraParams")[0, 0].Value);

            field<Button>(edit, "BTN_stopStreaming").PerformClick();
            // GetProcessById throws ArgumentException once no process has that id, so the view has
            // already ended when the click returns.
            Assert.Throws<ArgumentException>(() => Process.GetProcessById(view));
            waitFor(() => lastRequest(ClassTCPPacketTypeJSON.PacketTypeJSON.StreamStopAndDestroy) != null);
        }

        [Fact]
        public void UpdatedRuntimeParametersAreSavedAndSent()
        {
            addCamera();
            UserControlEditCamera edit = openCameraView();
            DataGridView grid = field<DataGridView>(edit, "DGV_cameraParams");
            // Cleared so the DeviceParameterSet checked below comes from the update, not from
            // opening the view.
            lock (requests)
                requests.Clear();
            grid[1, 0].Value = "20";
            field<Button>(edit, "BTN_updateParams").PerformClick();

            // The XML is read straight after the click, so it must be written synchronously; the
            // request is waited for below.
            Assert.Equal("20", XElement.Load(workDir + "/projects/P/interfaces/camera/Cam/Genius_camera.xml").Descendants("parameter_0_value").Single().Value);
            waitFor(() => lastRequest(ClassTCPPacketTypeJSON.PacketTypeJSON.DeviceParameterSet) != null);
            Assert.Equal("20", (string)((JObject)lastRequest(ClassTCPPacketTypeJSON.PacketTypeJSON.DeviceParameterSet).TranferJSONObj)["ListDevicePara"][0]["ParaValue"]);
        }

        [Fact]
        public void CameraPageShowsAndKeepsAllStartParameters()
        {
            addCamera();
            UserControlEditCamera edit = mainView<UserControlEditCamera>();
            // All three parameters from the DeviceParameterStartGet reply are listed.
            Assert.Equal(3, field<DataGridView>(edit, "DGV_startParams").Rows.Count);
            field<Button>(edit, "BTN_updateStartParams").PerformClick();

            // Index 2 is the third parameter, FrameRate, so the update kept the whole list.
            Assert.Equal("FrameRate", XElement.Load(workDir + "/projects/P/interfaces/camera/Cam/Genius_camera.xml").Descendants("start_parameter_2_name").Single().Value);
        }

        [Fact]
        public void SecondOpenShowsAndSendsAllRunParameters()
        {
            addCamera();
            openCameraView();
            // Back to the interfaces page, then into the same camera through its sub-menu button,
            // then the view is opened a second time.
            field<Button>(form, "BTN_mainMenu_interfaces").PerformClick();
            subMenuButton("Cam").PerformClick();
            UserControlEditCamera edit = openCameraView();

            Assert.Equal(3, field<DataGridView>(edit, "DGV_cameraParams").Rows.Count);
            Assert.Equal(3, ((JObject)lastRequest(ClassTCPPacketTypeJSON.PacketTypeJSON.DeviceParameterSet).TranferJSONObj)["ListDevicePara"].Count());
        }

        [Fact]
        public void LeavingCameraPageForInterfacePageStopsTheView()
        {
            addCamera();
            openCameraView();
            int view = field<Process>(ClassAnnotationManager.getInstance(), "deviceView").Id;
            // Cleared so the stop request checked below can only come from leaving the page.
            lock (requests)
                requests.Clear();
            field<Button>(form, "BTN_mainMenu_interfaces").PerformClick();

            Assert.Throws<ArgumentException>(() => Process.GetProcessById(view));
            waitFor(() => lastRequest(ClassTCPPacketTypeJSON.PacketTypeJSON.StreamStopAndDestroy) != null);
        }

        [Fact]
        public void DeleteFromMenuRemovesInterface()
        {
            addInterface();
            // Item 0 of the button's context menu is the delete command.
            subMenuButton("Timer").ContextMenuStrip.Items[0].PerformClick();

            Assert.False(Directory.Exists(workDir + "/projects/P/interfaces/interface/Timer"));
            Assert.Empty(FormMain.project.interfaces);
            Assert.Null(subMenuButton("Timer"));
        }
    }
}
