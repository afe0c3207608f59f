// PLACEHOLDER (lead): compiles only; the editor/script helper replaces it.
using System.Windows.Forms;

namespace Genius
{
    public partial class FormAddScriptFunction : Form
    {
        public string functionString = "";
        public FormAddScriptFunction(ClassProject.LuaFunctionHelperClass Function) { }
    }
}
