/*
 * Shows the project folders found under the working directory's projects folder and lets the user
 * load, create, delete or import one. Loading and creating follow the same path: they build a
 * ClassProject, fill the static project fields on FormMain, enable and tint every main-menu
 * control, push the project to the annotation manager, and then swap in the help-pictures control.
 * The host must call setMainRef, setHeadline and setMainManu before those buttons are used,
 * because the handlers dereference those fields. The folder listing and combo refresh are repeated
 * in Load, refreshLoadProjekt and the delete handler.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using Genius.Properties;
using Newtonsoft.Json;

namespace Genius
{
    public partial class UserControlWelcomePage : UserControl
    {
        /// <summary>
        /// Set to true in the Load handler; nothing in this class sets it back to false.
        /// </summary>
        public bool isActive;
        /// <summary>
        /// Every child control of this panel is enabled and coloured after a successful load or
        /// create. It stays null until setMainManu is called.
        /// </summary>
        private Panel _mainManu;
        private Label _headline;
        /// <summary>
        /// Replaced with a new ClassProject on each load or create, and the same object is then
        /// stored in FormMain.project.
        /// </summary>
        public ClassProject project;
        private FormMain _mainRef;
        /// <summary>
        /// Created once in the Load handler and shown after a load or create. It stays null if Load
        /// never ran or failed before creating it, which is why both handlers check it.
        /// </summary>
        UserControlHelpPictures helpPicturesUC;

        public UserControlWelcomePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rescans the projects folder and rebinds the combo box. The import handler calls it after
        /// extracting a zip. If the folder does not exist, the label, buttons, list and name box
        /// are all left untouched.
        /// </summary>
        public void refreshLoadProjekt()
        {
            if (Directory.Exists(Settings.Default.working_dir + "\\projects"))
            {
                // GetDirectories returns full paths of the immediate subfolders, prefixed with the
                // path given here. Because that prefix ends in "/", each entry contains a '/' just
                // before the folder name, and the loop below relies on it.
                string[] tmpProjects =
                    Directory.GetDirectories(Settings.Default.working_dir + "\\projects/");

                if (tmpProjects.Length == 0)
                {
                    LBL_Existing_Projects.Text = "Existing Projects: 0";
                }
                else
                {
                    LBL_Existing_Projects.Text = "Existing Projects: " + tmpProjects.Length.ToString();
                }

                if (tmpProjects.Length != 0)
                {
                    // The buttons are only switched on here. With zero projects they keep whatever
                    // state they had before.
                    BTN_welcome_continue.Enabled = true;
                    BTN_deleteProject.Enabled = true;

                }

                var counter = 0;
                foreach (var name in tmpProjects)
                {
                    // Everything after the last '/' is kept, so "C:\work\projects/demo" becomes
                    // "demo".
                    int posistion = name.LastIndexOf('/');
                    tmpProjects[counter] = name.Substring(posistion + 1);
                    counter++;
                }


                // DataSource is cleared first because Items cannot be modified while the combo is
                // data-bound. Rebinding to the trimmed array makes the first project the selected
                // text. The name box is also cleared so a stale name is not reused.
                CB_welcome_loadProject.DataSource = null;
                CB_welcome_loadProject.Items.Clear();
                CB_welcome_loadProject.DataSource = tmpProjects;
                TB_welcome_projectName.Clear();
            }
        }

        /// <summary>
        /// Must be called before a load or create, because both handlers call methods on this
        /// reference.
        /// </summary>
        public void setMainRef(FormMain mainRef)
        {
            this._mainRef = mainRef;
        }

        /// <summary>
        /// Runs once when the page loads. A failed listing is reported and leaves the designer
        /// defaults: an empty list and disabled load and delete buttons.
        /// </summary>
        private void UserControlWelcomePage_Load(object sender, EventArgs e)
        {
            try
            {

                isActive = true;
                // Created before the folder scan, so an exception thrown by the scan still leaves
                // the help control available for later load and create clicks.
                helpPicturesUC = new UserControlHelpPictures();

                // The designer starts the load and delete buttons disabled.
                if (Directory.Exists(Settings.Default.working_dir + "\\projects"))
                {
                    string[] tmpProjects =
                        Directory.GetDirectories(Settings.Default.working_dir + "\\projects/");

                    if (tmpProjects.Length == 0)
                    {
                        LBL_Existing_Projects.Text = "Existing Projects: 0";
                    }
                    else
                    {
                        LBL_Existing_Projects.Text = "Existing Projects: " + tmpProjects.Length.ToString();
                    }

                    if(tmpProjects.Length != 0)
                    {
                        BTN_welcome_continue.Enabled = true;
                        BTN_deleteProject.Enabled = true;

                    }

                    var counter = 0;
                    foreach (var name in tmpProjects)
                    {
                        int posistion = name.LastIndexOf('/');
                        tmpProjects[counter] = name.Substring(posistion + 1);
                        counter++;
                    }
                    // Here Items.Clear runs before DataSource is nulled. On the first load the
                    // designer never bound a DataSource, so clearing is allowed.
                    CB_welcome_loadProject.Items.Clear();
                    CB_welcome_loadProject.DataSource = null;
                    CB_welcome_loadProject.DataSource = tmpProjects;
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show("Could not list projects: " + ex.Message, "Load Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
        }

        /// <summary>
        /// Stores the label whose text becomes "Project: " followed by the project name after a
        /// load or create.
        /// </summary>
        public void setHeadline(Label headline)
        {
            this._headline = headline;
        }

        /// <summary>
        /// Stores the panel whose child controls the load and create handlers enable and recolour.
        /// </summary>
        public void setMainManu(Panel pnl)
        {
            this._mainManu = pnl;
        }

        /// <summary>
        /// Opens the project named by the combo's text. createProjectDirectorys runs before
        /// loadProject for that name, and the screen, interface and script flags on FormMain are
        /// then read from the loaded project.
        /// </summary>
        private void BTN_welcome_continue_Click(object sender, EventArgs e)
        {
            try
            {
                project = null;
                project = new ClassProject(Settings.Default.working_dir + "/projects/");

                FormMain.projectName = this.CB_welcome_loadProject.Text;
                FormMain.project = project;
                FormMain.project.createProjectDirectorys(FormMain.projectName);
                FormMain.project.loadProject(FormMain.projectName);
                FormMain.screenDone = FormMain.project.getScreenDone();
                FormMain.interfaceDone = FormMain.project.getInterfacesDone();
                FormMain.scriptDone = FormMain.checkScript();
                
                // Every control on the menu panel is enabled and given the colour (0, 174, 239),
                // not only selected ones.
                for (int i = 0; i < this._mainManu.Controls.Count; i++)
                {
                    this._mainManu.Controls[i].Enabled = true;
                    this._mainManu.Controls[i].BackColor = Color.FromArgb(0, 174, 239);
                }

                this._headline.Text = "Project: " + FormMain.projectName;

                //update project on annotation
                Cursor = Cursors.WaitCursor;
                // Points the annotation manager at the project's Annotation/data/gen folder before
                // projectUpdate is called with false. The create and import handlers pass true
                // instead.
                ClassAnnotationManager.getInstance().setAnnotationZipDirectory(Settings.Default.working_dir + "/projects/" + FormMain.project.projectName + "/Annotation/data/gen/");
                bool returnAnnoUpdate = ClassAnnotationManager.getInstance().projectUpdate(FormMain.projectName, false);
                // If projectUpdate throws, this reset is skipped; the catch block restores the
                // default cursor instead.
                Cursor = Cursors.Default;

                if (!returnAnnoUpdate)
                {
                    MessageBox.Show("Could not update project for annotation.", "Annotation failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (helpPicturesUC != null)
                {
                    _mainRef.setNewUserControl(helpPicturesUC);
                }
                // Refresh runs whether or not the help control was swapped in.
                _mainRef.Refresh();

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("Could not load project: " + ex.Message, "Load Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Deletes the selected project folder after a yes/no confirmation. It then relists the
        /// folder and asks the annotation manager to drop the project.
        /// </summary>
        private void BTN_deleteProject_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                string projects_dir = Settings.Default.working_dir + "\\projects/";
                // The name is captured before the combo is rebound. After rebinding, the combo's
                // text becomes the first remaining project, so the annotation removal below must
                // use this saved name.
                string projectToBeRemoved = CB_welcome_loadProject.Text;

                // The project currently open in FormMain cannot be deleted; a warning is shown and
                // nothing is removed.
                if (FormMain.projectName == projectToBeRemoved)
                {
                    ClassWorkflowManagement.Instance.CallDialogWarningOK("Can´t delete an open project");

                    return;
                }

                var sResult = MessageBox.Show("Do you really want to delete the selected Project?",
                                                   "Delete Project",
                                                   buttons);
                if (sResult == DialogResult.Yes)
                {
                    // The delete is recursive, so every file and subfolder of the project goes
                    // with it.
                    Directory.Delete(projects_dir + "/" + CB_welcome_loadProject.Text, true);

                    if (Directory.Exists(projects_dir))
                    {
                        string[] tmpProjects =
                            Directory.GetDirectories(projects_dir);

                        // Only the load button is re-enabled here. The delete button keeps its
                        // current state while projects remain.
                        if (tmpProjects.Length != 0)
                        {
                            BTN_welcome_continue.Enabled = true;
                        }
                        else
                        {
                            // Unlike the other listings, this one also disables the load and
                            // delete buttons when no project remains.
                            BTN_welcome_continue.Enabled = false;
                            BTN_deleteProject.Enabled = false;
                        }

                        if (tmpProjects.Length == 0)
                        {
                            LBL_Existing_Projects.Text = "Existing Projects: 0";
                        }
                        else
                        {
                            LBL_Existing_Projects.Text = "Existing Projects: " + tmpProjects.Length.ToString();
                        }


                        var counter = 0;
                        foreach (var name in tmpProjects)
                        {
                            int posistion = name.LastIndexOf('/');
                            tmpProjects[counter] = name.Substring(posistion + 1);
                            counter++;
                        }

                        CB_welcome_loadProject.DataSource = null;
                        CB_welcome_loadProject.Items.Clear();
                        CB_welcome_loadProject.DataSource = tmpProjects;
                    }

                    //remove project from annotation
                    Cursor = Cursors.WaitCursor;
                    // Runs after the folder is already gone. A false result only produces a
                    // message and does not restore anything.
                    bool returnAnnoRemove = ClassAnnotationManager.getInstance().projectRemove(projectToBeRemoved);
                    Cursor = Cursors.Default;

                    if (!returnAnnoRemove)
                    {
                        MessageBox.Show("Could not remove project from annotation.", "Annotation failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("Could not delete project: " + ex.Message, "Delete Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Creates a project from the typed name once ClassHelper.validateTextbox accepts it. The
        /// name passed to FormMain.checkTextField becomes the folder name. If that folder already
        /// exists, the user must confirm; the old folder and its annotation entry are then removed
        /// before the new project is built.
        /// </summary>
        private void BTN_welcome_createProject_Click(object sender, EventArgs e)
        {
            try
            {
                string projectName = TB_welcome_projectName.Text;

                if (ClassHelper.validateTextbox(projectName))
                {
                    string projectsPath = Settings.Default.working_dir + "/projects/";
                    string projectNameFormated = FormMain.checkTextField(projectName);

                    // The existence check uses the formatted name, so two typed names that format
                    // to the same text count as the same project.
                    if (Directory.Exists(projectsPath + "/" + projectNameFormated))
                    {
                        DialogResult dialog = MessageBox.Show("A project with this name already exists. Do you want to override it?" + Environment.NewLine +
                                       "All your data in the old project will be lost.", "Override Project", MessageBoxButtons.YesNo);
                        if (dialog == DialogResult.No)
                        {
                            return;
                        }

                        Directory.Delete(projectsPath + "/" + projectNameFormated, true);

                        //remove old project from annotation
                        Cursor = Cursors.WaitCursor;
                        bool returnAnnoRemove = ClassAnnotationManager.getInstance().projectRemove(projectNameFormated);
                        Cursor = Cursors.Default;

                        if (!returnAnnoRemove)
                        {
                            MessageBox.Show("Could not remove project for annotation.", "Annotation failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        
                    }

                    project = null;
                    project = new ClassProject(projectsPath);

                    // The FormMain project fields are set only when the text box is not empty. The
                    // steps after this block read FormMain.projectName and FormMain.project either
                    // way.
                    if (TB_welcome_projectName.Text != "")
                    {
                        FormMain.projectName = projectNameFormated;
                        FormMain.project = project;
                        FormMain.project.createProjectDirectorys(FormMain.projectName);
                        FormMain.project.loadProject(FormMain.projectName);
                        FormMain.screenDone = FormMain.project.getScreenDone();
                        FormMain.interfaceDone = FormMain.project.getInterfacesDone();
                        FormMain.scriptDone = FormMain.checkScript();
                    }

                    for (int i = 0; i < this._mainManu.Controls.Count; i++)
                    {
                        this._mainManu.Controls[i].Enabled = true;
                        this._mainManu.Controls[i].BackColor = Color.FromArgb(0, 174, 239);
                    }

                    this._headline.Text = "Project: " + FormMain.projectName;

                    //add project to annotation
                    Cursor = Cursors.WaitCursor;
                    ClassAnnotationManager.getInstance().setAnnotationZipDirectory(Settings.Default.working_dir + "/projects/" + FormMain.project.projectName + "/Annotation/data/gen");
                    // True is passed here, as in the import handler, while loading an existing
                    // project passes false.
                    bool returnAnnoUpdate = ClassAnnotationManager.getInstance().projectUpdate(FormMain.projectName, true);
                    Cursor = Cursors.Default;

                    if (!returnAnnoUpdate)
                    {
                        MessageBox.Show("Could not add project to annotation.", "Annotation failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    if (helpPicturesUC != null)
                    {
                        _mainRef.setNewUserControl(helpPicturesUC);
                    }
                }
                else
                {
                    // Shown when validateTextbox rejects the typed name. Nothing is created or
                    // deleted in that case.
                    MessageBox.Show("Could not add project, name is not allowded. Please use A-Z, 0-9, - or _ .", "Project not allowded", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("Could not create project: " + ex.Message, "Create Project", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void LBL_selectROI_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the combo box by the designer, but it does nothing. Picking an entry therefore
        /// only changes the text that the load and delete handlers read.
        /// </summary>
        private void CB_welcome_loadProject_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void LBL_uploadPage_chooseServer_Click(object sender, EventArgs e)
        {

        }

        private void New_Project_Label_Click(object sender, EventArgs e)
        {

        }

        private void LBL_welcomePage_text_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Imports a project from a zip archive chosen by the user. The project name is the file
        /// name without extension: "C:\exports\demo.zip" is extracted into working_dir +
        /// "/projects/demo" and registered under "demo". If ExtractTo returns false, nothing
        /// further happens and no message is shown.
        /// </summary>
        private void BTN_import_Project_Click(object sender, EventArgs e)
        {
            string selectedPath = string.Empty;
            string selectedName = string.Empty;

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.InitialDirectory = "c:\\";
                openFileDialog.Filter = "zip files (*.zip)|*.zip";
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {

                    selectedPath = openFileDialog.FileName;

                    
                    selectedName = Path.GetFileNameWithoutExtension(selectedPath);

                    ClassZIP classZIP = new ClassZIP();
                    bool importSuccessful = classZIP.ExtractTo(selectedPath, Settings.Default.working_dir + "/projects/" + selectedName);

                    if (importSuccessful)
                    {
                        //update database
                        Cursor = Cursors.WaitCursor;
                        ClassAnnotationManager.getInstance().setAnnotationZipDirectory(Settings.Default.working_dir + "/projects/" + selectedName + "/Annotation/data/gen/");
                        bool returnAnnoUpdate = ClassAnnotationManager.getInstance().projectUpdate(selectedName, true);
                        Cursor = Cursors.Default;

                        // The list is refreshed before the annotation result is reported, so the
                        // new project appears in the combo even when the annotation update failed.
                        refreshLoadProjekt();

                        if (!returnAnnoUpdate)
                        {
                            MessageBox.Show("Could not add project to annotation.", "Annotation failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            MessageBox.Show("Import succesfull");
                        }
                    }
                }
            }
        }
    }
}
