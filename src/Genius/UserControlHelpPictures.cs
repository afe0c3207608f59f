// PLACEHOLDER (lead): compiles only; the start helper replaces it.
using System.Windows.Forms;

namespace Genius
{
    public partial class UserControlHelpPictures : UserControl
    {
    }
}
