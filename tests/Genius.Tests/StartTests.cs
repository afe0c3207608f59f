/*
 * Each test starts a fresh FormMain against a temporary working folder and its own LoopbackServer,
 * then drives it like a user. Controls are found by their private field names through reflection
 * and clicked, and the test checks folders, enabled buttons, the page shown and the messages the
 * program displayed. An open modal dialog blocks the click that opened it. So Answer queues the
 * replies before the click, and a WinForms timer, ticking on the UI thread inside the dialog's
 * message loop, closes each dialog with the next reply. The static FormMain.project and
 * projectName outlive a test, so they are reset both in the constructor and in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Genius.Properties;
using Genius.TCP;
using Xunit;

namespace Genius.Tests
{
    /// <summary>
    /// The main window and the project jobs of its welcome page, clicked as a user would. Dialogs
    /// are answered by a timer: a message box by its button text, a file or folder dialog by a path.
    /// </summary>
    [Collection("program")]
    public class StartTests : IDisposable
    {
        /// <summary>
        /// The server is made per test, and the constructor writes its port into the settings
        /// before the form starts and connects.
        /// </summary>
        private readonly LoopbackServer _server = new LoopbackServer();
        private readonly string _workingDir = Path.Combine(Path.GetTempPath(), "genius-start-" + Guid.NewGuid().ToString("N"));
        private FormMain _form;

        public StartTests()
        {
            Directory.CreateDirectory(_workingDir);
            Settings.Default.working_dir = _workingDir;
            Settings.Default.ip = "127.0.0.1";
            Settings.Default.port = _server.Port;
            // The short timeout ends quickly any request the server leaves unanswered; its Reply
            // is unset here.
            Settings.Default.workfManag_Timeout_milisec = 300;
            // The path climbs five folders up from the test assembly's folder to reach the
            // AnnotationCVT build under stubs.
            Settings.Default.annotation_dir = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(StartTests).Assembly.Location), "../../../../../stubs/AnnotationCVT/bin/Debug/net48"));
            Settings.Default.annotation_filename = "AnnotationCVT.exe";
            FormMain.project = null;
            FormMain.projectName = "";
        }

        public void Dispose()
        {
            // Any modal question raised while the form closes is answered with the queued No.
            if (_form != null && !_form.IsDisposed)
            {
                Answer("No");
                _form.Close();
            }
            FormMain.project = null;
            FormMain.projectName = "";
            // Disposing the server also stops the program's TCP client (see
            // LoopbackServer.Dispose).
            _server.Dispose();
            Directory.Delete(_workingDir, true);
        }

        /// <summary>
        /// GetField with NonPublic does not return private fields declared on a base class, so the
        /// loop walks up the base types until one declares the field. If no type declares it, type
        /// becomes null and the lookup throws.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private FormMain Start()
        {
            _form = new FormMain();
            _form.Show();
            // DoEvents runs the queued window messages, such as those from showing the form,
            // before the test inspects it.
            Application.DoEvents();
            return _form;
        }

        /// <summary>Starts the program and waits until its status label says "Connected".</summary>
        private ToolStripStatusLabel StartConnected()
        {
            Start();
            ToolStripStatusLabel status = Field<ToolStripStatusLabel>(_form, "toolStripStatusLabelConnect");
            // Polls for at most 200 × 25 ms = 5 s and pumps messages each round so the label can
            // be updated. The label is returned even if it never says Connected; callers assert on
            // it.
            for (int i = 0; i < 200 && status.Text != "Connected"; i++)
            {
                Thread.Sleep(25);
                Application.DoEvents();
            }
            return status;
        }

        private Control MainView()
        {
            // The main panel holds the current page as its first control.
            return Field<Panel>(_form, "PNL_mainView").Controls[0];
        }

        private UserControlWelcomePage Welcome()
        {
            return (UserControlWelcomePage)MainView();
        }

        private void Click(object owner, string name)
        {
            // Unlike Field, this looks the field up only on the owner's own type. A menu item and
            // a button each have their own PerformClick, so the two cases are handled apart.
            object c = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
            if (c is ToolStripItem)
            {
                ((ToolStripItem)c).PerformClick();
            }
            else
            {
                ((Button)c).PerformClick();
            }
            Application.DoEvents();
        }

        private string[] Listed()
        {
            // The items are returned as strings, in the combo box's order.
            return Field<ComboBox>(Welcome(), "CB_welcome_loadProject").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        private void CreateProject(string name)
        {
            Field<TextBox>(Welcome(), "TB_welcome_projectName").Text = name;
            Click(Welcome(), "BTN_welcome_createProject");
        }

        private void Select(string name)
        {
            Field<ComboBox>(Welcome(), "CB_welcome_loadProject").SelectedItem = name;
        }

        /// <summary>
        /// These are static because the timer is created only once, on first use, and then keeps
        /// running across tests. A tick with an empty queue does nothing.
        /// </summary>
        private static readonly Queue<string> _answers = new Queue<string>();
        private static readonly List<string> _said = new List<string>();
        private static System.Windows.Forms.Timer _answerTimer;

        /// <summary>Answers the next modal dialogs in turn; drops answers not yet used.</summary>
        private static void Answer(params string[] answers)
        {
            // Clearing both lists drops any answers a previous step left unused, so they cannot
            // close this step's dialogs, and leaves _said with only the messages shown from here
            // on.
            _answers.Clear();
            _said.Clear();
            answers.ToList().ForEach(_answers.Enqueue);
            if (_answerTimer == null)
            {
                _answerTimer = new System.Windows.Forms.Timer { Interval = 100 };
                _answerTimer.Tick += (s, e) => AnswerOpenDialog();
                _answerTimer.Start();
            }
        }

        private static void AnswerOpenDialog()
        {
            // The last visible modal form is taken as the dialog opened most recently.
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Visible && o.Modal);
            if (f == null || _answers.Count == 0)
            {
                return;
            }
            // A modal form without an "owner" field is handled as the program's message box: its
            // msgbox_text is recorded, and the button whose caption matches the answer is clicked.
            // Any other form is handled as the host of a file or folder dialog.
            FieldInfo owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
            if (owner == null)
            {
                _said.Add(Field<string>(f, "msgbox_text"));
                string text = _answers.Dequeue();
                // Removing "&" lets an answer such as "Yes" match a caption like "&Yes". First
                // throws if no button matches.
                f.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
                return;
            }
            object dialog = owner.GetValue(f);
            if (dialog is FileDialog)
            {
                // The path is typed into the dialog's file name box and its open/save button is
                // clicked, as a user would do.
                Field<ComboBox>(dialog, "fileNameComboBox").Text = _answers.Dequeue();
                Field<Button>(dialog, "openSaveButton").PerformClick();
                return;
            }
            ((FolderBrowserDialog)dialog).SelectedPath = _answers.Dequeue();
            // Setting DialogResult closes the modal folder dialog with OK and the path set just
            // above.
            f.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Path.Combine skips an empty part, so Projects() is the projects folder itself.
        /// Projects("line-3/scripts") is that project's scripts folder.
        /// </summary>
        private string Projects(string name = "")
        {
            return Path.Combine(_workingDir, "projects", name);
        }

        [Fact]
        public void Start_ShowsWelcomePageVersionAndFoldersAndConnects()
        {
            ToolStripStatusLabel status = StartConnected();

            Assert.Equal("Connected", status.Text);
            Assert.IsType<UserControlWelcomePage>(MainView());
            Assert.Equal("V 1.0.0.0", Field<ToolStripTextBox>(_form, "toolStripTextBoxVersion").Text);
            Assert.False(Field<Button>(_form, "BTN_mainMenu_roi").Enabled);
            // Starting the program creates the import and licence folders in the working folder.
            Assert.True(Directory.Exists(Path.Combine(_workingDir, "import")));
            Assert.True(Directory.Exists(Path.Combine(_workingDir, "licence")));
        }

        [Fact]
        public void ConnectToPortWithoutServer_ShowsNotConnected()
        {
            ToolStripStatusLabel status = StartConnected();
            // The free port is released again right away, so nothing listens there and the
            // connection attempt must fail.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            Assert.Equal(System.Drawing.Color.Red, SettingsTests._connectOnGeneralPage("127.0.0.1", port));
            // DoEvents lets the status label take the change before it is checked.
            Application.DoEvents();
            Assert.Equal("Not connected", status.Text);
        }

        [Fact]
        public void CreateProject_MakesFoldersEnablesMenusAndShowsHelp()
        {
            Start();
            CreateProject("line-3");

            Assert.Equal("line-3", FormMain.projectName);
            Assert.True(Directory.Exists(Projects("line-3/scripts")));
            Assert.True(Field<Button>(_form, "BTN_mainMenu_roi").Enabled);
            Assert.IsType<UserControlHelpPictures>(MainView());
        }

        [Fact]
        public void CreateProject_RejectsNameOutsideAllowedCharacters()
        {
            Start();
            Answer("OK");
            // The space is not an allowed character. The queued OK closes the warning, and not
            // even the projects folder gets created.
            CreateProject("line 3");

            Assert.Equal("", FormMain.projectName);
            Assert.False(Directory.Exists(Projects()));
        }

        [Fact]
        public void CreateProject_ThatFailsSaysWhy()
        {
            Start();
            Answer("OK");
            // A 300-character name is too long for a folder name, so creating it fails. Single
            // also checks that exactly one message was shown.
            CreateProject(new string('a', 300));

            Assert.StartsWith("Could not create project", _said.Single());
        }

        [Fact]
        public void CreateProject_AfterLoadingAnotherStartsWithNoStepDone()
        {
            // The four empty opdra_*.osf files in scripts are what make loading set scriptDone, as
            // the next assertion confirms.
            Directory.CreateDirectory(Projects("alpha/scripts"));
            foreach (string part in new[] { "init", "trigger", "destroy", "event" })
            {
                File.WriteAllText(Projects("alpha/scripts/opdra_" + part + ".osf"), "");
            }
            Start();
            Select("alpha");
            Click(Welcome(), "BTN_welcome_continue");
            Assert.True(FormMain.scriptDone);
            // The Yes answers the question the Project button asks before it closes the open
            // project.
            Answer("Yes");
            Click(_form, "BTN_mainMenu_Project");
            CreateProject("beta");

            Assert.False(FormMain.scriptDone);
        }

        [Fact]
        public void LoadProject_ListsFolderNamesAndOpensTheSelected()
        {
            Directory.CreateDirectory(Projects("alpha"));
            Directory.CreateDirectory(Projects("beta"));
            Start();
            // The listing order is not relied on, so the names are sorted before comparing.
            Assert.Equal(new[] { "alpha", "beta" }, Listed().OrderBy(n => n));

            Select("beta");
            Click(Welcome(), "BTN_welcome_continue");

            Assert.Equal("beta", FormMain.project.projectName);
            // Opening a project must not add any folder under projects.
            Assert.Equal(2, Directory.GetDirectories(Projects()).Length);
            Assert.IsType<UserControlHelpPictures>(MainView());
        }

        [Fact]
        public void LoadProject_ThatFailsSaysWhy()
        {
            Directory.CreateDirectory(Projects("beta"));
            // A file where the project's scripts folder belongs.
            File.WriteAllText(Projects("beta/scripts"), "");
            Start();
            Answer("OK");
            // Nothing is selected explicitly; beta is the only project listed.
            Click(Welcome(), "BTN_welcome_continue");

            Assert.StartsWith("Could not load project", _said.Single());
            // After the failure the welcome page stays shown.
            Assert.IsType<UserControlWelcomePage>(MainView());
        }

        [Fact]
        public void DeleteProject_RemovesTheSelectedFolder()
        {
            Directory.CreateDirectory(Projects("alpha"));
            Directory.CreateDirectory(Projects("beta"));
            Start();
            Select("beta");
            Answer("Yes");
            Click(Welcome(), "BTN_deleteProject");

            Assert.False(Directory.Exists(Projects("beta")));
            Assert.Equal(new[] { "alpha" }, Listed());
        }

        [Fact]
        public void DeleteProject_IsOffWhileNoProjectIsListed()
        {
            Directory.CreateDirectory(Projects());
            Start();
            // The OK is only a guard: _said must stay empty, which shows that no box appeared.
            Answer("OK");
            Click(Welcome(), "BTN_deleteProject");

            Assert.Empty(_said);
            Assert.True(Directory.Exists(Projects()));
        }

        [Fact]
        public void DeleteProject_ThatIsAlreadyGoneSaysWhy()
        {
            Directory.CreateDirectory(Projects("alpha"));
            Directory.CreateDirectory(Projects("beta"));
            Start();
            // The folder is removed after the list was filled, so beta is still listed. Yes
            // confirms the delete and OK closes the error, so the error is the last message
            // recorded.
            Directory.Delete(Projects("beta"));
            Select("beta");
            Answer("Yes", "OK");
            Click(Welcome(), "BTN_deleteProject");

            Assert.StartsWith("Could not delete project", _said.Last());
        }

        [Fact]
        public void ImportProject_ExtractsTheZipAsProjectNamedAfterIt()
        {
            string zip = MakeZip("gamma");
            Start();
            // The zip path answers the file dialog and OK closes the message that follows. The
            // project takes the zip's file name without its extension.
            Answer(zip, "OK");
            Click(Welcome(), "BTN_import_Project");

            Assert.True(File.Exists(Projects("gamma/Genius_Content.xml")));
            Assert.Equal(new[] { "gamma" }, Listed());
        }

        [Fact]
        public void Start_ImportsZipsFromTheImportFolder()
        {
            string zip = MakeZip("delta");
            Directory.CreateDirectory(Path.Combine(_workingDir, "import"));
            // The zip is moved into the import folder before the program starts, so the start
            // picks it up.
            File.Move(zip, Path.Combine(_workingDir, "import", "delta.zip"));
            Start();

            Assert.True(File.Exists(Projects("delta/Genius_Content.xml")));
            Assert.Equal(new[] { "delta" }, Listed());
        }

        [Fact]
        public void ExportProject_WritesOpfZipToTheChosenFolder()
        {
            Start();
            CreateProject("epsilon");
            string target = Path.Combine(_workingDir, "out");
            Directory.CreateDirectory(target);
            // The folder path answers the folder dialog. The export is named "OPF_" followed by
            // the project name.
            Answer(target, "OK");
            Click(_form, "exportProjectToolStripMenuItem");

            using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(target, "OPF_epsilon.zip")))
            {
                Assert.Contains(zip.Entries, en => en.FullName.StartsWith("scripts"));
            }
        }

        [Fact]
        public void ProjectButton_ClosesTheProjectAndShowsWelcomePage()
        {
            Start();
            CreateProject("zeta");
            Answer("Yes");
            Click(_form, "BTN_mainMenu_Project");

            Assert.Null(FormMain.project);
            Assert.False(Field<Button>(_form, "BTN_mainMenu_roi").Enabled);
            Assert.IsType<UserControlWelcomePage>(MainView());

            Select("zeta");
            Answer("Yes");
            Click(Welcome(), "BTN_deleteProject");
            Assert.False(Directory.Exists(Projects("zeta")));
        }

        [Fact]
        public void Exit_StopsStreamSavesOnYesAndStopsClient()
        {
            Start();
            // Waits up to 5 s for the client to connect. The test later needs the server to have
            // received StreamStopAndDestroy, which can only arrive over that connection.
            for (int i = 0; i < 200 && !ClassWorkflowManagement.Instance.TCPGeniusClient_isConnected(); i++)
            {
                Thread.Sleep(25);
            }
            CreateProject("eta");
            // The content file is deleted so that finding it again after Yes proves Exit saved the
            // project.
            File.Delete(Projects("eta/Genius_Content.xml"));
            Answer("Yes");
            Click(_form, "exitToolStripMenuItem");

            Assert.True(_form.IsDisposed);
            Assert.True(File.Exists(Projects("eta/Genius_Content.xml")));
            // Received is filled on the connection's thread under the same lock, so it is read
            // under the lock too.
            lock (_server.Received)
            {
                Assert.Contains(_server.Received, m => new ClassTCP_Helper().ProcessJSON(m).Type == ClassTCPPacketTypeJSON.PacketTypeJSON.StreamStopAndDestroy);
            }
            Assert.False(ClassWorkflowManagement.Instance.TCPGeniusClient_isConnected());
        }

        [Fact]
        public void Upload_WithoutLicenceSaysNotPossibleAndSendsNothing()
        {
            Start();
            CreateProject("theta");
            // What the Interfaces step's add button calls; without an interface Upload stops before the licence.
            FormMain.project.createInterface("Out", "DigitalOut", new List<ClassProject.InterfaceParameter>());
            Click(_form, "BTN_mainMenu_upload");
            // The two OKs close the two boxes Upload shows; the last message must be "Upload not
            // possible!".
            Answer("OK", "OK");
            Click(MainView(), "BTN_uploadPage_upload");

            Assert.Equal("Upload not possible!", _said.Last());
            lock (_server.Received)
            {
                // The two bytes at offset 4 of each received message are read as its packet type;
                // none may be a file transfer.
                Assert.DoesNotContain(_server.Received, m => BitConverter.ToInt16(m, 4) == (short)ClassTCPPacketType.PacketType.FileTransfer);
            }
        }

        /// <summary>
        /// CreateFromDirectory puts the folder's content at the root of the zip, so an import
        /// leaves Genius_Content.xml directly in the project folder. The zip is written as name.zip
        /// in the working folder.
        /// </summary>
        private string MakeZip(string name)
        {
            string source = Path.Combine(_workingDir, "src", name);
            Directory.CreateDirectory(source);
            File.WriteAllText(Path.Combine(source, "Genius_Content.xml"), "<root/>");
            string zip = Path.Combine(_workingDir, name + ".zip");
            ZipFile.CreateFromDirectory(source, zip);
            return zip;
        }
    }
}
