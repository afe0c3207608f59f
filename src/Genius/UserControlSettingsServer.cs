// PLACEHOLDER (lead): compiles only; the settings helper replaces it.
using System.Windows.Forms;

namespace Genius
{
    public partial class UserControlSettingsServer : UserControl
    {
    }
}
