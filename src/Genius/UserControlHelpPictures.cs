using System.Windows.Forms;
using Genius.Properties;

namespace Genius
{
    /// <summary>
    /// The page shown after a project is loaded or created: help pictures for the next steps.
    /// The picture is a blank placeholder resource (HelpPictures).
    /// </summary>
    public class UserControlHelpPictures : UserControl
    {
        private PictureBox PB_helpPictures;

        public UserControlHelpPictures()
        {
            this.PB_helpPictures = new PictureBox();
            this.PB_helpPictures.Dock = DockStyle.Fill;
            this.PB_helpPictures.SizeMode = PictureBoxSizeMode.Zoom;
            this.PB_helpPictures.Image = Resources.HelpPictures;
            this.Controls.Add(this.PB_helpPictures);
        }
    }
}
