/*
 * Shows a project's files folder as a tree and opens its files in tabs, as a small file manager
 * and editor inside a WinForms control. Loading builds the tree from the folder under the working
 * directory. Right-clicking a node builds a context menu whose items carry the node's full path in
 * Name; their click handlers copy, create or delete on disk and then rebuild the whole tree.
 * Opening a file goes through _changeTab, which reuses the tab whose Tag holds the same path or
 * builds a new page with a highlighting text box or a picture. A page joins _listTabs and the tab
 * control together and leaves both together when closed, and a '*' on its title decides whether
 * closing offers to save.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

using FastColoredTextBoxNS;//https://github.com/PavelTorgashov/FastColoredTextBox

namespace Genius
{
    /// <summary>
    /// Every handler catches its own exceptions and reports them through ClassWorkflowManagement,
    /// so a failing disk or UI step shows a dialog and leaves the control running instead of
    /// throwing to the caller.
    /// </summary>
    public class UserControlFile : UserControl
    {
        /// <summary>
        /// Set by _LoadTree and ends in a backslash; the folder menu compares it against node names
        /// to tell the root apart from its subfolders.
        /// </summary>
        private string _projectFolder = null;
        /// <summary>
        /// Each instance keeps its own tab list, like its own tabs.
        /// </summary>
        private List<TabPage> _listTabs = new List<TabPage>();
        private static TabControl _currentTap = null;
        private string _loadedText;

        private Image closeImage;
        private List<int> _listTagPara = new List<int>();

        private List<int> _listTagPerent = new List<int>();

        private Style xml_OrangeStyle = new TextStyle(Brushes.Orange, null, FontStyle.Italic);
        private List<string> xml_SyntaxStringOrange = new List<string>();

        /// <summary>
        /// Offsets of the close icon from a tab's right edge and top. DrawItem uses _imageLocation
        /// to paint the icon and MouseClick uses _imgHitArea to test for it, so both must stay
        /// equal for clicks to land on the drawn icon.
        /// </summary>
        private Point _imageLocation = new Point(20, 4);
        private Point _imgHitArea = new Point(20, 4);

        private IContainer components = null;
        private Label LBL_filePage_file;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private TreeView treeView1;
        private Button BTN_files_addFiles;
        private SplitContainer splitContainer3;
        private TabControl tabControl_files;

        public UserControlFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the control loads, so the tree shows the folder as it was at that moment;
        /// later changes made through the menus rebuild it.
        /// </summary>
        private void UserControlFile_Load(object sender, EventArgs e)
        {
            try
            {
                _LoadTree();
                // The Add File button is hidden and disabled, so files are added only through a
                // folder's context menu. The tab padding set below widens every tab so the close
                // icon drawn at its right end does not overlap the title.
                BTN_files_addFiles.Enabled = false;
                BTN_files_addFiles.Visible = false;
                //===========================
                tabControl_files.Padding = new Point(30, 4);
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile.UserControlFile_Load | " + ex);
            }
         }

        /// <summary>
        /// Rebuilds the whole tree from scratch each time it runs; every add and delete handler
        /// calls it after touching the disk, so the tree is never patched node by node.
        /// </summary>
        private void _LoadTree()
        {
            try
            {
                // The path is assembled from the working directory setting and the current project
                // name and keeps a trailing backslash, so the root node's full name matches what
                // DirectoryInfo later returns for it.
                _projectFolder = Properties.Settings.Default.working_dir + "\\projects\\"+FormMain.project.projectName+"\\files\\";

                //============================================

                if (!string.IsNullOrEmpty(_projectFolder))
                {
                    if (Directory.Exists(_projectFolder))
                    {
                        _LoadDirectory(_projectFolder);
                    }
                    else
                    {
                        // A missing folder leaves the old tree as it was and only warns; nothing
                        // is created.
                        ClassWorkflowManagement.Instance.CallDialogWarningOK("No Directory!");
                    }
                }
            }
            catch (Exception e)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile._LoadTree | " + e);
            }
        }

        /// <summary>
        /// Wired to the Add File button and to the Add File item of a folder's menu. The target
        /// folder comes from the sender's Name, which the folder menu sets to that folder's full
        /// path.
        /// </summary>
        private void BTN_files_addFiles_Click(object sender, EventArgs e)
        {
            try
            {
                using (var openFileDialog = new OpenFileDialog())
                {
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        //=====================
                        string currentDir = ((MenuItem)sender).Name;
                        //======================
                        //============================
                        string slected_filesName_String = openFileDialog.FileName;
                        // The file keeps its name and lands inside the clicked folder. File.Copy
                        // without overwrite throws when a file of that name already exists there;
                        // the catch reports it and the tree is not reloaded.
                        File.Copy(slected_filesName_String, Path.Combine(currentDir, Path.GetFileName(slected_filesName_String)));
                    }
                }
                _LoadTree();
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile.BTN_files_addFiles_Click | " + ex);
            }

        }

        /// <summary>
        /// Clears the tree and adds one bold root node for the given folder, then fills it
        /// recursively. Each node stores the full path in both Tag and Name: Name is what the click
        /// handlers read back, and the full path tells apart entries with the same short name in
        /// different folders.
        /// </summary>
        private void _LoadDirectory(string Dir)
        {
            try
            {
                treeView1.Nodes.Clear();
                //============================
                DirectoryInfo di = new DirectoryInfo(Dir);
                System.Drawing.Font b = new System.Drawing.Font("Microsoft Sans Serif", 9.25f, FontStyle.Bold);
                TreeNode tds = treeView1.Nodes.Add(di.Name);
                tds.NodeFont = b;
                tds.Tag = di.FullName;
                tds.StateImageIndex = 0;
                tds.Name = di.FullName;
                // Files are added before subfolders, so inside every folder node the files are
                // listed first and the folders after them.
                _LoadFiles(Dir, tds);
                _LoadSubDirectories(Dir, tds);
                treeView1.ExpandAll();
            }
            catch (Exception e)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile._LoadDirectory | " + e);
            }
        }

        /// <summary>
        /// Walks the folder tree depth first: each subfolder becomes a bold child node, gets its
        /// files, and then recurses into its own subfolders. An exception is caught at the level
        /// where it occurs, so one unreadable folder stops only the remaining siblings at that
        /// level while the levels above carry on.
        /// </summary>
        private void _LoadSubDirectories(string dir, TreeNode td)
        {
            try
            {
                // Get all subdirectories  
                System.Drawing.Font b = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);

                string[] subDirs = Directory.GetDirectories(dir);

                // Loop through them to see if they have any other subdirectories  
                foreach (string subDir in subDirs)
                {
                    DirectoryInfo di = new DirectoryInfo(subDir);
                    TreeNode tds = td.Nodes.Add(di.Name);
                    tds.NodeFont = b;
                    tds.StateImageIndex = 0;
                    tds.Tag = di.FullName;
                    tds.Name = di.FullName;
                    _LoadFiles(subDir, tds);
                    _LoadSubDirectories(subDir, tds);
                }
            }
            catch (Exception e)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile._LoadSubDirectories | " + e);
            }
        }

        /// <summary>
        /// Adds one child node per file in the given folder, with no sorting beyond what
        /// Directory.GetFiles returns. An empty folder gets no children.
        /// </summary>
        private void _LoadFiles(string dir, TreeNode td)
        {
            try
            {
                // The pattern "*.*" also matches names without a dot, so every file is listed,
                // extension or not.
                string[] Files = Directory.GetFiles(dir, "*.*");

                // Loop thorugh them to see files  
                if (Files.Length != 0)
                {
                    foreach (string file in Files)
                    {
                        {
                            FileInfo fi = new FileInfo(file);
                            TreeNode tds = td.Nodes.Add(fi.Name);
                            tds.Tag = fi.FullName;
                            tds.Name = fi.FullName;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile._LoadFiles | " + e);
            }
        }

        /// <summary>
        /// Only right clicks build a menu; left clicks just select the node. The menu items carry
        /// the node's full path in Name and its displayed text in Tag, and the handlers read both
        /// back from the sender, so the two must be set before the item is shown.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (e.Node.Tag != null)
                    {
                        string currentPath = e.Node.Name;
                        // Each right click builds new menus, so the ones of the last click are
                        // disposed first.
                        if (e.Node.ContextMenuStrip != null)
                        {
                            e.Node.ContextMenuStrip.Dispose();
                        }
                        if (e.Node.ContextMenu != null)
                        {
                            e.Node.ContextMenu.Dispose();
                        }

                        // A file gets the file menu and a folder gets the folder menu, whatever
                        // dots their names have.
                        if (File.Exists(currentPath))
                        {
                            ContextMenuStrip ContextMenuStrips1 = new ContextMenuStrip();
                            ContextMenuStrips1.Name = "contextMenuStrip";
                            e.Node.ContextMenuStrip = ContextMenuStrips1;

                            System.Windows.Forms.ContextMenu m = new System.Windows.Forms.ContextMenu();
                            m.Name = "contextMenu";

                            // Example: right-clicking a file node "a.xml" offers "Open File:
                            // a.xml" and "Delet File: a.xml", both with Name set to the file's
                            // full path.
                            MenuItem menuItem1 = new MenuItem("Open File: " + e.Node.Text);
                            menuItem1.Tag = e.Node.Text;
                            m.MenuItems.Add(menuItem1);
                            //===========================
                            menuItem1.Name = currentPath;
                            //============================
                            menuItem1.Click += MenuItem_Click_OpenFile;

                            /// menuItem2
                            MenuItem menuItem2 = new MenuItem("Delet File: " + e.Node.Text);
                            menuItem2.Tag = e.Node.Text;
                            m.MenuItems.Add(menuItem2);
                            //===========================
                            menuItem2.Name = currentPath;
                            //============================
                            menuItem2.Click += MenuItem_Click_Delet;

                            e.Node.ContextMenu = m;
                            // The menu is shown at the click location, which is relative to the
                            // tree view, so it is passed as the control to show it on.
                            e.Node.ContextMenu.Show(this.treeView1, e.Location);
                        }
                        else
                        {
                            ContextMenuStrip ContextMenuStrips1 = new ContextMenuStrip();
                            ContextMenuStrips1.Name = "contextMenuStrip";
                            e.Node.ContextMenuStrip = ContextMenuStrips1;

                            // Add File reuses the button's click handler, which reads the target
                            // folder from this item's Name.
                            MenuItem menuItem3 = new MenuItem("Add File");
                            menuItem3.Tag = e.Node.Text;
                            menuItem3.Name = currentPath;

                            System.Windows.Forms.MenuItem menuItem1 = new System.Windows.Forms.MenuItem("Add Folder");
                            menuItem1.Tag = e.Node.Text;
                            menuItem1.Name = currentPath;
                            System.Windows.Forms.ContextMenu m = new System.Windows.Forms.ContextMenu();
                            m.Name = "contextMenu";
                            m.MenuItems.Add(menuItem1);
                            m.MenuItems.Add(menuItem3);

                            menuItem1.Click += MenuItem_Click_AddFolder;
                            menuItem3.Click += BTN_files_addFiles_Click;

                            // Both sides come from DirectoryInfo on the same project path, so they
                            // match exactly for the root node. The root therefore never gets a
                            // delete entry and the project's files folder itself cannot be removed
                            // from this menu.
                            if (new DirectoryInfo(_projectFolder).FullName != e.Node.Name)
                            {
                                MenuItem menuItem4 = new MenuItem("Delet Folder: " + e.Node.Text);
                                menuItem4.Tag = e.Node.Text;
                                m.MenuItems.Add(menuItem4);
                                //===========================
                                menuItem4.Name = currentPath;
                                //============================
                                menuItem4.Click += MenuItem_Click_Delet;
                            }

                            e.Node.ContextMenu = m;
                            e.Node.ContextMenu.Show(this.treeView1, e.Location);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile.treeView1_NodeMouseClick | " + ex);
            }
        }

        /// <summary>
        /// Reads the path back from the item's Name and lets its extension pick the kind of tab.
        /// Example: "C:\p\files\Map.XML" gives ".XML", which _changeTab lowercases to ".xml" and
        /// opens in the XML editor.
        /// </summary>
        private void MenuItem_Click_OpenFile(object sender, EventArgs e)
        {
            try
            {
                //==================
                MenuItem menuItem = (MenuItem)sender;
                string name = (string)menuItem.Tag;
                //===================
                string currentPath = menuItem.Name;
                string extension = Path.GetExtension(currentPath);
                //================

                // Change to Tap page
                _changeTab(extension, name, currentPath);
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile.MenuItem_Click_OpenFile | " + ex);
            }
        }

        private void ParrentMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The default name offered is "directory". Cancelling leaves input null and a blank entry
        /// is skipped, so only a non-blank name creates a folder; the tree is reloaded in every
        /// case.
        /// </summary>
        private void MenuItem_Click_AddFolder(object sender, EventArgs e)
        {
            try
            {
                string currentfolder = ((MenuItem)sender).Name;
                string input = null;

                string val = "directory";
                if (UserControlFile.InputBox("New directory", "New directory name:", ref val) == DialogResult.OK)
                {
                    input = val;
                }

                if (!string.IsNullOrWhiteSpace(input))
                {
                    // The name is joined to the clicked folder's path as typed. The red text
                    // colour in the input box does not stop a name that has other characters from
                    // being used here.
                    Directory.CreateDirectory(currentfolder + "\\" + input);  //created the directory and all its parent directories
                }

                _LoadTree();
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile.MenuItem_Click_AddFolder | " + ex);
            }
        }

        /// <summary>
        /// Refuses to delete while an open tab is titled with the same name, with or without the
        /// '*' edit mark. The check compares only titles, so an open file of that name in any
        /// folder blocks the delete.
        /// </summary>
        private void MenuItem_Click_Delet(object sender, EventArgs e)
        {
            try
            {
                //=========================
                MenuItem menuItem = (MenuItem)sender;
                //===================
                string currentPath = menuItem.Name;
                //===================

                //=================

                if (_listTabs.Exists(x => x.Text == (string)menuItem.Tag))
                {
                    // Schon vorhanden
                    ClassWorkflowManagement.Instance.CallDialogWarningOK("Close file!");
                }
                else if (_listTabs.Exists(x => x.Text == (string)menuItem.Tag + "*"))
                {
                    // Schon vorhanden
                    ClassWorkflowManagement.Instance.CallDialogWarningOK("Close file!");
                }
                else
                {
                    // Nothing is removed unless the user answers Yes; the tree is reloaded either
                    // way.
                    DialogResult dialogResult = MessageBox.Show("Youre sure?", "Delete", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        if (File.Exists(currentPath))
                        {
                            File.Delete(currentPath);
                        }
                        if (Directory.Exists(currentPath))
                        {
                            // A folder is deleted recursively, with everything inside it.
                            Directory.Delete(currentPath, true);
                        }
                    }

                    _LoadTree();
                }
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile.MenuItem_Click_Delet | " + ex);
            }
        }

        /// <summary>
        /// Builds a modal dialog in code with a prompt, a text box and OK and Cancel buttons, and
        /// returns the button used. The value passed in is the initial text, and the text box
        /// content is written back whatever the result, so callers must check for OK before using
        /// it.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            textBox.TextChanged += textChange_Dialog;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The width follows the prompt label: it is the larger of 300 and the label's right
            // edge plus 10. Example: a label ending at 200 gives 300, one ending at 350 gives 360.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            // Enter triggers OK and Escape triggers Cancel, because the buttons also carry their
            // DialogResult values.
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            form.Dispose();
            return dialogResult;
        }

        /// <summary>
        /// Colours the text red unless it consists only of ASCII letters. Example: "images" stays
        /// black, while "my dir" or "v2" turns red. It only signals; it does not stop OK.
        /// </summary>
        private static void textChange_Dialog(object sender, EventArgs e)
        {
            try
            {
                TextBox textBox = ((TextBox)sender);
                if (!new System.Text.RegularExpressions.Regex("^[A-Za-z]+$").IsMatch(textBox.Text))
                {
                    textBox.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    textBox.ForeColor = System.Drawing.Color.Black;
                }
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile.textChange | " + ex);
            }
        }

        /// <summary>
        /// Handles TextChanged for every editor box created in _genTapPage. The box's parent is its
        /// TabPage, and only pages already listed in _listTabs are marked.
        /// </summary>
        private void textChange(object sender, EventArgs e)
        {
            //=============
            try
            {
                FastColoredTextBox textBox = ((FastColoredTextBox)sender);

                TabPage tp = ((TabPage)textBox.Parent);
                // Schon vorhanden
                if (_listTabs.Contains(tp))
                {
                    // A tab is marked by appending '*' to its title. IndexOf('*') <= 0 keeps an
                    // already marked title from getting a second star. Every edit marks the tab,
                    // also one that leaves the text as long as before.
                    if (tp.Text.IndexOf('*') <= 0)
                    {
                        tp.Text = tp.Text + "*";
                    }
                }
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile.textChange | " + ex);
            }
        }

        /// <summary>
        /// Opens a file in a tab or brings its existing tab to the front. The result variable is
        /// never set to true, so callers get false whether or not a tab was shown.
        /// </summary>
        private bool _changeTab(string Extension, string fileName, string path = null)
        {
            bool ret = false;
            try
            {
                // A file without an extension has an empty one and opens as plain text.
                if (Extension != null)
                {
                    Extension = Extension.ToLower();
                    TabPage tapPage = null;
                    // Tabs are matched by the full path kept in their Tag, not by the title,
                    // which is the file name and may carry the '*' mark.
                    if (_listTabs.Exists(x => (string)x.Tag == path))
                    {
                        // The loop selects the tab with a matching path; since opening reuses an
                        // existing tab, each path has at most one.
                        foreach (TabPage t in _listTabs)
                        {
                            if ((string)t.Tag == path)
                            {
                                tabControl_files.SelectedTab = t;
                            }
                        }
                    }
                    else if (File.Exists(path))
                    {
                        tapPage = _genTapPage(Extension, fileName, path);
                        // 1. generate a TabPage
                        _listTabs.Add(tapPage);// 2. append to list
                        // The page goes into _listTabs and the tab control together; closing
                        // removes it from both, which keeps them in step for the delete check and
                        // the edit mark.
                        tabControl_files.TabPages.Add(tapPage);// 3. open traget TabPage
                        tabControl_files.SelectedTab = tapPage;
                    }
                    else
                    {
                        // A path that no longer exists on disk, for example a file removed outside
                        // the program since the tree was built, ends here and opens no tab.
                        ClassWorkflowManagement.Instance.CallDialogWarningOK("No File!");
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile._changeTab | " + ex);
                return ret;
            }
        }

        /// <summary>
        /// Reads the whole file as UTF-8 and returns it, or null when the path is empty or the file
        /// is missing. The result is also kept in _loadedText, which each call overwrites.
        /// </summary>
        private string _loadText(string Path)
        {
            string ret = null;
            try
            {
                if (!string.IsNullOrEmpty(Path))
                {
                    if (File.Exists(Path))
                    {
                        using (FileStream fs = new FileStream(Path, FileMode.Open, FileAccess.Read))
                        {
                            using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                            {
                                ret = sr.ReadToEnd();
                            }
                        }
                    }
                }
                _loadedText = ret;
                return ret;
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile._loadTextIncolorBox | " + ex);
                return ret;
            }
        }

        /// <summary>
        /// Builds the page for one file: its title is the file name and its Tag the full path,
        /// which _changeTab matches on later. The extension picks the content; unknown extensions
        /// fall to the default case.
        /// </summary>
        private TabPage _genTapPage(string Extension, string fileName, string path = null)
        {
            TabPage ret = null;
            try
            {
                ret = new TabPage();
                ret.Text = fileName;
                ret.Tag = path;
                //=================
                FastColoredTextBox fctb = new FastColoredTextBox();//https://github.com/PavelTorgashov/FastColoredTextBox
                                                                   // Event für Textänderungen
                fctb.TextChanged += new EventHandler<TextChangedEventArgs>(textChange);
                //========================================
                switch (Extension)
                {
                    // XML, HTML and SQL files get the editor with the matching highlighting
                    // language; the box fills the page and is its first control, which closing
                    // relies on when it saves.
                    case ".xml":
                        {
                            fctb.Dock = DockStyle.Fill;
                            ret.Controls.Add(fctb);
                            fctb.Language = FastColoredTextBoxNS.Language.XML;
                            // The page is not yet in _listTabs when TextChanged fires here, so
                            // loading never marks the tab as edited.
                            fctb.Text = _loadText(path);
                        }
                        break;

                    // Only .png and .jpg open as pictures, stretched to fill the page. The text
                    // box created above is left unused here. Example: ".jpeg" or ".gif" does not
                    // match and falls to the default case, opening as text.
                    case ".png":
                    case ".jpg":
                        {
                            if (!string.IsNullOrEmpty(path))
                            {
                                System.Windows.Forms.PictureBox pictureBox = new System.Windows.Forms.PictureBox();
                                pictureBox.Dock = DockStyle.Fill;
                                pictureBox.BackColor = Color.Black;
                                pictureBox.Padding = new Padding(3, 3, 3, 3);
                                pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                                pictureBox.Image = Image.FromFile(path);
                                //========================================
                                ret.Controls.Add(pictureBox);
                            }
                        }
                        break;

                    case ".html":
                        {
                            fctb.Dock = DockStyle.Fill;
                            ret.Controls.Add(fctb);
                            fctb.Language = FastColoredTextBoxNS.Language.HTML;
                            fctb.Text = _loadText(path);
                        }
                        break;

                    case ".sql":
                        {
                            fctb.Dock = DockStyle.Fill;
                            ret.Controls.Add(fctb);
                            fctb.Language = FastColoredTextBoxNS.Language.SQL;
                            fctb.Text = _loadText(path);
                        }
                        break;

                    // Any other extension, or none, opens in the editor without a highlighting
                    // language.
                    default:
                        {
                            {
                                fctb.Dock = DockStyle.Fill;
                                ret.Controls.Add(fctb);
                                fctb.Text = _loadText(path);
                            }
                        }
                        break;
                }
                //===================
                return ret;
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile._genTapPage | " + ex);
                return ret;
            }
        }

        /// <summary>
        /// Paints each tab because the control is owner-drawn: the title in black at the tab's
        /// corner shifted by 2 pixels, and a 10 by 10 close icon near the right end.
        /// </summary>
        private void tabControl_files_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                Image icon = Properties.Resources.entfernen;
                Image img = new Bitmap(icon, 10, 10);
                icon.Dispose();
                Rectangle hRect = tabControl_files.GetTabRect(e.Index);
                hRect.Offset(2, 2);
                Brush back = new SolidBrush(Color.Black);
                Font f = this.Font;
                string strTitle = tabControl_files.TabPages[e.Index].Text;
                e.Graphics.DrawString(strTitle, f, back, new PointF(hRect.X, hRect.Y));
                //===========================
                int tabWidth = tabControl_files.GetTabRect(e.Index).Width;
                // Example: a tab rectangle starting at X 100 with width 120 is shifted to X 102,
                // and the icon goes at X 102 + (120 - 20) = 202, Y 4.
                e.Graphics.DrawImage(img, new Point((hRect.X + (tabWidth - _imageLocation.X)), _imageLocation.Y));
                img.Dispose();
                back.Dispose();
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile.tabControl_files_DrawItem | " + ex);
            }
        }

        /// <summary>
        /// Closes the selected tab when the click falls on its close icon. Clicking a tab selects
        /// it before this runs, so the hit area is computed from the selected tab's rectangle.
        /// </summary>
        private void tabControl_files_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                TabControl tabControl = (TabControl)sender;
                Point p = e.Location;
                int closeBoxOffsetX = 0;
                if (tabControl.HasChildren)
                {
                    // Example: a tab 120 wide gives an offset of 120 - 20 = 100, so the 16 by 16
                    // hit box starts 100 pixels right and 4 down from the tab's corner.
                    closeBoxOffsetX = tabControl_files.GetTabRect(tabControl.SelectedIndex).Width - (_imgHitArea.X);
                    // Select close button
                    Rectangle r = tabControl_files.GetTabRect(tabControl.SelectedIndex);
                    r.Offset(closeBoxOffsetX, _imgHitArea.Y);
                    r.Width = 16;
                    r.Height = 16;
                    // Check if point is in rectangle
                    if ((tabControl_files.SelectedIndex >= 0) && r.Contains(p))
                    {
                        TabPage page = tabControl.TabPages[tabControl.SelectedIndex];
                        string title = page.Text;
                        string path = (string)page.Tag;

                        // Only a title with '*' after its first character counts as edited. Such
                        // tabs always hold a FastColoredTextBox as first control, because picture
                        // pages have no text box and are never marked.
                        if (title.IndexOf('*') > 0)
                        {
                            FastColoredTextBox tb = (FastColoredTextBox)page.Controls[0];
                            DialogResult dialogResult = MessageBox.Show("Sure?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (dialogResult == DialogResult.Yes)
                            {
                                // Answering No discards the edits; the tab is closed either way.
                                File.WriteAllText(path, tb.Text);
                            }
                        }
                        // The page leaves _listTabs together with the tab control, so it no longer
                        // blocks deleting its file.
                        _listTabs.Remove(page);
                        tabControl.TabPages.Remove(page);
                        // An image tab's picture keeps its file open until it is disposed.
                        if (page.Controls.Count > 0 && page.Controls[0] is System.Windows.Forms.PictureBox)
                        {
                            ((System.Windows.Forms.PictureBox)page.Controls[0]).Image.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlFile.tabControl_files_DrawItem | " + ex);
            }
        }

        /// <summary>
        /// Disposes the designer's component container when this control is disposed, then lets the
        /// base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the control: a left column with the title label, the hidden Add File button and
        /// the file tree, and a right area holding the tab control. The tab control is owner-drawn,
        /// so its titles and close icons come only from tabControl_files_DrawItem.
        /// </summary>
        private void InitializeComponent()
        {
            this.LBL_filePage_file = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.BTN_files_addFiles = new System.Windows.Forms.Button();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.tabControl_files = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // LBL_filePage_file
            // 
            this.LBL_filePage_file.AutoSize = true;
            this.LBL_filePage_file.Font = new System.Drawing.Font("Arial Narrow", 15.75F, System.Drawing.FontStyle.Italic);
            this.LBL_filePage_file.ForeColor = System.Drawing.Color.White;
            this.LBL_filePage_file.Location = new System.Drawing.Point(5, 9);
            this.LBL_filePage_file.Name = "LBL_filePage_file";
            this.LBL_filePage_file.Size = new System.Drawing.Size(120, 25);
            this.LBL_filePage_file.TabIndex = 4;
            this.LBL_filePage_file.Text = "File managed";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(984, 667);
            this.splitContainer1.SplitterDistance = 308;
            this.splitContainer1.TabIndex = 5;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.BTN_files_addFiles);
            this.splitContainer2.Panel1.Controls.Add(this.LBL_filePage_file);
            this.splitContainer2.Panel2.Controls.Add(this.treeView1);
            this.splitContainer2.Panel2.Padding = new System.Windows.Forms.Padding(10);
            this.splitContainer2.Size = new System.Drawing.Size(308, 667);
            this.splitContainer2.SplitterDistance = 60;
            this.splitContainer2.TabIndex = 0;
            // 
            // BTN_files_addFiles
            // 
            this.BTN_files_addFiles.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.BTN_files_addFiles.BackColor = System.Drawing.Color.White;
            this.BTN_files_addFiles.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_files_addFiles.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.BTN_files_addFiles.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.BTN_files_addFiles.Font = new System.Drawing.Font("Arial Narrow", 15.75F);
            this.BTN_files_addFiles.Location = new System.Drawing.Point(161, 9);
            this.BTN_files_addFiles.Name = "BTN_files_addFiles";
            this.BTN_files_addFiles.Size = new System.Drawing.Size(137, 32);
            this.BTN_files_addFiles.TabIndex = 19;
            this.BTN_files_addFiles.Text = "Add File";
            this.BTN_files_addFiles.UseVisualStyleBackColor = false;
            this.BTN_files_addFiles.Click += new System.EventHandler(this.BTN_files_addFiles_Click);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.Location = new System.Drawing.Point(10, 10);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(288, 583);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.tabControl_files);
            this.splitContainer3.Panel1.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.splitContainer3.Size = new System.Drawing.Size(672, 667);
            this.splitContainer3.SplitterDistance = 554;
            this.splitContainer3.TabIndex = 0;
            // 
            // tabControl_files
            // 
            this.tabControl_files.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_files.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl_files.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl_files.Location = new System.Drawing.Point(0, 0);
            this.tabControl_files.Name = "tabControl_files";
            this.tabControl_files.SelectedIndex = 0;
            this.tabControl_files.Size = new System.Drawing.Size(662, 554);
            this.tabControl_files.TabIndex = 0;
            this.tabControl_files.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl_files_DrawItem);
            this.tabControl_files.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl_files_MouseClick);
            // 
            // UserControlFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Controls.Add(this.splitContainer1);
            this.Name = "UserControlFile";
            this.Size = new System.Drawing.Size(984, 667);
            this.Load += new System.EventHandler(this.UserControlFile_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
