// Stand-in for AnnotationCVT, the outside annotation program that Genius drives through
// ClassAnnotationManager. It keeps the list of projects Genius registers (projects.txt in the
// annotation image directory), and in "view" mode shows the camera stream the robot PC sends to
// it (one JPEG/PNG image per UDP datagram) in a frameless window over Genius' preview panel. The
// user can drag rectangles on the image; Save writes <name>.jpg, <name>_preview.jpg and <name>.xml
// into the project's Annotation/data/gen folder, from which the ROI step makes screens.
//
//   AnnotationCVT.exe update <project> new|load <imageDir> <genDir>   exit 0 = registered
//   AnnotationCVT.exe remove <project> <imageDir>                     exit 0 = not registered now
//   AnnotationCVT.exe view <project> <mode> <r;g;b> <#rrggbb> <imageDir> <streamIp> <port> <x> <y> <w> <h>
//     standard input: "pos <x> <y> <w> <h>" moves the window, "quit" or end of input closes it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace AnnotationCVT
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            try
            {
                if (args.Length == 5 && args[0] == "update" && args[1] != "")
                {
                    Dictionary<string, string> projects = ReadProjects(args[3]);
                    projects[args[1]] = args[4];
                    Directory.CreateDirectory(args[4]);
                    WriteProjects(args[3], projects);
                    Console.WriteLine((args[2] == "new" ? "added " : "updated ") + args[1]);
                    return 0;
                }
                if (args.Length == 3 && args[0] == "remove")
                {
                    Dictionary<string, string> projects = ReadProjects(args[2]);
                    projects.Remove(args[1]);
                    WriteProjects(args[2], projects);
                    Console.WriteLine("removed " + args[1]);
                    return 0;
                }
                if (args.Length == 12 && args[0] == "view")
                {
                    Application.Run(new ViewForm(args));
                    return 0;
                }
                Console.Error.WriteLine("usage: update|remove|view ... (see Program.cs)");
                return 1;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }

        internal static Dictionary<string, string> ReadProjects(string imageDir)
        {
            Dictionary<string, string> projects = new Dictionary<string, string>();
            string file = Path.Combine(imageDir, "projects.txt");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] parts = line.Split('\t');
                    if (parts.Length == 2)
                    {
                        projects[parts[0]] = parts[1];
                    }
                }
            }
            return projects;
        }

        private static void WriteProjects(string imageDir, Dictionary<string, string> projects)
        {
            Directory.CreateDirectory(imageDir);
            File.WriteAllLines(Path.Combine(imageDir, "projects.txt"), projects.Select(p => p.Key + "\t" + p.Value));
        }
    }

    internal class ViewForm : Form
    {
        private readonly string project;
        private readonly string genDir;
        private readonly string streamIp;
        private readonly string streamPort;
        private readonly Label status = new Label();
        private readonly List<RectangleF> marks = new List<RectangleF>();
        private UdpClient udp;
        private Bitmap frame;
        private int frames;
        private PointF dragStart;
        private RectangleF? dragging;

        public ViewForm(string[] a)
        {
            this.project = a[1];
            Program.ReadProjects(a[5]).TryGetValue(this.project, out this.genDir);
            string[] rgb = a[3].Split(';');
            this.BackColor = Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
            this.ForeColor = ColorTranslator.FromHtml(a[4]);
            this.Text = "AnnotationCVT " + a[2] + " - " + this.project;
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.setBounds(a.Skip(8).ToArray());

            Button save = new Button { Text = "Save", Dock = DockStyle.Top, Height = 26, Enabled = this.genDir != null };
            save.Click += (s, e) => this.saveAnnotation();
            this.status.Dock = DockStyle.Bottom;
            this.status.Height = 20;
            this.status.Text = this.genDir == null ? "project not registered" : "waiting for stream on " + a[6] + ":" + a[7];
            this.Controls.Add(save);
            this.Controls.Add(this.status);

            this.streamIp = a[6];
            this.streamPort = a[7];
        }

        // Listening and reading standard input start once the window exists, since both post to it.
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                this.udp = new UdpClient(new IPEndPoint(IPAddress.Parse(this.streamIp), int.Parse(this.streamPort)));
                new Thread(this.receive) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                this.status.Text = "cannot listen on " + this.streamIp + ":" + this.streamPort + ": " + ex.Message;
            }
            new Thread(this.readInput) { IsBackground = true }.Start();
        }

        private void setBounds(string[] p)
        {
            this.Bounds = new Rectangle(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2]), int.Parse(p[3]));
        }

        private void readInput()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null && line != "quit")
            {
                string[] p = line.Split(' ');
                if (p.Length == 5 && p[0] == "pos")
                {
                    this.BeginInvoke(new Action(() => this.setBounds(p.Skip(1).ToArray())));
                }
            }
            this.BeginInvoke(new Action(this.Close));
        }

        private void receive()
        {
            IPEndPoint from = null;
            while (true)
            {
                byte[] data;
                try
                {
                    data = this.udp.Receive(ref from);
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Bitmap image = new Bitmap(new MemoryStream(data));
                    this.BeginInvoke(new Action(() =>
                    {
                        this.frame = image;
                        this.frames++;
                        this.status.Text = this.frames + " frames from " + from.Address + ", " + this.marks.Count + " marks";
                        this.Invalidate();
                    }));
                }
                catch (Exception)
                {
                    this.BeginInvoke(new Action(() => this.status.Text = data.Length + " bytes from " + from.Address + " (no image)"));
                }
            }
        }

        // Image area: the frame scaled to fit between the Save button and the status line.
        private RectangleF imageArea()
        {
            Rectangle c = new Rectangle(0, 26, this.ClientSize.Width, this.ClientSize.Height - 46);
            float scale = Math.Min((float)c.Width / this.frame.Width, (float)c.Height / this.frame.Height);
            return new RectangleF(c.X + (c.Width - this.frame.Width * scale) / 2, c.Y + (c.Height - this.frame.Height * scale) / 2, this.frame.Width * scale, this.frame.Height * scale);
        }

        private PointF toImage(Point p)
        {
            RectangleF r = this.imageArea();
            return new PointF((p.X - r.X) * this.frame.Width / r.Width, (p.Y - r.Y) * this.frame.Height / r.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.frame == null)
            {
                return;
            }
            RectangleF r = this.imageArea();
            e.Graphics.DrawImage(this.frame, r);
            float s = r.Width / this.frame.Width;
            using (Pen pen = new Pen(this.ForeColor, 2))
            {
                foreach (RectangleF m in this.dragging.HasValue ? this.marks.Concat(new[] { this.dragging.Value }) : this.marks)
                {
                    e.Graphics.DrawRectangle(pen, r.X + m.X * s, r.Y + m.Y * s, m.Width * s, m.Height * s);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.frame != null)
            {
                this.dragStart = this.toImage(e.Location);
                this.dragging = new RectangleF(this.dragStart, SizeF.Empty);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.dragging.HasValue)
            {
                PointF p = this.toImage(e.Location);
                this.dragging = RectangleF.FromLTRB(Math.Min(p.X, this.dragStart.X), Math.Min(p.Y, this.dragStart.Y), Math.Max(p.X, this.dragStart.X), Math.Max(p.Y, this.dragStart.Y));
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.dragging.HasValue && this.dragging.Value.Width > 2 && this.dragging.Value.Height > 2)
            {
                this.marks.Add(RectangleF.Intersect(this.dragging.Value, new RectangleF(0, 0, this.frame.Width, this.frame.Height)));
            }
            this.dragging = null;
            this.Invalidate();
        }

        // Writes the frame, the frame with its marks drawn, and the marks as Genius reads them.
        private void saveAnnotation()
        {
            if (this.frame == null)
            {
                this.status.Text = "no frame to save yet";
                return;
            }
            string name = Path.Combine(this.genDir, this.project + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss"));
            this.frame.Save(name + ".jpg", ImageFormat.Jpeg);
            using (Bitmap preview = new Bitmap(this.frame))
            using (Graphics g = Graphics.FromImage(preview))
            using (Pen pen = new Pen(Color.Lime, 2))
            {
                foreach (RectangleF m in this.marks)
                {
                    g.DrawRectangle(pen, m.X, m.Y, m.Width, m.Height);
                }
                preview.Save(name + "_preview.jpg", ImageFormat.Jpeg);
            }
            Random rnd = new Random();
            using (XmlWriter w = XmlWriter.Create(name + ".xml", new XmlWriterSettings { Indent = true }))
            {
                w.WriteStartElement("Annotation");
                w.WriteElementString("TrainSetIdx", "0");
                w.WriteElementString("MarkCount", this.marks.Count.ToString());
                for (int i = 0; i < this.marks.Count; i++)
                {
                    RectangleF m = this.marks[i];
                    w.WriteStartElement("Mark" + i);
                    w.WriteElementString("ClassId", i.ToString());
                    w.WriteElementString("ClassName", "Mark" + i);
                    w.WriteElementString("Points", string.Join(" ", new[] { m.Left, m.Top, m.Right, m.Top, m.Right, m.Bottom, m.Left, m.Bottom }.Select(v => v.ToString(CultureInfo.InvariantCulture))));
                    w.WriteElementString("RndID", rnd.Next().ToString());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            this.status.Text = "saved " + Path.GetFileName(name) + " with " + this.marks.Count + " marks";
            this.marks.Clear();
            this.Invalidate();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.udp != null)
            {
                this.udp.Close();
            }
            base.OnFormClosed(e);
        }
    }
}
