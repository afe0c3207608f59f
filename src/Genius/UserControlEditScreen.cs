// PLACEHOLDER (lead): compiles only; the ROI helper replaces it.
using System.Windows.Forms;

namespace Genius
{
    public partial class UserControlEditScreen : UserControl
    {
        public void setScreenCollection(ClassProject.ScreenData Screen) { }
    }
}
