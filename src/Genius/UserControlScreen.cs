// PLACEHOLDER (lead): compiles only; the ROI helper replaces it.
using System.Windows.Forms;

namespace Genius
{
    public partial class UserControlScreen : UserControl
    {
        public void SetSubMenuPanel(Panel SubMenu) { }
        public void SetMainMenu(Panel MainMenu) { }
    }
}
