/*
 * Checks the Script step: the four script files a project produces, the script editor page and the
 * init and trigger text ClassProject generates. NewProject builds a project in a fresh temp folder
 * with one UVC camera "cam" on video0 and one Modbus interface "plc" without parameters, and
 * AddScreen adds a screen holding a viewport and a ROI with ids derived from a base number. Page
 * tests connect the program to a LoopbackServer, either with no reply or through Serve, which
 * answers every request with a fixed function list. Since the pages load on other threads, tests
 * pump messages through EditorTests.PumpUntil until the editor text appears before checking.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using Genius;
using Genius.TCP;
using Xunit;

namespace Genius.Tests
{
    [Collection("program")]
    public class ScriptTests
    {
        private static ClassProject NewProject()
        {
            // A unique folder per test with a trailing slash; each test deletes it at the end.
            string dir = Path.Combine(Path.GetTempPath(), "genius_script_" + Guid.NewGuid().ToString("N")) + "/";
            ClassProject project = new ClassProject(dir);
            project.loadProject("p");
            // The camera and interface folders are made by hand because the objects below are
            // added straight to the lists rather than through the create methods.
            Directory.CreateDirectory(dir + "p/interfaces/camera/cam");
            Directory.CreateDirectory(dir + "p/interfaces/interface/plc");
            project.cameras.Add(new ClassProject.CameraDevice { deviceType = "UVC", device = "video0", deviceName = "cam", cameraParamsStartTCP = new List<ClassTCPStructureJSON_TF_DevicesParameter>(), cameraParamsTCP = new List<ClassTCPStructureJSON_TF_DevicesParameter>() });
            project.interfaces.Add(new ClassProject.Interface { outputType = "Modbus", deviceName = "plc", parameters = new List<ClassProject.InterfaceParameter>() });
            return project;
        }

        // A screen with a viewport "View" (rndID firstId + 1) and a ROI "Key" (firstId + 2) in it.
        private static void AddScreen(ClassProject project, int firstId)
        {
            // A unit square whose corners the init script writes as the flat list
            // {0,0,1,0,1,1,0,1}.
            PointF[] points = { new PointF(0, 0), new PointF(1, 0), new PointF(1, 1), new PointF(0, 1) };
            ClassProject.ScreenData screen = new ClassProject.ScreenData { screenName = "S" + firstId, rois = new List<ClassProject.ROI>() };
            // The viewport gets firstId + 1 and the ROI firstId + 2; with firstId 20 that is 21
            // and 22, and the ROI names its parent "View" only by name.
            screen.rois.Add(new ClassProject.ROI { roiName = "View", rndID = firstId + 1, isViewport = true, parentViewport = "None", points = points });
            screen.rois.Add(new ClassProject.ROI { roiName = "Key", rndID = firstId + 2, parentViewport = "View", points = points });
            project.screens.Add(screen);
            Directory.CreateDirectory(project.projectDir + "p/screens/" + screen.screenName);
        }

        [Fact]
        public void ScriptStepWritesTheFourParts()
        {
            FormMain.project = NewProject();
            using (LoopbackServer server = new LoopbackServer())
            using (FormMain main = new FormMain())
            {
                Properties.Settings.Default.working_dir = FormMain.project.projectDir;
                Properties.Settings.Default.ip = "127.0.0.1";
                Properties.Settings.Default.port = server.Port;
                // A short 300 ms timeout, since the server has no Reply here and requests go
                // unanswered.
                Properties.Settings.Default.workfManag_Timeout_milisec = 300;
                main.Show();
                // Invokes the form's private click handler for the script menu button by name.
                EditorTests.Call(main, "BTN_mainMenu_script_Click", EditorTests.Field<Button>(main, "BTN_mainMenu_script"), EventArgs.Empty);
                // Lets the pages' load threads (the server gives no functions) finish on this form.
                Control page = EditorTests.Field<Panel>(main, "PNL_mainView").Controls[0];
                EditorTests.PumpUntil(() => EditorTests.Field<TreeView>(page, "TV_syntax").Nodes.Count > 0);
                // A condition that never holds makes this only pump for a fixed stretch, so late
                // work on the form finishes before the form is disposed.
                EditorTests.PumpUntil(() => false, 20);
            }

            string scripts = FormMain.project.projectDir + "p/scripts/";
            // No start parameters on the camera, so deviceInit gets only the type and the device.
            Assert.Contains("\tOpdra:deviceInit(\"UVC\", \"video0\")", File.ReadAllText(scripts + "opdra_init.osf"));
            // No interface parameters leave an empty last argument.
            Assert.Contains("Opdra:IOAdd(\"Modbus\", \"plc\", )", File.ReadAllText(scripts + "opdra_init.osf"));
            Assert.StartsWith("function opdra_trigger(", File.ReadAllText(scripts + "opdra_trigger.osf"));
            Assert.StartsWith("function opdra_destroy()", File.ReadAllText(scripts + "opdra_destroy.osf"));
            Assert.StartsWith("function opdra_event()", File.ReadAllText(scripts + "opdra_event.osf"));
            Directory.Delete(FormMain.project.projectDir, true);
        }

        [Fact]
        public void ScriptPartsSetTheEditorOnTheUIThread()
        {
            FormMain.project = NewProject();
            // The test thread, which creates and shows the pages, counts as the UI thread.
            int uiThread = Thread.CurrentThread.ManagedThreadId;
            using (LoopbackServer server = new LoopbackServer())
            {
                server.ConnectProgram(300);
                foreach (string part in new[] { "Trigger", "Destroy", "Event" })
                {
                    using (Form form = new Form())
                    {
                        UserControlScript page = new UserControlScript { scriptPart = part };
                        FastColoredTextBox tb = EditorTests.Field<FastColoredTextBox>(page, "TB_scriptPage_script");
                        bool offThread = false;
                        // Flags any repaint of the editor started from a thread other than the
                        // test thread.
                        tb.Invalidated += (s, e) => offThread |= Thread.CurrentThread.ManagedThreadId != uiThread;
                        form.Controls.Add(page);
                        form.Show();
                        EditorTests.PumpUntil(() => tb.Text.StartsWith("function"));
                        EditorTests.PumpUntil(() => false, 10);
                        // Each of the three parts must have loaded a script starting with
                        // "function".
                        Assert.StartsWith("function", tb.Text);
                        Assert.False(offThread, part);
                    }
                }
            }
            Directory.Delete(FormMain.project.projectDir, true);
        }

        [Fact]
        public void ScriptPageListsMethodsAfterOneWithoutGroup()
        {
            FormMain.project = NewProject();
            using (LoopbackServer server = new LoopbackServer())
            using (Form form = new Form())
            {
                ClassTCPStructureJSON_TF_LUAFunctions functions = new ClassTCPStructureJSON_TF_LUAFunctions();
                // "print" is the method without a group; "deviceOpen" comes after it and must
                // still be listed.
                functions.ListScriptMethods.Add(new ScriptMethod { methodName = "print", parameters = new Dictionary<string, string>() });
                functions.ListScriptMethods.Add(new ScriptMethod { methodName = "deviceOpen", parameters = new Dictionary<string, string>() });
                Serve(server, functions);
                UserControlScript page = new UserControlScript { scriptPart = "Init" };
                form.Controls.Add(page);
                form.Show();
                FastColoredTextBox tb = EditorTests.Field<FastColoredTextBox>(page, "TB_scriptPage_script");
                EditorTests.PumpUntil(() => tb.Text.StartsWith("function"));
                EditorTests.PumpUntil(() => false, 10);

                TreeView tree = EditorTests.Field<TreeView>(page, "TV_luaFunctions");
                // Only one top-level node, "device", so "print" gets no node of its own.
                Assert.Equal("device", tree.Nodes.Cast<TreeNode>().Single().Text);
                Assert.Equal("deviceOpen", tree.Nodes[0].Nodes[0].Text);
            }
            Directory.Delete(FormMain.project.projectDir, true);
        }

        /// <summary>
        /// Makes the server answer the function list request with functions, and connects the program.
        /// </summary>
        private static void Serve(LoopbackServer server, ClassTCPStructureJSON_TF_LUAFunctions functions)
        {
            // Every request gets the same function list, echoing the transfer id that
            // ClassTCP_Helper reads from the message.
            server.Reply = (type, msg) => new ClassTCPStructureJSON
            {
                Type = ClassTCPPacketTypeJSON.PacketTypeJSON.Response_LUA_Functions,
                TranferIDStructure = new ClassTCP_Helper().ProcessJSON(msg).TranferIDStructure,
                TranferJSONObj = functions
            };
            server.ConnectProgram();
        }

        [Fact]
        public void InitScriptGivesEachCameraItsOwnStartParametersAndJoinsRunParameters()
        {
            ClassProject project = NewProject();
            // The first camera gets start parameter a=1 and run parameter gain=5; cam2 gets b=2
            // and exposure=7.
            project.cameras[0].cameraParamsStartTCP.Add(new ClassTCPStructureJSON_TF_DevicesParameter { ParaName = "a", ParaValue = "1" });
            project.cameras[0].cameraParamsTCP.Add(new ClassTCPStructureJSON_TF_DevicesParameter { ParaName = "gain", ParaValue = "5" });
            project.createCamera("UVC", "video1", "cam2",
                new List<ClassTCPStructureJSON_TF_DevicesParameter> { new ClassTCPStructureJSON_TF_DevicesParameter { ParaName = "b", ParaValue = "2" } },
                new List<ClassTCPStructureJSON_TF_DevicesParameter> { new ClassTCPStructureJSON_TF_DevicesParameter { ParaName = "exposure", ParaValue = "7" } });

            project.generateInitScript();

            // cam2's deviceInit carries only its own start parameter "b=2", not a=1 from the first
            // camera.
            Assert.Contains("\tOpdra:deviceInit(\"UVC\", \"video1\", \"b=2\")", project.initScript);
            // Run parameters of all cameras are joined into one deviceSetParams call, in camera
            // order.
            Assert.Contains("\tOpdra:deviceSetParams(\"gain=5\", \"exposure=7\")", project.initScript);
            Directory.Delete(project.projectDir, true);
        }

        [Fact]
        public void InitScriptHangsRoiInTheViewportOfItsOwnScreen()
        {
            ClassProject project = NewProject();
            // Both screens have a viewport called "View", with ids 11 and 21.
            AddScreen(project, 10);
            AddScreen(project, 20);

            project.generateInitScript();

            // ROI 22 on screen S20 takes parent 21, the viewport of its own screen, not 11 from
            // S10.
            Assert.Contains("\tOpdra:roiAdd(22, \"Key\", {0,0,1,0,1,1,0,1}, 21)", project.initScript);
            Directory.Delete(project.projectDir, true);
        }

        [Fact]
        public void TriggerScriptUsesTheCleanedNameOfARenamedRoi()
        {
            ClassProject project = NewProject();
            AddScreen(project, 10);

            // 12 is the "Key" ROI of screen S10.
            project.setROIName(12, "Bolt head");
            project.generateTriggerScript();

            // "Bolt head" loses its space and becomes "Bolthead" both in the variable name and in
            // the string passed to roiNameToId.
            Assert.Contains("\troiBoltheadID = Opdra:roiNameToId(\"Bolthead\")", project.triggerScript);
            Directory.Delete(project.projectDir, true);
        }

        [Fact]
        public void AddFunctionAndAddSyntaxInsertAtTheCaret()
        {
            FormMain.project = NewProject();
            using (LoopbackServer server = new LoopbackServer())
            using (Form form = new Form())
            {
                ClassTCPStructureJSON_TF_LUAFunctions functions = new ClassTCPStructureJSON_TF_LUAFunctions();
                functions.ListScriptMethods.Add(new ScriptMethod { methodName = "deviceSetParams", description = "Sets parameters", parameters = new Dictionary<string, string> { { "name", "string" }, { "value", "int" } } });
                Serve(server, functions);
                UserControlScript page = new UserControlScript { scriptPart = "Init" };
                form.Controls.Add(page);
                form.Show();
                TreeView tree = EditorTests.Field<TreeView>(page, "TV_luaFunctions");
                FastColoredTextBox tb = EditorTests.Field<FastColoredTextBox>(page, "TB_scriptPage_script");
                EditorTests.PumpUntil(() => tree.Nodes.Count > 0 && tb.Text.StartsWith("function"));
                // Under Mono the tree shows the strip that the node had before the click, so a
                // second right click must leave the first one usable.
                TreeNodeMouseClickEventArgs right = new TreeNodeMouseClickEventArgs(tree.Nodes[0].Nodes[0], MouseButtons.Right, 1, 0, 0);
                EditorTests.Call(page, "TV_luaFunctions_NodeMouseClick", tree, right);
                ContextMenuStrip menu = right.Node.ContextMenuStrip;
                EditorTests.Call(page, "TV_luaFunctions_NodeMouseClick", tree, right);
                // The second right click must keep the strip built by the first, and must not
                // dispose it.
                Assert.Same(menu, right.Node.ContextMenuStrip);
                Assert.False(menu.IsDisposed);
                // The caret goes right before the deviceOpen line, where the call is to be
                // inserted.
                tb.SelectionStart = tb.Text.IndexOf("\tOpdra:deviceOpen");
                // Fills the two argument boxes of the add-function dialog, in parameter order, and
                // presses OK once the dialog opens.
                EditorTests.AnswerDialog(f => f is FormAddScriptFunction, f =>
                {
                    TextBox[] boxes = f.Controls.OfType<TextBox>().ToArray();
                    boxes[0].Text = "\"gain\"";
                    boxes[1].Text = "5";
                    f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                });
                menu.Items[0].PerformClick();

                // The call is inserted with its arguments at the caret, ahead of the existing
                // deviceOpen text.
                Assert.Contains("Opdra:deviceSetParams(\"gain\", 5)\tOpdra:deviceOpen()", tb.Text);
                // Editing the Init part also updates the project's init script.
                Assert.Equal(tb.Text, FormMain.project.initScript);

                TreeView syntax = EditorTests.Field<TreeView>(page, "TV_syntax");
                // The "If" node's right-click menu inserts an if block, again at a caret placed
                // before deviceOpen.
                right = new TreeNodeMouseClickEventArgs(syntax.Nodes.Cast<TreeNode>().First(n => n.Text == "If"), MouseButtons.Right, 1, 0, 0);
                EditorTests.Call(page, "TV_syntax_NodeMouseClick", syntax, right);
                menu = right.Node.ContextMenuStrip;
                EditorTests.Call(page, "TV_syntax_NodeMouseClick", syntax, right);
                tb.SelectionStart = tb.Text.IndexOf("\tOpdra:deviceOpen");
                menu.Items[0].PerformClick();
                Assert.Contains("if CONDITION then" + Environment.NewLine + Environment.NewLine + "\tend\tOpdra:deviceOpen()", tb.Text);
            }
            Directory.Delete(FormMain.project.projectDir, true);
        }
    }
}
