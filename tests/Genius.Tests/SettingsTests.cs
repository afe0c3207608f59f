/*
 * Checks licence activation against a local HTTP listener, saving and reloading the server
 * settings page, and the Connect button of the general page. xUnit builds the class anew for each
 * test, so each test gets its own temporary working folder with a licence subfolder, and Dispose
 * deletes it again. The "program" collection keeps these tests from running in parallel with the
 * other classes that share the program's singletons and settings. _connectOnGeneralPage is also
 * used by StartTests to read the connection indicator.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Server;
using Xunit;

namespace Genius.Tests
{
    [Collection("program")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// The "N" format writes the Guid as 32 hex digits without dashes, which gives a fresh
        /// folder name for every test.
        /// </summary>
        private readonly string _workingDir = Path.Combine(Path.GetTempPath(), "genius_settings_" + Guid.NewGuid().ToString("N"));

        public SettingsTests()
        {
            // Creating the licence subfolder also creates the working folder itself; the
            // activation test looks for the licence file inside it.
            Directory.CreateDirectory(_workingDir + "/licence");
            // The setting is process-wide, so each test sets it again to point the program at its
            // own folder.
            Properties.Settings.Default.working_dir = _workingDir;
        }

        public void Dispose()
        {
            // The delete is recursive, so it also removes the licence folder and anything the
            // program wrote into it.
            Directory.Delete(_workingDir, true);
        }

        [Fact]
        public async Task RefusedActivationWritesNoLicenceFile()
        {
            string licenceFile = _workingDir + "/licence/" + Properties.Settings.Default.key_xmlFile;
            // Binding to port 0 lets the system choose a free port. The listener is stopped at
            // once so that HttpListener, whose prefix needs a concrete port, can take that port.
            TcpListener freePort = new TcpListener(IPAddress.Loopback, 0);
            freePort.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)freePort.LocalEndpoint).Port + "/";
            freePort.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // Refuses although the status is OK and a licence record is attached.
            Task<string> served = Task.Run(() =>
            {
                // GetContext blocks until one request arrives, so this task serves exactly one
                // request. It returns the request body so the test can check what the program
                // sent.
                HttpListenerContext context = listener.GetContext();
                string request = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] reply = Encoding.UTF8.GetBytes("{\"SUCCESS\":false,\"MSG\":[{\"licence\":\"K-1\",\"expiration_time\":30}]}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
                return request;
            });
            ClassWorkflowManagement.Instance.keyName = "AnnaBerg";
            ClassWorkflowManagement.Instance.keyCompany = "Firm";
            ClassWorkflowManagement.Instance.keyLicence = "K-1";
            ClassWorkflowManagement.Instance.keyUrl = url;

            // The activation runs in the background; the test waits on the served task instead of
            // on this call.
            ClassWorkflowManagement.Instance.AsyncActivateLicence();

            // WhenAny returns whichever task finishes first, so the assertion passes only if the
            // request arrived before the 10 s delay ran out.
            Assert.Same(served, await Task.WhenAny(served, Task.Delay(10000)));
            Assert.Contains("K-1", await served);
            // The pause gives the program time to handle the reply, and to write any licence file,
            // before the file is checked.
            await Task.Delay(500);
            listener.Close();
            Assert.False(File.Exists(licenceFile));
        }

        [Fact]
        public void ServerSettingsSavedAndLoadedBack()
        {
            // Shown as FormMain's Settings > Server Settings menu shows it: added to a shown form.
            using (Form form = new Form())
            {
                UserControlSettingsServer page = new UserControlSettingsServer();
                form.Controls.Add(page);
                form.Show();
                EditorTests.Field<TextBox>(page, "TB_server_ip").Text = "10.1.2.3";
                EditorTests.Field<TextBox>(page, "TB_server_port").Text = "54321";
                EditorTests.Field<TextBox>(page, "TB_server_socketJoin").Text = "77";
                EditorTests.Field<CheckBox>(page, "ChB_server_scriptEnable").Checked = true;
                string said = null;
                // The answer is set up before Save is clicked, because the click opens a modal box
                // and only returns once that box is closed.
                EditorTests.AnswerDialog(f => f.Modal, f =>
                {
                    said = EditorTests.Field<string>(f, "msgbox_text");
                    // The box is closed with its first button.
                    f.Controls.OfType<Button>().First().PerformClick();
                });
                EditorTests.Field<Button>(page, "BTN_server_save").PerformClick();
                Assert.Equal("Server settings saved!", said);
                // The values in memory are dropped, as at the next start of the program.
                ClassServerSettings.Instance.IP = "";
                ClassServerSettings.Instance.Port = 0;
                ClassServerSettings.Instance.ScriptEnable = false;
                ClassServerSettings.Instance.InstanceServerSocektJoin = 0;

                // The memory values were cleared just above, so the fields can only show the saved
                // values if Load reads them back from storage.
                EditorTests.Field<Button>(page, "BTN_server_load").PerformClick();

                Assert.Equal("10.1.2.3", EditorTests.Field<TextBox>(page, "TB_server_ip").Text);
                Assert.Equal("54321", EditorTests.Field<TextBox>(page, "TB_server_port").Text);
                Assert.Equal("77", EditorTests.Field<TextBox>(page, "TB_server_socketJoin").Text);
                Assert.True(EditorTests.Field<CheckBox>(page, "ChB_server_scriptEnable").Checked);
            }
        }

        /// <summary>
        /// Types address and port into the General page, clicks Connect and returns the indicator colour.
        /// </summary>
        internal static Color _connectOnGeneralPage(string Address, int Port)
        {
            // The page is never shown. Its private Connect handler is therefore called directly
            // through reflection, with a null sender.
            UserControlSettingsGeneral page = new UserControlSettingsGeneral();
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            ((TextBox)typeof(UserControlSettingsGeneral).GetField("TB_general_serverSettings", flags).GetValue(page)).Text = Address;
            ((TextBox)typeof(UserControlSettingsGeneral).GetField("TB_general_serverPort", flags).GetValue(page)).Text = Port.ToString();
            typeof(UserControlSettingsGeneral).GetMethod("BTN_general_Connect_Click", flags).Invoke(page, new object[] { null, EventArgs.Empty });
            // The tests expect Green after a connection and Red after a failed one.
            return ((PictureBox)typeof(UserControlSettingsGeneral).GetField("pictureBoxConnectDone", flags).GetValue(page)).BackColor;
        }

        [Fact]
        public void ConnectOnGeneralPageShowsConnection()
        {
            using (LoopbackServer server = new LoopbackServer())
            {
                // LoopbackServer accepts one client on a free loopback port, so the connection
                // here should succeed.
                Assert.Equal(Color.Green, _connectOnGeneralPage("127.0.0.1", server.Port));
            }
        }

        [Fact]
        public void ConnectToAddressWithLettersFailsWithoutCrash()
        {
            // An address made of letters must turn the indicator Red without an exception escaping
            // the handler, and must leave the shared client disconnected.
            Assert.Equal(Color.Red, _connectOnGeneralPage("robotpc", 54000));
            Assert.False(ClassWorkflowManagement.Instance.TCPGeniusClient_isConnected());
        }
    }
}
