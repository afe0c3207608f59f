using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Genius
{
    /// <summary>
    /// The "add screen" page of the ROI step: a screen name and an annotated image from the
    /// project's Annotation/data/gen/ folder become a new screen through ClassProject.createScreen.
    /// </summary>
    public partial class UserControlScreen : UserControl
    {
        private Panel _submenu;
        private Panel _mainMenu;

        public UserControlScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before the Add button is used; the new screen's button is searched in it.
        /// </summary>
        public void SetSubMenuPanel(Panel pnl)
        {
            this._submenu = pnl;
        }

        /// <summary>
        /// Must be set before the Add button is used; it is searched for BTN_mainMenu_roi.
        /// </summary>
        public void SetMainMenu(Panel menu)
        {
            this._mainMenu = menu;
        }

        private string getAnnotationDir()
        {
            return FormMain.project.projectDir + FormMain.project.projectName + "/Annotation/data/gen/";
        }

        private void UserControlScreen_Load(object sender, EventArgs e)
        {
            if (!Directory.Exists(getAnnotationDir()))
                return;

            // The annotation program writes <img>.jpg, <img>_preview.jpg and <img>.xml; an image
            // is offered only when all three are there.
            string[] files = Directory.GetFiles(getAnnotationDir(), "*_preview.jpg");
            List<string> images = new List<string>();
            for (int i = 0; i < files.Length; i++)
            {
                string image = Path.GetFileName(files[i]);
                image = image.Substring(0, image.Length - "_preview.jpg".Length);
                if (File.Exists(getAnnotationDir() + image + ".jpg") && File.Exists(getAnnotationDir() + image + ".xml"))
                {
                    images.Add(image);
                }
            }
            images.Sort();
            CB_screenImage.Items.AddRange(images.ToArray());
        }

        private void CB_screenImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PB_screenPreview.Image != null)
                PB_screenPreview.Image.Dispose();

            // The preview is read through a stream and cloned, so the file stays unlocked for
            // createScreen's copy.
            using (FileStream fs = new FileStream(getAnnotationDir() + CB_screenImage.Text + "_preview.jpg", FileMode.Open, FileAccess.Read))
            {
                PB_screenPreview.Image = (Bitmap)new Bitmap(fs).Clone();
            }
        }

        private void BTN_addScreen_Click(object sender, EventArgs e)
        {
            string name = FormMain.checkTextField(TB_screenName.Text);

            if (!ClassHelper.validateTextbox(name))
            {
                MessageBox.Show("Could not add screen, name is not allowded. Please use A-Z, 0-9, - or _ .", "Screen not allowded", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CB_screenImage.Text == "")
            {
                MessageBox.Show("Please choose an annotated image.", "No image", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!FormMain.project.isScreenNameValid(name))
            {
                if (MessageBox.Show("There already exists a screen with the same name. Do you want to override it?", "Override Screen", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    FormMain.project.removeScreen(name);
                }
                else
                {
                    return;
                }
            }

            try
            {
                FormMain.project.createScreen(name, getAnnotationDir() + CB_screenImage.Text + ".xml", CB_screenImage.Text + "_preview", true);
                FormMain.project.saveProject();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not add screen: " + ex.Message, "Screen failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FormMain.screenDone = FormMain.project.getScreenDone();

            // The ROI menu (and the progress bar) is rebuilt from disk, then the new screen's
            // button is clicked.
            for (int i = 0; i < _mainMenu.Controls.Count; i++)
            {
                if (_mainMenu.Controls[i].Name == "BTN_mainMenu_roi")
                {
                    (_mainMenu.Controls[i] as Button).PerformClick();
                }
            }
            for (int i = 0; i < _submenu.Controls.Count; i++)
            {
                if (_submenu.Controls[i].Text == name)
                {
                    (_submenu.Controls[i] as Button).PerformClick();
                }
            }
        }
    }
}
