/*
 * Lists one screen's ROIs, draws them over the screen image and edits the selected ROI.
 * setScreenCollection fills LB_rois from screen.rois, so a list index is also an index into
 * screen.rois. Selecting an entry loads that ROI into the editors, rebuilds the parent-viewport
 * choices and redraws. Apply validates the name, writes each value through FormMain.project
 * setters keyed by the ROI's rndID, saves the project and then reselects the entry to refresh the
 * page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Genius
{
    /// <summary>
    /// Shows one screen's image with the four points of each ROI and edits a ROI's name, viewport
    /// flag and size and parent viewport through ClassProject's setters.
    /// </summary>
    public partial class UserControlEditScreen : UserControl
    {
        /// <summary>
        /// Set by setScreenCollection; every handler below reads it, so that method must run first.
        /// </summary>
        private ClassProject.ScreenData screen;

        public UserControlEditScreen()
        {
            InitializeComponent();
        }

        public void setScreenCollection(ClassProject.ScreenData screenData)
        {
            this.screen = screenData;

            LB_rois.Items.Clear();
            for (int i = 0; i < screen.rois.Count; i++)
            {
                LB_rois.Items.Add(screen.rois[i].roiName);
            }

            // After Clear the index is -1, so setting it to 0 raises SelectedIndexChanged, which
            // draws; only an empty list needs the direct draw.
            if (LB_rois.Items.Count > 0)
                LB_rois.SelectedIndex = 0;
            else
                drawScreen();
        }

        /// <summary>
        /// Draws every ROI's four relative points onto a copy of the screen image; the selected
        /// ROI is drawn in another colour.
        /// </summary>
        private void drawScreen()
        {
            // Drawing on a copy keeps screen.screenImage free of outlines, so each redraw starts
            // from the clean image.
            Bitmap image = new Bitmap(screen.screenImage);
            using (Graphics gfx = Graphics.FromImage(image))
            {
                for (int i = 0; i < screen.rois.Count; i++)
                {
                    PointF[] points = new PointF[screen.rois[i].points.Length];
                    for (int j = 0; j < points.Length; j++)
                    {
                        // Points are stored as fractions of the image size; X 0.25 on a
                        // 1920-pixel-wide image becomes 480.
                        points[j] = new PointF(screen.rois[i].points[j].X * image.Width, screen.rois[i].points[j].Y * image.Height);
                    }

                    // The selection colour takes precedence, so a selected viewport is not drawn
                    // orange.
                    Color color = (i == LB_rois.SelectedIndex) ? Color.FromArgb(0, 211, 239) : (screen.rois[i].isViewport ? Color.Orange : Color.Lime);
                    using (Pen pen = new Pen(color, 3))
                    {
                        gfx.DrawPolygon(pen, points);
                    }
                    gfx.DrawString(screen.rois[i].roiName, this.Font, new SolidBrush(color), points[0]);
                }
            }

            // Each redraw creates a new bitmap, so the one it replaces is released here.
            if (PB_screenImage.Image != null)
                PB_screenImage.Image.Dispose();
            PB_screenImage.Image = image;
        }

        private void LB_rois_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 while the list is empty or cleared, and there is then no ROI to
            // load.
            if (LB_rois.SelectedIndex < 0)
                return;

            ClassProject.ROI roi = screen.rois[LB_rois.SelectedIndex];

            TB_roiName.Text = roi.roiName;
            ChB_isViewport.Checked = roi.isViewport;
            NUD_vpWidth.Value = roi.viewPortWidth;
            NUD_vpHeight.Value = roi.viewPortHeight;

            // A ROI can only hang in a viewport of its own screen, never in itself.
            CB_parentViewport.Items.Clear();
            CB_parentViewport.Items.Add("None");
            for (int i = 0; i < screen.rois.Count; i++)
            {
                if (screen.rois[i].isViewport && screen.rois[i] != roi)
                    CB_parentViewport.Items.Add(screen.rois[i].roiName);
            }
            // If the returned name is not among the items, nothing is selected and the check below
            // falls back to None.
            CB_parentViewport.SelectedItem = FormMain.project.getParentViewportName(roi.rndID);
            if (CB_parentViewport.SelectedIndex < 0)
                CB_parentViewport.SelectedIndex = 0;

            // Called directly because setting Checked to its current value raises no event, and
            // the editors' enabled state must still match the loaded ROI.
            ChB_isViewport_CheckedChanged(null, null);
            drawScreen();
        }

        private void ChB_isViewport_CheckedChanged(object sender, EventArgs e)
        {
            // A viewport has a size and no parent; a plain ROI has a parent and no size.
            NUD_vpWidth.Enabled = ChB_isViewport.Checked;
            NUD_vpHeight.Enabled = ChB_isViewport.Checked;
            CB_parentViewport.Enabled = !ChB_isViewport.Checked;
        }

        private void BTN_applyROI_Click(object sender, EventArgs e)
        {
            if (LB_rois.SelectedIndex < 0)
                return;

            // Kept so the same entry can be selected again after its text is replaced below.
            int index = LB_rois.SelectedIndex;
            ClassProject.ROI roi = screen.rois[index];
            string name = FormMain.checkTextField(TB_roiName.Text);

            // A rejected name stops the method before any setter runs, so no part of the ROI
            // changes.
            if (!ClassHelper.validateTextbox(name))
            {
                MessageBox.Show("Could not rename ROI, name is not allowded. Please use A-Z, 0-9, - or _ .", "ROI not allowded", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            FormMain.project.setROIName(roi.rndID, name);
            FormMain.project.setViewport(roi.rndID, ChB_isViewport.Checked);
            // Both branches follow the rule in ChB_isViewport_CheckedChanged: a viewport keeps its
            // size and its parent is set to None, while a plain ROI gets a size of -1 by -1 and
            // the parent chosen in the combo box.
            if (ChB_isViewport.Checked)
            {
                FormMain.project.setViewportDimension(roi.rndID, (int)NUD_vpWidth.Value, (int)NUD_vpHeight.Value);
                FormMain.project.setParentVP(roi.rndID, "None");
            }
            else
            {
                FormMain.project.setViewportDimension(roi.rndID, -1, -1);
                FormMain.project.setParentVP(roi.rndID, CB_parentViewport.Text);
            }

            // The project is saved once, after all four values are set.
            FormMain.project.saveProject();

            LB_rois.Items[index] = name;
            LB_rois.SelectedIndex = index;
            // Called explicitly so the name field, the parent list and the drawing show the new
            // name even when reselecting the same index raises no event.
            LB_rois_SelectedIndexChanged(null, null);
        }
    }
}
