/*
 * Builds a small project on disk that looks like the annotation program's output and checks the
 * two screen pages against it. makeProject writes a full image, a 200x100 preview and an
 * annotation XML with two marks, then loads "P" into FormMain.project, which both tests use. The
 * first test adds a screen through UserControlScreen and checks the screen folder, the ROI names
 * and the screenDone flag; the second edits ROIs through UserControlEditScreen and checks they
 * survive a save and reload.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Genius.Tests
{
    public class ScreenTests
    {
        /// <summary>
        /// A project "P" whose Annotation/data/gen/ holds what the annotation program writes:
        /// img.jpg, img_preview.jpg (200x100) and img.xml with two marks.
        /// </summary>
        private static string makeProject()
        {
            // Random folder name with a trailing slash, since the paths below are joined by plain
            // concatenation.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";
            string gen = dir + "P/Annotation/data/gen/";
            Directory.CreateDirectory(gen);
            new Bitmap(400, 200).Save(gen + "img.jpg", ImageFormat.Jpeg);
            new Bitmap(200, 100).Save(gen + "img_preview.jpg", ImageFormat.Jpeg);
            // Mark0 becomes an "Area" ROI; Mark1's class name "Key (1)" is there to test how names
            // with spaces and brackets are cleaned.
            File.WriteAllText(gen + "img.xml", "<A><TrainSetIdx>2</TrainSetIdx><MarkCount>2</MarkCount>" +
                "<Mark0><ClassId>1</ClassId><ClassName>Area</ClassName><Points>0 0 100 0 100 50 0 50.5</Points><RndID>11</RndID></Mark0>" +
                "<Mark1><ClassId>2</ClassId><ClassName>Key (1)</ClassName><Points>10 10 20 10 20 20 10 20</Points><RndID>12</RndID></Mark1></A>");
            FormMain.project = new ClassProject(dir);
            Assert.True(FormMain.project.loadProject("P"));
            return dir;
        }

        private static T find<T>(Control parent, string name) where T : Control
        {
            // Searches child controls recursively and takes the first match; a missing name throws
            // IndexOutOfRangeException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void AddScreenPageWritesScreenAndMarksRoiStepDone()
        {
            string dir = makeProject();
            FormMain.screenDone = false;
            using (Form form = new Form())
            {
                Panel mainMenu = new Panel();
                Panel subMenu = new Panel();
                UserControlScreen page = new UserControlScreen();
                page.SetMainMenu(mainMenu);
                page.SetSubMenuPanel(subMenu);
                form.Controls.AddRange(new Control[] { mainMenu, subMenu, page });
                form.Show();
                // A failing add shows a message box; it is closed so the test fails instead of hanging.
                Timer closer = new Timer { Interval = 500, Enabled = true };
                form.Disposed += (s, e) => closer.Dispose();
                closer.Tick += (s, e) => { foreach (Form open in Application.OpenForms) if (open != form) open.Close(); };

                // The space in the name shows up as an underscore in the screen folder,
                // "Home_screen".
                find<TextBox>(page, "TB_screenName").Text = "Home screen";
                find<ComboBox>(page, "CB_screenImage").SelectedItem = "img";
                find<Button>(page, "BTN_addScreen").PerformClick();
            }

            Assert.True(File.Exists(dir + "P/screens/Home_screen/Genius_roi.xml"));
            Assert.True(FormMain.screenDone);
            // "Key (1)" is stored as "Key_1".
            Assert.Equal(new[] { "Area", "Key_1" }, FormMain.project.screens[0].rois.ConvertAll(r => r.roiName));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ScreenEditedInEditPageSurvivesSaveAndLoad()
        {
            string dir = makeProject();
            // The screen's image is taken from the 200x100 preview rather than the 400x200
            // img.jpg, as the last assert checks.
            ClassProject.ScreenData screen = FormMain.project.createScreen("S", dir + "P/Annotation/data/gen/img.xml", "img_preview", true);
            using (Form form = new Form())
            {
                UserControlEditScreen page = new UserControlEditScreen();
                page.setScreenCollection(screen);
                form.Controls.Add(page);
                form.Show();

                ListBox rois = find<ListBox>(page, "LB_rois");
                // ROI 0 becomes a 640x480 viewport named "View", then ROI 1 is hung inside it.
                rois.SelectedIndex = 0;
                find<TextBox>(page, "TB_roiName").Text = "View";
                find<CheckBox>(page, "ChB_isViewport").Checked = true;
                find<NumericUpDown>(page, "NUD_vpWidth").Value = 640;
                find<NumericUpDown>(page, "NUD_vpHeight").Value = 480;
                find<Button>(page, "BTN_applyROI").PerformClick();
                rois.SelectedIndex = 1;
                find<ComboBox>(page, "CB_parentViewport").SelectedItem = "View";
                find<Button>(page, "BTN_applyROI").PerformClick();
            }

            ClassProject loaded = new ClassProject(dir);
            Assert.True(loaded.loadProject("P"));
            ClassProject.ROI view = loaded.screens[0].rois[0];
            Assert.Equal(new object[] { "S", "View", true, 640, 480, "View" },
                new object[] { loaded.screens[0].screenName, view.roiName, view.isViewport, view.viewPortWidth, view.viewPortHeight, loaded.screens[0].rois[1].parentViewport });
            Assert.Equal(screen.rois[0].points, view.points);
            Assert.Equal(new Size(200, 100), loaded.screens[0].screenImage.Size);
            Directory.Delete(dir, true);
        }
    }
}
