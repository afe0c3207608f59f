/*
 * xUnit tests that drive the Genius files page (UserControlFile) inside a real WinForms form,
 * calling its private handlers and reading its private fields through reflection. Each test
 * instance creates its own temporary working folder holding project "p" with files/a.lua, and
 * points the settings and FormMain.project at it. Dispose deletes the folder again. The helpers
 * reach non-public members, pump the message loop, and answer modal dialogs from a timer that
 * fires while the dialog blocks the test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using Genius;
using Xunit;

namespace Genius.Tests
{
    /// <summary>
    /// The settings and FormMain.project are static, and xUnit does not run tests of one collection
    /// in parallel, so tests in this collection cannot overwrite each other's working folder
    /// mid-test.
    /// </summary>
    [Collection("program")]
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the GUID gives each test a folder of its
        /// own.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "genius_files_" + Guid.NewGuid().ToString("N"));
        private readonly string file;

        /// <summary>
        /// A project "p" in a new working folder, with files/a.lua holding "x = 1".
        /// </summary>
        public EditorTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "projects", "p", "files"));
            file = Path.Combine(dir, "projects", "p", "files", "a.lua");
            File.WriteAllText(file, "x = 1");
            // Both assignments are global and outlive the test; each test sets them again in this
            // constructor.
            Properties.Settings.Default.working_dir = dir;
            FormMain.project = new ClassProject(dir + "/projects/") { projectName = "p" };
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Only non-public instance fields of the runtime type are found; a wrong name makes
        /// GetField return null, and the GetValue call then throws NullReferenceException.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal static void Call(object owner, string name, params object[] args)
        {
            // Invoke wraps any exception thrown by the handler in a TargetInvocationException, so
            // a failing handler shows up that way in the test output.
            owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// done is checked before each round, and the wait stops after rounds × 50 ms at most: the
        /// default of 100 rounds gives about 5 seconds.
        /// </summary>
        internal static void PumpUntil(Func<bool> done, int rounds = 100)
        {
            for (int i = 0; i < rounds && !done(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Runs answer on the first open form isIt picks, once a modal loop shows it.
        /// </summary>
        internal static void AnswerDialog(Func<Form, bool> isIt, Action<Form> answer)
        {
            // This is the WinForms timer, whose Tick runs on the UI thread inside the modal loop
            // of a shown dialog; that is how it can answer while the test's call is blocked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(isIt);
                if (form != null)
                {
                    // Stopping before answering makes the answer run only once, even if the form
                    // stays open afterwards.
                    timer.Stop();
                    answer(form);
                }
            };
            timer.Start();
        }

        [Fact]
        public void FilesPageOpensFileInTabAndSavesEdit()
        {
            using (Form form = new Form { Size = new Size(1000, 700) })
            {
                UserControlFile page = new UserControlFile();
                form.Controls.Add(page);
                form.Show();
                // The test passes the full path as the MenuItem's Name and the tab label as its
                // Tag.
                Call(page, "MenuItem_Click_OpenFile", new MenuItem { Name = file, Tag = "a.lua" }, EventArgs.Empty);
                TabControl tabs = Field<TabControl>(page, "tabControl_files");
                FastColoredTextBox tb = (FastColoredTextBox)tabs.SelectedTab.Controls[0];
                Assert.Equal("x = 1", tb.Text);
                tb.Text = "x = 2";
                // After an edit, the tab's label gains a trailing "*".
                Assert.Equal("a.lua*", tabs.SelectedTab.Text);

                tb.Text = "x = 12";
                Assert.Equal("a.lua*", tabs.SelectedTab.Text);
                // The answer must be registered before the click, because the click opens the
                // modal "Save" dialog and does not return until the dialog is answered.
                AnswerDialog(f => f.Text == "Save", f => f.DialogResult = DialogResult.Yes);
                Rectangle r = tabs.GetTabRect(0);
                // The click falls 15 px left of the first tab's right edge and 8 px down; the
                // asserts below expect this to save the file and close the tab.
                Call(page, "tabControl_files_MouseClick", tabs, new MouseEventArgs(MouseButtons.Left, 1, r.Right - 15, 8, 0));

                Assert.Equal("x = 12", File.ReadAllText(file));
                Assert.Equal(0, tabs.TabCount);
            }
        }

        [Fact]
        public void FilesPageTellsTabsApartByPath()
        {
            // This second file has the same name, a.lua, so only its path can tell its tab apart
            // from the first.
            string other = Path.Combine(dir, "projects", "p", "files", "sub", "a.lua");
            Directory.CreateDirectory(Path.GetDirectoryName(other));
            File.WriteAllText(other, "y = 1");
            using (Form form = new Form { Size = new Size(1000, 700) })
            {
                UserControlFile page = new UserControlFile();
                form.Controls.Add(page);
                form.Show();
                TabControl tabs = Field<TabControl>(page, "tabControl_files");
                Call(page, "MenuItem_Click_OpenFile", new MenuItem { Name = file, Tag = "a.lua" }, EventArgs.Empty);
                ((FastColoredTextBox)tabs.SelectedTab.Controls[0]).Text = "x = 12";
                // Opening the same path again reuses the existing tab, even while that tab holds
                // unsaved edits.
                Call(page, "MenuItem_Click_OpenFile", new MenuItem { Name = file, Tag = "a.lua" }, EventArgs.Empty);
                Assert.Equal(1, tabs.TabCount);

                Call(page, "MenuItem_Click_OpenFile", new MenuItem { Name = other, Tag = "a.lua" }, EventArgs.Empty);
                Assert.Equal(2, tabs.TabCount);
                Assert.Equal("a.lua", tabs.SelectedTab.Text);
                Assert.Equal("y = 1", ((FastColoredTextBox)tabs.SelectedTab.Controls[0]).Text);
            }
        }

        [Fact]
        public void FilesPageComingBackOpensFileAgain()
        {
            using (Form form = new Form { Size = new Size(1000, 700) })
            {
                form.Show();
                foreach (int visit in new[] { 1, 2 })
                {
                    UserControlFile page = new UserControlFile();
                    // Each visit puts a fresh page on the same form, and each fresh page must open
                    // its own tab.
                    form.Controls.Clear();
                    form.Controls.Add(page);
                    Call(page, "MenuItem_Click_OpenFile", new MenuItem { Name = file, Tag = "a.lua" }, EventArgs.Empty);
                    Assert.Equal(1, Field<TabControl>(page, "tabControl_files").TabCount);
                }
            }
        }
    }
}
