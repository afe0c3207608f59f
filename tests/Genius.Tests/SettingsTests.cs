using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Genius.JSON;
using Server;
using Xunit;

namespace Genius.Tests
{
    [Collection("program")]
    public class SettingsTests
    {
        private static string _newWorkingDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "genius_settings_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir + "/licence");
            Properties.Settings.Default.working_dir = dir;
            return dir;
        }

        [Fact]
        public async Task RefusedActivationWritesNoLicenceFile()
        {
            string licenceFile = _newWorkingDir() + "/licence/" + Properties.Settings.Default.key_xmlFile;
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

            ClassWorkflowManagement.Instance.AsyncActivateLicence();

            Assert.Same(served, await Task.WhenAny(served, Task.Delay(10000)));
            Assert.Contains("K-1", await served);
            await Task.Delay(500);
            listener.Close();
            Assert.False(File.Exists(licenceFile));
        }

        [Fact]
        public void EncryptedLicenceFileReadsBack()
        {
            string licenceFile = _newWorkingDir() + "/licence/" + Properties.Settings.Default.key_xmlFile;
            DateTime expiration = new DateTime(2031, 5, 1, 10, 0, 0);
            ClassWorkflowManagement.Instance.classJSONResult = new ClassJSONResult
            {
                SUCCESS = true,
                MSG = new List<ClassJSONResultMSG> { new ClassJSONResultMSG { activated_at = new DateTime(2030, 5, 1), expiration_date = expiration, firma = "Firm", name = "AnnaBerg", licence = "K-1", version = "1", expiration_time = 365 } }
            };

            Assert.True(ClassWorkflowManagement.Instance._createXMlFileLicence());

            Assert.DoesNotContain("K-1", File.ReadAllText(licenceFile));
            ClassLicence licence = ClassWorkflowManagement.Instance.GetLicence(licenceFile, true);
            Assert.Equal("K-1", licence.licence);
            Assert.Equal("Firm", licence.company);
            Assert.Equal(expiration, licence.expiration_date);
            Assert.Equal(365, licence.expiration_time);
        }

        [Fact]
        public void ServerSettingsSavedAndLoadedBack()
        {
            string config = _newWorkingDir() + "/config.xml";
            ClassServerSettings.Instance.IP = "10.1.2.3";
            ClassServerSettings.Instance.Port = 54321;
            ClassServerSettings.Instance.ScriptEnable = true;
            ClassServerSettings.Instance.InstanceServerSocektJoin = 77;
            Assert.True(ClassXML.Instance.UpdateFileServerSetting(config));
            ClassServerSettings.Instance.IP = "";
            ClassServerSettings.Instance.Port = 0;
            ClassServerSettings.Instance.ScriptEnable = false;
            ClassServerSettings.Instance.InstanceServerSocektJoin = 0;

            Assert.True(ClassServerSettingsManager.Instance.LoadSettingsServerBy(config));

            Assert.Equal("10.1.2.3", ClassServerSettings.Instance.IP);
            Assert.Equal(54321, ClassServerSettings.Instance.Port);
            Assert.True(ClassServerSettings.Instance.ScriptEnable);
            Assert.Equal(77, ClassServerSettings.Instance.InstanceServerSocektJoin);
        }

        /// <summary>
        /// Types address and port into the General page, clicks Connect and returns the indicator colour.
        /// </summary>
        internal static Color _connectOnGeneralPage(string Address, int Port)
        {
            UserControlSettingsGeneral page = new UserControlSettingsGeneral();
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            ((TextBox)typeof(UserControlSettingsGeneral).GetField("TB_general_serverSettings", flags).GetValue(page)).Text = Address;
            ((TextBox)typeof(UserControlSettingsGeneral).GetField("TB_general_serverPort", flags).GetValue(page)).Text = Port.ToString();
            typeof(UserControlSettingsGeneral).GetMethod("BTN_general_Connect_Click", flags).Invoke(page, new object[] { null, EventArgs.Empty });
            return ((PictureBox)typeof(UserControlSettingsGeneral).GetField("pictureBoxConnectDone", flags).GetValue(page)).BackColor;
        }

        [Fact]
        public void ConnectOnGeneralPageShowsConnection()
        {
            using (LoopbackServer server = new LoopbackServer())
            {
                Assert.Equal(Color.Green, _connectOnGeneralPage("127.0.0.1", server.Port));
            }
        }

        [Fact]
        public void ConnectToAddressWithLettersFailsWithoutCrash()
        {
            Assert.Equal(Color.Red, _connectOnGeneralPage("robotpc", 54000));
            Assert.False(ClassWorkflowManagement.Instance.TCPGeniusClient_isConnected());
        }
    }
}
