/*
 * Shows one interface's device name and its parameters as name/value rows in a grid, and on Update
 * writes the edited values back into that interface and saves the whole project. setInterface must
 * run before Update is clicked, since the click handler reads the stored interface.
 */
using static Genius.ClassProject;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Genius
{
    public partial class UserControlEditIO : UserControl
    {
        private ClassProject.Interface ioInterface;

        public UserControlEditIO()
        {
            InitializeComponent();
        }

        public void setInterface(ClassProject.Interface interfaceObject)
        {
            // Any exception while filling is swallowed, which can leave the grid empty or partly
            // filled.
            try
            {
                ioInterface = interfaceObject;

                TB_IOName.Text = ioInterface.deviceName;

                // Clearing first keeps rows from a previously shown interface out of the grid.
                DGV_IOParameters.Rows.Clear();

                for (int i = 0; i < ioInterface.parameters.Count; i++)
                {
                    DGV_IOParameters.Rows.Add(new object[] { ioInterface.parameters[i].name, ioInterface.parameters[i].value });
                }
            }
            catch (Exception)
            {

            }
        }

        private void BTN_updateIO_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < DGV_IOParameters.Rows.Count; i++)
                {
                    for (int j = 0; j < ioInterface.parameters.Count; j++)
                    {
                        // Matching is by name, not row order, so a row updates every parameter
                        // with that name; if two rows share a name, the later row wins. A cleared
                        // value cell, whose Value can be null, gives an empty value.
                        if (DGV_IOParameters[0, i].Value.ToString() == ioInterface.parameters[j].name)
                        {
                            ioInterface.parameters[j].value = Convert.ToString(DGV_IOParameters[1, i].Value);
                        }
                    }
                }

                // Saving runs only after every row is matched; if the loop or the save throws, the
                // message box shows, but values already assigned stay changed.
                FormMain.project.saveProject();
            }
            catch (Exception)
            {
                MessageBox.Show("Could not save interface parameters", "Saving Error", MessageBoxButtons.OK);
            }
        }

        private void DGV_IOParameters_Resize(object sender, EventArgs e)
        {
            // Keeps the button's right edge in line with the grid's: a grid at X 306 that is 430
            // wide puts a 100-wide button at X 636.
            BTN_updateIO.Location = new Point(DGV_IOParameters.Location.X + DGV_IOParameters.Size.Width - BTN_updateIO.Size.Width, BTN_updateIO.Location.Y);
        }
    }
}
