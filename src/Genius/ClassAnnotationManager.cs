// PLACEHOLDER (lead): compiles only; the annotation helper replaces it.
using System.Windows.Forms;

namespace Genius
{
    public class ClassAnnotationManager
    {
        private static readonly ClassAnnotationManager _instance = new ClassAnnotationManager();
        public static ClassAnnotationManager getInstance() { return _instance; }
        public void setAnnotationDirectory(string Directory) { }
        public void setAnnotationExec(string Exec) { }
        public void setAnnotationImageDirectory(string Directory) { }
        public void setAnnotationZipDirectory(string Directory) { }
        public bool projectUpdate(string Project, bool IsNew) { return true; }
        public bool projectRemove(string Project) { return true; }
        public bool startDeviceView(string Project, string Mode, string BackColorRgb, string ForeColorHex, Panel Host) { return false; }
        public void updateDevicePosition(Panel Host) { }
        public void stopDeviceView() { }
    }
}
