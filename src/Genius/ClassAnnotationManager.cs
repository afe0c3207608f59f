using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Genius
{
    /// <summary>
    /// Drives the outside annotation program (annotation_dir + annotation_filename). Project
    /// registration runs the program once per call and reads its exit code; the device view is a
    /// running instance of the program placed over the host panel, which is told new positions
    /// and the end through its standard input.
    /// </summary>
    public class ClassAnnotationManager
    {
        private static ClassAnnotationManager _instance = null;

        private string annotationDirectory = "";
        private string annotationExec = "";
        private string annotationImageDirectory = "";
        private string annotationZipDirectory = "";
        private Process deviceView = null;

        public static ClassAnnotationManager getInstance()
        {
            if (_instance == null)
            {
                _instance = new ClassAnnotationManager();
            }
            return _instance;
        }

        public void setAnnotationDirectory(string dir)
        {
            this.annotationDirectory = dir;
        }

        public void setAnnotationExec(string exec)
        {
            this.annotationExec = exec;
        }

        public void setAnnotationImageDirectory(string dir)
        {
            this.annotationImageDirectory = dir;
        }

        public void setAnnotationZipDirectory(string dir)
        {
            this.annotationZipDirectory = dir;
        }

        /// <summary>
        /// Registers the project with the annotation program (isNew starts its entry afresh).
        /// False when the program is missing, fails or does not end within 30 s.
        /// </summary>
        public bool projectUpdate(string project, bool isNew)
        {
            return this.runAnnotation("update " + quote(project) + " " + (isNew ? "new" : "load") + " " + quote(this.annotationImageDirectory) + " " + quote(this.annotationZipDirectory));
        }

        public bool projectRemove(string project)
        {
            return this.runAnnotation("remove " + quote(project) + " " + quote(this.annotationImageDirectory));
        }

        /// <summary>
        /// Starts the program's view of the camera stream (setting annotation_stream_ip, port 5000)
        /// over the host panel. A view already running is ended first.
        /// </summary>
        public bool startDeviceView(string project, string mode, string backColorRgb, string foreColorHex, Panel host)
        {
            this.stopDeviceView();
            try
            {
                string exec = this.getExecPath();
                if (!File.Exists(exec))
                {
                    return false;
                }
                ProcessStartInfo info = new ProcessStartInfo(exec, "view " + quote(project) + " " + quote(mode) + " " + quote(backColorRgb) + " " + quote(foreColorHex) + " " +
                    quote(this.annotationImageDirectory) + " " + quote(Properties.Settings.Default.annotation_stream_ip) + " 5000 " + getPosition(host));
                info.UseShellExecute = false;
                info.RedirectStandardInput = true;
                this.deviceView = Process.Start(info);
                return this.deviceView != null;
            }
            catch (Exception)
            {
                this.deviceView = null;
                return false;
            }
        }

        public void updateDevicePosition(Panel host)
        {
            try
            {
                if (this.deviceView != null && !this.deviceView.HasExited)
                {
                    this.deviceView.StandardInput.WriteLine("pos " + getPosition(host));
                    this.deviceView.StandardInput.Flush();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Ends the view this manager started; the program is killed if it has not quit within 3 s.
        /// </summary>
        public void stopDeviceView()
        {
            if (this.deviceView == null)
            {
                return;
            }
            try
            {
                if (!this.deviceView.HasExited)
                {
                    try
                    {
                        this.deviceView.StandardInput.WriteLine("quit");
                        this.deviceView.StandardInput.Flush();
                    }
                    catch (Exception) { }
                    if (!this.deviceView.WaitForExit(3000))
                    {
                        this.deviceView.Kill();
                    }
                }
                this.deviceView.Dispose();
            }
            catch (Exception) { }
            this.deviceView = null;
        }

        private string getExecPath()
        {
            return Path.Combine(this.annotationDirectory, this.annotationExec);
        }

        private bool runAnnotation(string arguments)
        {
            try
            {
                string exec = this.getExecPath();
                if (!File.Exists(exec))
                {
                    return false;
                }
                ProcessStartInfo info = new ProcessStartInfo(exec, arguments);
                info.UseShellExecute = false;
                info.CreateNoWindow = true;
                using (Process p = Process.Start(info))
                {
                    if (!p.WaitForExit(30000))
                    {
                        p.Kill();
                        return false;
                    }
                    return p.ExitCode == 0;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Screen rectangle of the panel as "x y width height".
        private static string getPosition(Panel host)
        {
            Rectangle r = host.RectangleToScreen(host.ClientRectangle);
            return r.X + " " + r.Y + " " + r.Width + " " + r.Height;
        }

        // A trailing separator is dropped, since a backslash before the closing quote would
        // escape it.
        private static string quote(string value)
        {
            return "\"" + (value ?? "").TrimEnd('\\', '/') + "\"";
        }
    }
}
