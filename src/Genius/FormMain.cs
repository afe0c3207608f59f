/*
 * The main window of the program: it opens on a welcome page, and the buttons in the left bar
 * switch between project sections whose sub menus are built from the current project's folders on
 * disk. Form1_Load prepares the working folders, extracts imported archives, points the annotation
 * manager at its tool and image folders, and connects the TCP client on a background thread. The
 * section handlers save the project, stop the annotation stream, fill the sub menu and put a new
 * user control in the main view. They rely on the static project and projectName fields, so a
 * project must be open before any of these buttons is used. The top bar draws a four-step progress
 * row from the static done flags and is repainted after each section change and on resize.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Genius
{
    public partial class FormMain : Form
    {
        internal static Genius.TCP.ClassTCPGeniusClient tcpSocket;
        /// <summary>
        /// Four workflow slots, named in Form1_Load. _ActivateWorkflow marks at most one of them
        /// active, and the _Get*Workflow helpers find their neighbours by array index.
        /// </summary>
        Workflow[] _workflow = new Workflow[4];
        /// <summary>
        /// One circle of the progress row in the top bar. PNL_barTop_Paint builds a fresh array of
        /// these on every paint.
        /// </summary>
        private struct Step
        {
            public bool finished;
            public string name;
        }
        /// <summary>
        /// A named workflow stage. Both flags default to false, because the array holds structs,
        /// not references.
        /// </summary>
        struct Workflow
        {
            public string name;
            public bool active;
            public bool done;
        }

        /// <summary>
        /// The progress flags read by PNL_barTop_Paint: a true flag fills its circle. Among these,
        /// this class only ever sets interfaceDone, in BTN_mainMenu_interface_Click.
        /// </summary>
        public static bool screenDone = false;
        public static bool scriptDone = false;
        public static bool interfaceDone = false;
        public static bool uploadDone = false;
        public static List<UserControl> userControlCollection = new List<UserControl>();
        /// <summary>
        /// The open project. Section handlers build their paths as project.projectDir +
        /// projectName. button1_Click resets the two fields to "" and null when the project is
        /// closed.
        /// </summary>
        public static string projectName = "";
        public static ClassProject project = null;
        public static bool[] arrPipline = new bool[4];
        public static int[] Lines_Count =  new int[3];
        public FormMain()
        {
            InitializeComponent();
        }

        public static string checkTextField(string text)
        {
            text = text.Trim();
            if (text.Contains(" "))
            {
                text = text.Replace(" ", "_");
            }
            return text;
        }

        /// <summary>
        /// Stops the device view on the calling thread, then stops and destroys stream 0 on a new
        /// thread, so the UI does not wait for the teardown. The thread is not joined, so the
        /// caller continues while the stream is still shutting down.
        /// </summary>
        public void end_annotationstream()
        {
            ClassAnnotationManager.getInstance().stopDeviceView();

            Thread worker = new Thread(()=>
            {
                ClassWorkflowManagement.Instance.StreamStopAndDestroy(0);
            });

            worker.Start();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            #region Licence_Settings
            // An empty working_dir defaults to a folder in the user's Documents. GetDirectoryName
            // drops the trailing slash, so the stored value ends in "AlmeRex.OpdraGenius" with no
            // separator. Later paths then append "\\licence\\" and the like.
            if (Genius.Properties.Settings.Default.working_dir.Length == 0)
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                path = path + "/AlmeRex.OpdraGenius/";
                Genius.Properties.Settings.Default.working_dir = System.IO.Path.GetDirectoryName(path);
            }

            // CreateDirectory also creates any missing parent folders and does nothing if the
            // folder already exists, so Load can run on every start.
            string licence_path = Genius.Properties.Settings.Default.working_dir + "\\licence\\";
            string zip_File_Path = Genius.Properties.Settings.Default.working_dir + "\\import\\";
            System.IO.Directory.CreateDirectory(licence_path);
            System.IO.Directory.CreateDirectory(zip_File_Path);

            // The path mixes "\\" and "/". Windows accepts both separators, so this lists the same
            // import folder created above.
            var zip_Files = System.IO.Directory.GetFiles(Genius.Properties.Settings.Default.working_dir + "\\import/");

            for (int i = 0; i < zip_Files.Length; i++)
            {
                string pr = Path.GetFileNameWithoutExtension(zip_Files[i]);
                if (!Directory.Exists(Genius.Properties.Settings.Default.working_dir + "\\projects/" + pr))
                {
                    ClassZIP.Instance.ExtractTo(zip_Files[i], Genius.Properties.Settings.Default.working_dir + "\\projects/" + pr);
                } 
            }

            #endregion
            #region FormattributeSettings
            // Reads the file version of the running executable and shows it, prefixed with "V ",
            // in the read-only box at the right of the menu strip.
            string version = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
            toolStripTextBoxVersion.Text = "V " + version;
            #endregion

            // The annotation folder is filled only when the setting is empty and the AnnotationCVT
            // environment variable is set; its folder part becomes the folder. Otherwise the
            // setting stays empty.
            if (Genius.Properties.Settings.Default.annotation_dir.Length == 0)
            {
                string envvar = Environment.GetEnvironmentVariable("AnnotationCVT");
                if(envvar!=null && envvar.Length>0)
                {
                    Genius.Properties.Settings.Default.annotation_dir = Path.GetDirectoryName(envvar);
                }
            }
            // The file name comes from the same environment variable when it is set. Otherwise it
            // defaults to "AnnotationCVT.exe", so this setting is never left empty after Load.
            if (Genius.Properties.Settings.Default.annotation_filename.Length == 0)
            {
                string envvar = Environment.GetEnvironmentVariable("AnnotationCVT");
                if (envvar != null && envvar.Length > 0)
                {
                    Genius.Properties.Settings.Default.annotation_filename = Path.GetFileName(envvar);
                }
                else
                    Genius.Properties.Settings.Default.annotation_filename = "AnnotationCVT.exe";
            }
        
            // The annotation manager gets its folder, executable and image folder here. The image
            // folder is created under the working folder before its path is passed on.
            ClassAnnotationManager.getInstance().setAnnotationDirectory(Genius.Properties.Settings.Default.annotation_dir);
            ClassAnnotationManager.getInstance().setAnnotationExec(Genius.Properties.Settings.Default.annotation_filename);
            string annotation_Image_Dir = Genius.Properties.Settings.Default.working_dir + "\\Annotation\\";
            System.IO.Directory.CreateDirectory(annotation_Image_Dir);
            ClassAnnotationManager.getInstance().setAnnotationImageDirectory(annotation_Image_Dir);
            this.PB_barTop_logo.SizeMode = PictureBoxSizeMode.StretchImage;
            // The sub menu stays hidden and every section button except Project stays disabled
            // until a project is open. This form does not re-enable them itself; the welcome page
            // receives the menu panel instead.
            PNL_barLeftSubMenu.Visible = false;
            this.BTN_mainMenu_roi.Enabled = false;
            this.BTN_mainMenu_interfaces.Enabled = false;
            this.BTN_mainMenu_script.Enabled = false;
            this.BTN_mainMenu_upload.Enabled = false;
            this.BTN_mainMenu_files.Enabled = false;
            // These names give the order that _GetNextWorkflow and _GetPreviousWorkflow walk: ROI,
            // Interface, Script, Upload.
            _workflow[0].name = "ROI";
            _workflow[1].name = "Interface";
            _workflow[2].name = "Script";
            _workflow[3].name = "Upload";
            // The welcome page gets this form, the top name label and the main menu panel, so it
            // can act on the window once a project is chosen.
            UserControlWelcomePage welcomePage = new UserControlWelcomePage();
            welcomePage.Dock = DockStyle.Fill;
            welcomePage.Tag = "welcome_page";
            welcomePage.setMainRef(this);
            welcomePage.setHeadline(LBL_barTop_name);
            welcomePage.setMainManu(this.PNL_barLeftMenu);

            setNewUserControl(welcomePage);
            // The status strip and its connection label are handed to the workflow manager before
            // the connect thread starts, so that thread's work can already reach them.
            ClassWorkflowManagement.Instance.main_StatusStrip = this.statusStrip1;
            ClassWorkflowManagement.Instance.main_ToolStripStatusLabelConnect = this.toolStripStatusLabelConnect;

            // The TCP client is set up and started on a background thread so that a slow or failed
            // connection does not freeze the window. When the start returns false, a message box
            // is shown from that thread and the program goes on without a server.
            Thread worker = new Thread(() =>
            {
                ClassWorkflowManagement.Instance.TCPGeniusClient_Init();
                if (!ClassWorkflowManagement.Instance.TCPGeniusClient_Start(0))
                    MessageBox.Show("Could not connect to Server, loading project without connection.", "Error", MessageBoxButtons.OK);
            });
            worker.Start();
        }

        /// <summary>
        /// Replaces whatever the main view shows with the given control and fills the view with it.
        /// A null control leaves the view untouched.
        /// </summary>
        public void setNewUserControl(UserControl newControl)
        {
            if (newControl != null)
            {
                this.PNL_mainView.Controls.Clear();
                this.PNL_mainView.Controls.Add(newControl);
                newControl.Dock = DockStyle.Fill;
                newControl.Show();
            }
        }

        /// <summary>
        /// Works out what to delete from the Tag of the control that owns the clicked menu, matched
        /// by substring. "Screen", "ViewPort", "Interface" and "Camera" each map to their own
        /// folder under the project, and the folder name is the control's Text. Only the screen
        /// branch rebuilds its menu afterwards.
        /// </summary>
        private void SubMenuContextMenuDelete(object sender, EventArgs e)
        {
            Control clickedMenu = (sender as ToolStripItem).Owner.Parent;
            
            if (clickedMenu.Tag.ToString().Contains("Screen"))
            {
                Directory.Delete(Genius.Properties.Settings.Default.working_dir + "/projects/" + projectName + "/screens/" + clickedMenu.Text, true);
                this.BTN_mainMenu_roi_Click(this,null);
            }
            if (clickedMenu.Tag.ToString().Contains("ViewPort"))
            {
                Directory.Delete(Genius.Properties.Settings.Default.working_dir + "/projects/" + projectName + "/viewports/" + clickedMenu.Text, true);
            }

            if (clickedMenu.Tag.ToString().Contains("Interface"))
            {
                Directory.Delete(Genius.Properties.Settings.Default.working_dir + "/projects/" + projectName + "/interfaces/interface/" + clickedMenu.Text, true);
            }
            if (clickedMenu.Tag.ToString().Contains("Camera"))
            {
                Directory.Delete(Genius.Properties.Settings.Default.working_dir + "/projects/" + projectName + "/interfaces/camera/" + clickedMenu.Text, true);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Returns true only when, among the file paths in the project's scripts folder, at least
        /// one contains each of "init", "trigger", "destroy" and "event". For example, init.lua,
        /// trigger.lua and destroy.lua alone give false. The matching runs on full paths and is
        /// case-sensitive, and the folder must exist.
        /// </summary>
        public static bool checkScript()
        {
            bool result = false;
            string[] files = Directory.GetFiles(project.projectDir + project.projectName + "/scripts");

            bool init = false;
            bool destroy = false;
            bool trigger = false;
            bool eve = false;

            for (int n = 0; n < files.Length; n++)
            {
                if (files[n].Contains("init"))
                { init = true; }
                if (files[n].Contains("trigger"))
                { trigger = true; }
                if (files[n].Contains("destroy"))
                { destroy = true; }
                if (files[n].Contains("event"))
                { eve = true; }
            }

            if (init && trigger && destroy && eve)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Opens the Screen section. The project is saved and the stream stopped before the sub
        /// menu and main view are rebuilt from disk.
        /// </summary>
        private void BTN_mainMenu_roi_Click(object sender, EventArgs e)
        {
            project.saveProject();
            this.end_annotationstream();
            PNL_barLeftSubMenu.Controls.Clear();
            this.PNL_mainView.Controls.Clear();

            UserControlScreen screenControl = new UserControlScreen();
            screenControl.SetSubMenuPanel(this.PNL_barLeftSubMenu);
            screenControl.SetMainMenu(this.PNL_barLeftMenu);
            this.setNewUserControl(screenControl);
            // The cast requires sender to be a Button. onClickDeleteScreen meets this by calling
            // PerformClick on the ROI button.
            toggleButton(this.PNL_barLeftMenu, (Button)sender);
            LBL_headline.Text = "Screen";
            PNL_barLeftSubMenu.Visible = true;
            
            
            
            // The project is reloaded after the save, so project.screens matches the folders
            // listed next.
            project.loadProject(projectName);
            
            // One sub menu button is made per folder under screens. The folder must exist, or
            // GetDirectories throws.
            string[] dirscreens = System.IO.Directory.GetDirectories(project.projectDir + projectName + "/screens");

            #region screens menu
            if (dirscreens.Length != 0)
            {
                for (int i = 0; i < dirscreens.Length; i++)
                {
                    // GetDirectories returns full paths. Only the text after the last separator,
                    // the screen folder name, is kept for the button label and the delete menu.
                    int index = dirscreens[i].LastIndexOfAny(new char[] { '\\', '/' });
                    dirscreens[i] = dirscreens[i].Substring(index + 1);
                    // Create Button
                    Button btn = new Button();
                    btn.Size = new Size(74, 74);
                    btn.BackColor = Color.FromArgb(0, 174, 239);
                    btn.FlatStyle = FlatStyle.Flat;
                    Font fontScreenButton = new Font("Arial Narrow", 14, System.Drawing.FontStyle.Regular);
                    btn.Font = fontScreenButton;
                    btn.Dock = DockStyle.Top;
                    btn.Text = dirscreens[i];
                    btn.Tag = "Screen";
                    btn.Click += showROIUserControl;
                                        
                    #region contect_Menu_Screen
                    // The context menu is named after the screen, so onClickDeleteScreen can learn
                    // from the menu's Name which screen to remove.
                    ContextMenuStrip cms = new ContextMenuStrip();
                    cms.Items.Add("Delete", null, onClickDeleteScreen);
                    cms.Name = btn.Text;
                    btn.ContextMenuStrip = cms;
                    #endregion

                    // With DockStyle.Top, the control added last is docked at the very top. So the
                    // add button added below appears above the screens, and the screens show in
                    // reverse directory order.
                    PNL_barLeftSubMenu.Controls.Add(btn);
                }
            }
            #endregion
            
            Button btnAdd = new Button();
            btnAdd.Size = new Size(74, 74);
            btnAdd.BackColor = Color.FromArgb(0, 174, 239);
            btnAdd.FlatStyle = FlatStyle.Flat;
            Font fontAddScreenButton = new Font("Arial Narrow", 14, System.Drawing.FontStyle.Regular);
            btnAdd.Font = fontAddScreenButton;
            btnAdd.Dock = DockStyle.Top;
            btnAdd.BackgroundImage = Genius.Properties.Resources.IconAdd;
            btnAdd.BackgroundImageLayout = ImageLayout.Stretch;
            btnAdd.Click += addNewScreenClick;
            PNL_barLeftSubMenu.Controls.Add(btnAdd);
            // The add button is highlighted because the screen control shown above is the
            // new-screen page.
            toggleButton(PNL_barLeftSubMenu, btnAdd);
            PNL_barTop.Invalidate();
           
        }

        private void addNewScreenClick(Object sender, EventArgs e)
        {
            toggleButton(PNL_barLeftSubMenu, (Button)sender);
            UserControlScreen screenControl = new UserControlScreen();
            screenControl.Tag = "screen_page";
            screenControl.SetSubMenuPanel(this.PNL_barLeftSubMenu);
            screenControl.SetMainMenu(this.PNL_barLeftMenu);
            this.setNewUserControl(screenControl);
        }

        /// <summary>
        /// Deletes the viewport folder named by the context menu, then redraws the Screen section
        /// by clicking the ROI button.
        /// </summary>
        private void onClickDeleteViewPort(object sender, EventArgs e)
        {
            ToolStrip clickedMenu = ((ToolStripItem)sender).Owner;
            Directory.Delete(Genius.Properties.Settings.Default.working_dir + "/projects/" + projectName +  "/viewports/" + clickedMenu.Name, true);
            
            this.BTN_mainMenu_roi.PerformClick();
        }

        /// <summary>
        /// Deletes a screen from the model and from disk, then rebuilds the Screen section through
        /// the ROI button.
        /// </summary>
        private void onClickDeleteScreen(object sender, EventArgs e)
        {
            ToolStrip clickedMenu = ((ToolStripItem)sender).Owner;

            // Only the first screen with this name is removed. This happens before the ROI handler
            // calls saveProject, so that save no longer sees the screen.
            for (int i=0; i< project.screens.Count; i++)
            {
                if (project.screens[i].screenName == (clickedMenu.Name)){
                    project.screens.RemoveAt(i);
                    break;
                }
            }

            // The recursive delete removes the screen folder and all of its contents. It throws if
            // the folder is gone.
            Directory.Delete(Genius.Properties.Settings.Default.working_dir + "/projects/" + projectName + "/screens/" + clickedMenu.Name, true);

            this.BTN_mainMenu_roi.PerformClick();
        }

        /// <summary>
        /// Opens the edit page for the screen whose name matches the clicked button's text. This
        /// path neither stops the annotation stream nor goes through setNewUserControl.
        /// </summary>
        private void showROIUserControl(Object sender, EventArgs e)
        {
            Button selectedMenu = sender as Button;
            toggleButton(this.PNL_barLeftSubMenu, (Button)sender);
            LBL_headline.Text = "Screen: " + selectedMenu.Text;
            PNL_mainView.Controls.Clear();

            UserControlEditScreen screenControl = new UserControlEditScreen();

            // With several matches the last one wins. With none, setScreenCollection is never
            // called and the page opens without a screen.
            for (int i = 0; i < project.screens.Count; i++)
            {
                if(project.screens[i].screenName == selectedMenu.Text)
                {
                    screenControl.setScreenCollection(project.screens[i]);
                }
            }
          
            screenControl.Tag = "roi_" + selectedMenu.Text;

            screenControl.Dock = DockStyle.Fill;
            this.PNL_mainView.Controls.Add(screenControl);
        }

        /// <summary>
        /// Clears every active flag, then sets it on each slot whose name matches. An unknown name
        /// leaves no slot active.
        /// </summary>
        private void _ActivateWorkflow(string name)
        {
            for (int i = 0; i < _workflow.Length; i++)
            {
                _workflow[i].active = false;

                if (_workflow[i].name == name)
                {
                    _workflow[i].active = true;
                }
            }
        }

        /// <summary>
        /// Returns the name after the active slot. The last slot returns its own name, and null
        /// comes back when no slot is active. For example, with "Script" active this gives
        /// "Upload", and with "Upload" active it gives "Upload" again.
        /// </summary>
        private string _GetNextWorkflow()
        {
            for (int i = 0; i < _workflow.Length; i++)
            {
                if (_workflow[i].active)
                {
                    if (i + 1 == _workflow.Length)
                    {
                        return _workflow[i].name;
                    }
                    else
                    {
                        return _workflow[i + 1].name;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the name of the first active slot, or null when none is active.
        /// </summary>
        private string _GetCurrentWorkflow()
        {
            for (int i = 0; i < _workflow.Length; i++)
            {
                if (_workflow[i].active)
                {
                    return _workflow[i].name;
                }
            }

            return null;
        }

        /// <summary>
        /// Mirror of _GetNextWorkflow. With "Interface" active it gives "ROI", and the first slot
        /// returns its own name.
        /// </summary>
        private string _GetPreviousWorkflow()
        {
            for (int i = 0; i < _workflow.Length; i++)
            {
                if (_workflow[i].active)
                {
                    if (i == 0)
                    {
                        return _workflow[i].name;
                    }
                    else
                    {
                        return _workflow[i - 1].name;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Paints every control in the container whose type name contains "Button" in the base blue
        /// (0,174,239), then the chosen button in the lighter highlight blue (0,211,239). The
        /// chosen button is highlighted even if it is not in the container.
        /// </summary>
        private void toggleButton(Control container, Button buttonToToggle)
        {
            var containerButtonCollection = new List<Button>();
            for (int i = 0; i < container.Controls.Count; i++)
            {
                if (container.Controls[i].GetType().ToString().Contains("Button"))
                {
                    containerButtonCollection.Add((Button)container.Controls[i]);
                }
            }

            for (int i = 0; i < containerButtonCollection.Count; i++)
            {
                containerButtonCollection[i].BackColor = Color.FromArgb(0, 174, 239);
            }
            buttonToToggle.BackColor = Color.FromArgb(0, 211, 239);
        }

        /// <summary>
        /// Resets every button in both left panels to the base blue and highlights none, as when a
        /// page outside the sections is shown.
        /// </summary>
        private void untoggleAllButtons()
        {
            for (int i = 0; i < PNL_barLeftMenu.Controls.Count; i++)
            {
                if (PNL_barLeftMenu.Controls[i].GetType().ToString().Contains("Button"))
                {
                    PNL_barLeftMenu.Controls[i].BackColor = Color.FromArgb(0, 174, 239);
                }
            }
            for (int i = 0; i < PNL_barLeftSubMenu.Controls.Count; i++)
            {
                if (PNL_barLeftSubMenu.Controls[i].GetType().ToString().Contains("Button"))
                {
                    PNL_barLeftSubMenu.Controls[i].BackColor = Color.FromArgb(0, 174, 239);
                }
            }
        }

        /// <summary>
        /// Draws four numbered circles joined by lines to the right of the logo, in the band above
        /// the bottom 50 pixels that the name label covers. Finished steps are filled blue, and
        /// open steps are outlined in grey.
        /// </summary>
        private void PNL_barTop_Paint(object sender, PaintEventArgs e)
        {
            Step[] arrSteps = new Step[4];
            arrSteps[0].finished = interfaceDone;
            arrSteps[0].name = "Interfaces";
            arrSteps[1].finished = screenDone;
            arrSteps[1].name = "ROI";
            arrSteps[2].finished = scriptDone;
            arrSteps[2].name = "Script";
            arrSteps[3].finished = uploadDone;
            arrSteps[3].name = "Upload";
            int inner_margin = 20;
            int area_height = 50;

            // With the designer sizes (logo at x 0, width 355, panel 1008 by 132), leftOffset is
            // 375 and the drawing area is 633 by 82.
            int leftOffset = PB_barTop_logo.Location.X + PB_barTop_logo.Width + inner_margin;
            int stepCount = arrSteps.Length;
            int radius = 25;

            Rectangle rect = new Rectangle(leftOffset, 0, this.PNL_barTop.Width, this.PNL_barTop.Height - area_height);
            rect.Width -= leftOffset;

            Pen bluePen = new Pen(Color.FromArgb(0, 174, 239), 3);
            Pen greyPen = new Pen(Color.FromArgb(51, 51, 51), 3);
            SolidBrush blueBrush = new SolidBrush(Color.FromArgb(0, 174, 239));
            Graphics gfx = e.Graphics;
            gfx.SmoothingMode = SmoothingMode.AntiAlias;

            // In that example, the top offset is (82 - 50) / 4 = 8.
            int circleTopOffset = (rect.Height - radius * 2) / 4;
            // Integer math. In the example, (633 - 4 * 50) / 3 = 144, minus 40 gives a gap of 104.
            // A narrow panel can make the gap negative, and the circles then overlap.
            int circleGap = (rect.Width - (stepCount) * (radius * 2)) / (stepCount - 1) - 2 * inner_margin;
            
            for (int i = 0; i < stepCount; i++)
            {
                // In the example, the circles start at x 395, 549, 703 and 857, each 50 wide.
                int circleLeftOffset = rect.X + inner_margin + i * (2 * radius + circleGap);
                Rectangle ellipse = new Rectangle(circleLeftOffset, circleTopOffset, radius * 2, radius * 2);

                if (arrSteps[i].finished)
                {
                    gfx.FillEllipse(blueBrush, ellipse);
                }
                else
                {
                    gfx.DrawEllipse(greyPen, ellipse);
                }
                
                SolidBrush blackFill = new SolidBrush(Color.FromArgb(0, 0, 0));
                Font ft = new Font("Arial Narrow", 15.75f, System.Drawing.FontStyle.Regular);
                StringFormat format = StringFormat.GenericDefault;
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Near;
                // The step name is centred under its circle, 5 pixels below it. The step number
                // sits roughly in the middle of the circle.
                gfx.DrawString(arrSteps[i].name, ft, blackFill, circleLeftOffset + radius, circleTopOffset + radius*2 + 5, format);
                gfx.DrawString((i+1).ToString(), ft, blackFill, circleLeftOffset + radius/1.5f, circleTopOffset + radius/2);
                blackFill.Dispose();
                ft.Dispose();
                
                // Each connector runs across the gap from the previous circle's right edge to this
                // circle's left edge, at mid height. It is blue only when both steps it joins are
                // finished.
                if (i > 0)
                {
                    Pen lastPen = greyPen;
                    if (arrSteps[i].finished && arrSteps[i - 1].finished)
                    {
                        lastPen = bluePen;
                    }
                    gfx.DrawLine(lastPen, circleLeftOffset - circleGap, circleTopOffset + radius, circleLeftOffset, circleTopOffset + radius);
                }
            }
            bluePen.Dispose();
            greyPen.Dispose();
            blueBrush.Dispose();
        }

        /// <summary>
        /// The circle positions depend on the panel width, so the top bar is redrawn on every
        /// resize.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            PNL_barTop.Invalidate();
        }

        /// <summary>
        /// Opens the camera editor. The project is reloaded from disk first, without saving, and
        /// the camera whose deviceName equals the button text is selected. The last match wins, and
        /// with no match the editor gets no camera.
        /// </summary>
        private void showEditInputUC(object sender, EventArgs e)
        {
            end_annotationstream();
            project.loadProject(projectName);

            Button selectedMenu = sender as Button;
            toggleButton(this.PNL_barLeftSubMenu, (Button)sender);
            LBL_headline.Text = "Camera: " + selectedMenu.Text;
            UserControlEditCamera editCamera = new UserControlEditCamera();

            for (int i = 0; i < project.cameras.Count; i++)
            {
                if (project.cameras[i].deviceName == selectedMenu.Text)
                {
                    editCamera.setCamera(project.cameras[i]);

                }
            }

            PNL_mainView.Controls.Clear();
            PNL_mainView.Controls.Add(editCamera);
            editCamera.Dock = DockStyle.Fill;
            editCamera.Show();
        }

        /// <summary>
        /// Same flow as showEditInputUC, but for interfaces: it matches project.interfaces by
        /// deviceName and opens UserControlEditIO.
        /// </summary>
        private void showEditOutputUC(object sender, EventArgs e)
        {
            end_annotationstream();
            project.loadProject(projectName);

            Button selectedMenu = sender as Button;
            this.toggleButton(this.PNL_barLeftSubMenu, selectedMenu);
            LBL_headline.Text = "Interface: " + selectedMenu.Text;
            UserControlEditIO editInterface = new UserControlEditIO();

            for (int i = 0; i < project.interfaces.Count; i++)
            {
                if (project.interfaces[i].deviceName == selectedMenu.Text)
                {
                    editInterface.setInterface(project.interfaces[i]);
                    
                }
            }

            this.PNL_mainView.Controls.Clear();
            this.PNL_mainView.Controls.Add(editInterface);
            editInterface.Dock = DockStyle.Fill;
            editInterface.Show();
        }

        /// <summary>
        /// Opens the Interface section. It saves, stops the stream, shows the new-interface page
        /// and builds one sub menu button for each interface folder and camera folder that holds
        /// its XML file.
        /// </summary>
        private void BTN_mainMenu_interface_Click(object sender, EventArgs e)
        {
            project.saveProject();
            end_annotationstream();
            LBL_barTop_name.Text = projectName;
            PNL_barLeftSubMenu.Controls.Clear();

            UserControlInterface interfaceControl = new UserControlInterface();
            interfaceControl.Tag = "interface_page";
            interfaceControl.SetSubMenuPanel(this.PNL_barLeftSubMenu);
            interfaceControl.SetMainMenu(this.PNL_barLeftMenu);
            this.setNewUserControl(interfaceControl);
            this.toggleButton(this.PNL_barLeftMenu, (Button)sender);

            #region interface menu
            string[] dirInterfaces = System.IO.Directory.GetDirectories(project.projectDir + projectName + "/interfaces/interface");
            // deviceName is declared once for both loops. A file with no matching element keeps
            // the name from the previous file, or "" for the first file.
            string deviceName = "";

            if (dirInterfaces.Length != 0)
            {
                // Set as soon as either folder has any subfolder, even if no XML file is found in
                // it. It is never set back to false here.
                interfaceDone = true;

                for (int i = 0; i < dirInterfaces.Length; i++)
                {
                    string[] files = Directory.GetFiles(dirInterfaces[i], "Genius_interface.xml");

                    if (files.Length != 0)
                    {
                        var doc = System.Xml.Linq.XElement.Load(files[0]);
                        // When the file holds several named interface elements, the last name read
                        // becomes the button text.
                        foreach (var e_ in doc.Descendants("interface").Where(st => (string)st.Element("interface_name") != ""))
                        {
                            deviceName = e_.Element("interface_name").Value;
                        }
                        Button btnMenu = new Button();
                        btnMenu.Size = new Size(72, 72);
                        btnMenu.BackColor = Color.FromArgb(0, 174, 239);
                        btnMenu.FlatStyle = FlatStyle.Flat;
                        Font fontMenu = new Font("Arial Narrow", 14, System.Drawing.FontStyle.Regular);
                        btnMenu.Font = fontMenu;
                        btnMenu.Dock = DockStyle.Top;
                        btnMenu.Text = deviceName;
                        // The Tag carries the kind and the full XML path, for example "Interface_"
                        // followed by that path. SubMenuContextMenuDelete matches this by
                        // substring.
                        btnMenu.Tag = "Interface_" + files[0];

                        #region contect_Menu_Interface
                        ContextMenuStrip cms = new ContextMenuStrip();
                        cms.Items.Add("Delete", null, onClickDeleteInterface);
                        // The context menu is named after the device, so onClickDeleteInterface
                        // knows which device to remove.
                        cms.Name = btnMenu.Text;
                        btnMenu.ContextMenuStrip = cms;
                        #endregion

                        btnMenu.Click += showEditOutputUC;
                        PNL_barLeftSubMenu.Controls.Add(btnMenu);

                    }
                }
            }

            string[] dirCameras = Directory.GetDirectories(project.projectDir + projectName + "/interfaces/camera");
            if (dirCameras.Length != 0)
            {
                interfaceDone = true;            
                for (int i = 0; i < dirCameras.Length; i++)
                {
                    string[] files = Directory.GetFiles(dirCameras[i], "Genius_camera.xml");

                    if (files.Length != 0)
                    {
                        var doc = System.Xml.Linq.XElement.Load(files[0]);
                        foreach (var e_ in doc.Descendants("camera").Where(st => (string)st.Element("device_name") != ""))
                        {
                            deviceName = e_.Element("device_name").Value;
                        }
                        Button btnMenu = new Button();
                        btnMenu.Size = new Size(72, 72);
                        btnMenu.BackColor = Color.FromArgb(0, 174, 239);
                        btnMenu.FlatStyle = FlatStyle.Flat;
                        Font fontMenu = new Font("Arial Narrow", 14, System.Drawing.FontStyle.Regular);
                        btnMenu.Font = fontMenu;
                        btnMenu.Dock = DockStyle.Top;
                        btnMenu.Text = deviceName;
                        btnMenu.Tag = "Camera_" + files[0];

                        #region contect_Menu_Camera
                        ContextMenuStrip cms = new ContextMenuStrip();
                        cms.Items.Add("Delete", null, onClickDeleteCamera);
                        cms.Name = btnMenu.Text;
                        btnMenu.ContextMenuStrip = cms;
                        #endregion


                        btnMenu.Click += showEditInputUC;
                        PNL_barLeftSubMenu.Controls.Add(btnMenu);

                    }
                }
            }

            #endregion
            // button add new input/output
            Button btn = new Button();
            btn.Size = new Size(72, 72);
            btn.BackColor = Color.FromArgb(0, 174, 239);
            Font fontAddNew = new Font("Arial Narrow", 14, System.Drawing.FontStyle.Regular);
            btn.Font = fontAddNew;
            btn.FlatStyle = FlatStyle.Flat;
            btn.Dock = DockStyle.Top;
            btn.BackgroundImage = Genius.Properties.Resources.IconAdd;
            btn.BackgroundImageLayout = ImageLayout.Stretch;

            btn.Click += addNewInterfaceClick;

            // Added last, so it docks at the top. Below it come the cameras, then the interfaces,
            // each group in reverse listing order.
            PNL_barLeftSubMenu.Controls.Add(btn);
            this.toggleButton(PNL_barLeftSubMenu, btn);
            this.LBL_headline.Text = "Interface";
            PNL_barLeftSubMenu.Visible = true;
            PNL_barTop.Invalidate();
        }

        private void addNewInterfaceClick(object sender, EventArgs e)
        {
            end_annotationstream();
            this.toggleButton(this.PNL_barLeftSubMenu, (Button)sender);
            UserControlInterface AddUserControl = new UserControlInterface();
            AddUserControl.Tag = "interface_page";
            AddUserControl.SetSubMenuPanel(this.PNL_barLeftSubMenu);
            AddUserControl.SetMainMenu(this.PNL_barLeftMenu);

            this.setNewUserControl(AddUserControl);
        }

        /// <summary>
        /// Removes every camera with the menu's name from the model. It then deletes the camera
        /// folder and rebuilds the section through the interfaces button.
        /// </summary>
        private void onClickDeleteCamera(object sender, EventArgs e)
        {
            ToolStrip clickedMenu = ((ToolStripItem)sender).Owner;

            for (int i = 0; i < project.cameras.Count; i++)
            {
                if (project.cameras[i].deviceName == (clickedMenu.Name))
                {
                    project.cameras.RemoveAt(i);
                    // Stepping back after RemoveAt re-checks the element that moved into index i,
                    // so adjacent duplicates are all removed.
                    i--;
                }
            }

            // The folder is found by the device name read from the XML. This expects the camera
            // folder to carry that same name, or Delete throws.
            Directory.Delete(Genius.Properties.Settings.Default.working_dir + "/projects/" + projectName + "/interfaces/camera/" + clickedMenu.Name, true);

            this.BTN_mainMenu_interfaces.PerformClick();
        }

        private void onClickDeleteInterface(object sender, EventArgs e)
        {
            ToolStrip clickedMenu = ((ToolStripItem)sender).Owner;

            for (int i = 0; i < project.interfaces.Count; i++)
            {
                if (project.interfaces[i].deviceName == (clickedMenu.Name))
                {
                    project.interfaces.RemoveAt(i);
                    i--;
                }
            }

            Directory.Delete(Genius.Properties.Settings.Default.working_dir + "/projects/" + projectName + "/interfaces/interface/" + clickedMenu.Name, true);

            this.BTN_mainMenu_interfaces.PerformClick();
        }

        /// <summary>
        /// Builds four fixed script buttons and clicks each of them once, so every script part is
        /// generated.
        /// </summary>
        private void BTN_mainMenu_script_Click(object sender, EventArgs e)
        {
            // Button.PerformClick raises Click only when the button can be selected, which needs a
            // visible parent. So the sub menu is made visible before the clicks below.
            this.PNL_barLeftSubMenu.Visible = true;
            this.PNL_barLeftSubMenu.Controls.Clear();

            end_annotationstream();

            // Added first, so Event ends at the bottom. Top to bottom, the menu reads Init,
            // Trigger, Destroy, Event.
            Button btnEvent = new Button();
            btnEvent.Size = new Size(74, 74);
            btnEvent.BackColor = Color.FromArgb(0, 174, 239);
            btnEvent.FlatStyle = FlatStyle.Flat;
            Font fontBtnEvent = new Font("Arial Narrow", 14, System.Drawing.FontStyle.Regular);
            btnEvent.Font = fontBtnEvent;
            btnEvent.Dock = DockStyle.Top;
            btnEvent.Text = "Event";
            btnEvent.Tag = "Script_event";
            btnEvent.Click += showScriptEvent;

            this.PNL_barLeftSubMenu.Controls.Add(btnEvent);

            Button btnDestroy = new Button();
            btnDestroy.Size = new Size(74, 74);
            btnDestroy.BackColor = Color.FromArgb(0, 174, 239);
            btnDestroy.FlatStyle = FlatStyle.Flat;
            Font fontBtnDestroy = new Font("Arial Narrow", 14, System.Drawing.FontStyle.Regular);
            btnDestroy.Font = fontBtnDestroy;
            btnDestroy.Dock = DockStyle.Top;
            btnDestroy.Text = "Destroy";
            btnDestroy.Tag = "Script_destroy";
            btnDestroy.Click += showScriptDestroy;

            this.PNL_barLeftSubMenu.Controls.Add(btnDestroy);

            Button btnTrigger = new Button();
            btnTrigger.Size = new Size(74, 74);
            btnTrigger.BackColor = Color.FromArgb(0, 174, 239);
            btnTrigger.FlatStyle = FlatStyle.Flat;

            btnTrigger.Font = fontBtnDestroy;
            btnTrigger.Dock = DockStyle.Top;
            btnTrigger.Text = "Trigger";
            btnTrigger.Tag = "Script_trigger";
            btnTrigger.Click += showScriptTrigger;

            this.PNL_barLeftSubMenu.Controls.Add(btnTrigger);
            
            Button btnInit = new Button();
            btnInit.Size = new Size(74, 74);
            btnInit.BackColor = Color.FromArgb(0, 174, 239);
            btnInit.FlatStyle = FlatStyle.Flat;
            
            btnInit.Font = fontBtnDestroy;
            btnInit.Dock = DockStyle.Top;
            btnInit.Text = "Init";
            btnInit.Tag = "Script_init";
            btnInit.Click += showScriptInit;

            this.PNL_barLeftSubMenu.Controls.Add(btnInit);

            this.LBL_headline.Text = "Script";
            PNL_barTop.Invalidate();

            // Each click saves the project, replaces the main view and generates its part. The
            // final Init click leaves the Init page shown and its button highlighted.
            btnInit.PerformClick();
            btnTrigger.PerformClick();
            btnDestroy.PerformClick();
            btnEvent.PerformClick();
            btnInit.PerformClick(); // need to be called always at last

            toggleButton(this.PNL_barLeftMenu, (Button)sender);
        }


        /// <summary>
        /// Each of the four script handlers saves, highlights its button and sets scriptPart. It
        /// places the control in the view before asking it to generate its part.
        /// </summary>
        private void showScriptDestroy(object sender, EventArgs e)
        {
            project.saveProject();
            toggleButton(this.PNL_barLeftSubMenu, (Button)sender);
            LBL_headline.Text = "Script: Destroy";
            UserControlScript scriptControl = new UserControlScript();

            scriptControl.scriptPart = "Destroy";
            this.setNewUserControl(scriptControl);

            scriptControl.generateDestroyScript();
        }

        private void showScriptInit(object sender, EventArgs e)
        {
            project.saveProject();
            toggleButton(this.PNL_barLeftSubMenu, (Button)sender);
            LBL_headline.Text = "Script: Init";
            UserControlScript scriptControl = new UserControlScript();


            scriptControl.scriptPart = "Init";
            this.setNewUserControl(scriptControl);

            scriptControl.generateInitScript();
        }
        
        private void showScriptTrigger(object sender, EventArgs e)
        {
            project.saveProject();
            toggleButton(this.PNL_barLeftSubMenu, (Button)sender);
            UserControlScript scriptControl = new UserControlScript();
            LBL_headline.Text = "Script: Trigger";
            scriptControl.scriptPart = "Trigger";
            this.setNewUserControl(scriptControl);

            scriptControl.generateTriggerScript();

        }

        private void showScriptEvent(object sender, EventArgs e)
        {
            project.saveProject();
            toggleButton(this.PNL_barLeftSubMenu, (Button)sender);
            LBL_headline.Text = "Script: Event";
            UserControlScript scriptControl = new UserControlScript();
            scriptControl.scriptPart = "Event";
            this.setNewUserControl(scriptControl);

            scriptControl.generateEventScript();

            
        }

        /// <summary>
        /// Opens the upload page. The sub menu is hidden because this section has no sub items, and
        /// the upload icon is reset before the control is shown.
        /// </summary>
        private void BTN_mainMenu_upload_Click(object sender, EventArgs e)
        {
            project.saveProject();
            end_annotationstream();

            UserControlUpload uploadControl = new UserControlUpload();
            this.PNL_barLeftSubMenu.Visible = false;
            this.LBL_headline.Text = "Upload";
            PNL_barTop.Invalidate();
            this.PNL_mainView.Controls.Clear();
            uploadControl.resetUploadIcon();
            this.setNewUserControl(uploadControl);
            this.toggleButton(this.PNL_barLeftMenu, (Button)sender);
        }

        /// <summary>
        /// initSettingsForm runs before the modal ShowDialog, so the dialog opens already filled
        /// in. This call blocks until the dialog closes.
        /// </summary>
        private void settingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FormSettings settingsForm = new FormSettings();
            settingsForm.initSettingsForm();
            settingsForm.ShowDialog();
        }


        private void openAnnotationToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the development control in the main view without docking it. Its menu item is
        /// hidden by the designer.
        /// </summary>
        private void developToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PNL_mainView.Controls.Clear();
            UserControlDevelop develop = new UserControlDevelop(); 
            this.PNL_mainView.Controls.Add(develop);
        }

        private void PNL_barLeftSubMenu_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Hands a web address to the shell, which opens it in the default browser.
        /// </summary>
        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.almerex.example/");
        }

        /// <summary>
        /// Tries the local PDF, relative to the current working directory. If starting it throws
        /// for any reason, the online copy is opened instead.
        /// </summary>
        private void documentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("Doc\\Benutzerdokumentation_Opdra.pdf");
            }
            catch
            {
                System.Diagnostics.Process.Start("https://interface.com-alvavio.example/Download/Benutzerdokumentation_Opdra.pdf");
            }
        }

        /// <summary>
        /// Asks whether to save; it saves only when a project is loaded and the answer is Yes. Then
        /// it shows the welcome page, leaving project, projectName and the section buttons as they
        /// were.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Do you want to save the current project before exit?", "Exit", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                if (project != null)
                {
                    project.saveProject();
                }

            }

            UserControlWelcomePage welcomePage = new UserControlWelcomePage();
            welcomePage.Tag = "welcome_page";
            welcomePage.setMainRef(this);
            welcomePage.setHeadline(LBL_barTop_name);
            welcomePage.setMainManu(this.PNL_barLeftMenu);

            this.setNewUserControl(welcomePage);
        }

        /// <summary>
        /// Handler of the Project button. With a project open, it asks first: Yes saves and closes
        /// the project and resets the window, while No changes nothing. Without a project, it only
        /// shows the welcome page.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (project != null)
            {

                if (MessageBox.Show("The current project will be saved and closed. Do you want to continue?", "Close Project", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    project.saveProject();
                    end_annotationstream();
                    PNL_barLeftSubMenu.Controls.Clear();
                    this.PNL_mainView.Controls.Clear();

                    UserControlWelcomePage welcomePage = new UserControlWelcomePage();
                    welcomePage.Tag = "welcome_page";
                    welcomePage.setMainRef(this);
                    welcomePage.setHeadline(LBL_barTop_name);
                    welcomePage.setMainManu(this.PNL_barLeftMenu);

                    setNewUserControl(welcomePage);
                    LBL_headline.Text = "";
                    LBL_barTop_name.Text = "No project loaded";

                    // closeProject runs on the instance before the field is set to null. The
                    // section buttons are disabled again so that no handler runs with a null
                    // project.
                    project.closeProject();
                    this.BTN_mainMenu_interfaces.Enabled = false;
                    this.BTN_mainMenu_roi.Enabled = false;
                    this.BTN_mainMenu_script.Enabled = false;
                    this.BTN_mainMenu_upload.Enabled = false;
                    this.BTN_mainMenu_files.Enabled = false;
                    toggleButton(this.PNL_barLeftMenu, (Button)sender);
                    project = null;
                    projectName = "";
                    return;
                }
            }
            else
            {
                // With no project loaded there is nothing to save or close, so only the view and
                // labels are reset.
                UserControlWelcomePage welcomePage = new UserControlWelcomePage();
                welcomePage.Tag = "welcome_page";
                welcomePage.setMainRef(this);
                welcomePage.setHeadline(LBL_barTop_name);
                welcomePage.setMainManu(this.PNL_barLeftMenu);
                
                this.setNewUserControl(welcomePage);
                LBL_headline.Text = "";
                LBL_barTop_name.Text = "No project loaded";
            }

        }

        private void PNL_mainView_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Stops stream 0 on the UI thread, offers to save, then stops and destroys the TCP client.
        /// Closing is never cancelled here, whatever the answer.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClassWorkflowManagement.Instance.StreamStopAndDestroy(0);
            if (System.Windows.Forms.MessageBox.Show("Do you want to save the current project before exit?", "Exit", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                if (project != null)
                {
                    project.saveProject();
                }
            }
            ClassWorkflowManagement.Instance.TCPGeniusClient_StopDestroyNull();

        }

        /// <summary>
        /// Stops stream 0 again once the form has closed.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            ClassWorkflowManagement.Instance.StreamStopAndDestroy(0);
        }

        /// <summary>
        /// Application.Restart starts a new instance. Environment.Exit then ends this process at
        /// once with exit code 0.
        /// </summary>
        private void restartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Restart();
            Environment.Exit(0);
        }

        /// <summary>
        /// Zips the open project, with the licence file copied in when present, into
        /// OPF_&lt;project name&gt;.zip in a folder the user picks. Without a project, it warns and
        /// returns.
        /// </summary>
        private void exportProjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (project == null)
            {
                ClassWorkflowManagement.Instance.CallDialogWarningOK("No Project selected!");
                return;
            }

            // The licence file name comes from the key_xmlFile setting, and the file is looked up
            // in the working folder's licence folder.
            string key_source = Genius.Properties.Settings.Default.working_dir + "\\licence\\" + Genius.Properties.Settings.Default["key_xmlFile"].ToString();
           
            string project_source = Genius.Properties.Settings.Default.working_dir + "\\projects\\" + project.projectName;
           
            string licence_targetPath = project_source + "\\licence\\";

            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // The licence is copied into the project's own licence folder only if the source
                // file exists. The export goes on either way.
                if (File.Exists(key_source))
                {
                    ClassWorkflowManagement.Instance.CopyLicenceInProjectFolder(licence_targetPath,key_source);
                }
                
                
                // MakeZip returns the path of the archive it made, or an empty or null string on
                // failure.
                string zipPath = ClassWorkflowManagement.Instance.MakeZip(project_source);
                // For example, project "Line1" and folder D:\Out give D:\Out/OPF_Line1.zip. An
                // existing file with that name is overwritten, and the temporary archive is
                // deleted after the copy.
                string target = folderBrowserDialog1.SelectedPath + "/OPF_" + project.projectName + ".zip";

                if (!String.IsNullOrEmpty(zipPath))
                {
                    System.IO.File.Copy(zipPath,target,true);
                    System.IO.File.Delete(zipPath);
                    MessageBox.Show("Export succesfull!");
                    return;

                }
                    
                else
                    ClassWorkflowManagement.Instance.CallDialogWarningOK("Faild can't make zip!");
            }
        }

        /// <summary>
        /// Shows the server settings page. Every button is unhighlighted and the sub menu hidden,
        /// since this page belongs to no section.
        /// </summary>
        private void serverSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            untoggleAllButtons();
            LBL_headline.Text = "Server Settings";
            PNL_barLeftSubMenu.Visible = false;
            this.PNL_mainView.Controls.Clear();
            UserControlSettingsServer serverSettingsControl = new UserControlSettingsServer();
            PNL_mainView.Controls.Add(serverSettingsControl);
          
        }

        /// <summary>
        /// Opens the local script help page. Any error is ignored.
        /// </summary>
        private void opdraLUAScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("Doc\\OpdraLUA.html");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the working folder in Explorer. A failure to start it is ignored.
        /// </summary>
        private void openGVFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("explorer.exe", Genius.Properties.Settings.Default.working_dir);
            }
            catch { }
        }

        /// <summary>
        /// Opens the file page. It saves, stops the stream, and hides and clears the sub menu
        /// because this section has no sub items.
        /// </summary>
        private void BTN_mainMenu_files_Click(object sender, EventArgs e)
        {
            project.saveProject();
            end_annotationstream();
            this.toggleButton(this.PNL_barLeftMenu, (Button)sender);    
            this.PNL_barLeftSubMenu.Visible = false;
            this.PNL_barLeftSubMenu.Controls.Clear();
            this.PNL_mainView.Controls.Clear();

            UserControlFile fileControl = new UserControlFile();
            this.LBL_headline.Text = "Files: managed";
            this.setNewUserControl(fileControl);
        }
    }
}
