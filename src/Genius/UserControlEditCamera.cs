/*
 * Shows one camera of the project and lets the user edit its start parameters and, while a stream
 * runs, its run parameters. setCamera must be called first: it fills the read-only boxes and the
 * start grid, and it sets the camera field that the grid change handlers and the Open click read.
 * Open starts the preview in PNL_annotationPreview on the UI thread. A worker thread then restarts
 * the stream on the server, fills the run grid from the project's first camera or from the device,
 * and sends that list back. Both Update buttons write grid contents into
 * FormMain.project.cameras[0] and save the project, and Close stops the preview and the stream.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;
using Genius.TCP;

namespace Genius
{
    public partial class UserControlEditCamera : UserControl
    {
        /// <summary>
        /// Null until setCamera runs. Both CellValueChanged handlers skip their rebuild while it is
        /// null, and BTN_updateParams_Click sends its cameraParamsTCP to the device.
        /// </summary>
        private ClassProject.CameraDevice camera;
        private string chosenIPAddress = "";

        public UserControlEditCamera()
        {
            InitializeComponent();
        }

        //Stoppt den Camera Viewer
        private void onDestroy(object sender, EventArgs e)
        {
            // Wired to HandleDestroyed, so the preview started by BTN_openAnnotation_Click is
            // stopped when the control's window handle goes away, even without a Close click.
            ClassAnnotationManager.getInstance().stopDeviceView();
        }

        /// <summary>
        /// Camera Variablen placeholer in Textboxen eintragen
        /// </summary>
        /// <param name="cam">geprüfte device</param>
        public void setCamera(ClassProject.CameraDevice cam)
        {
            try
            {
                // Rows are only added here and the grid is not cleared first, so each call appends
                // the whole start list again. camera is set after the fill, so the rows added here
                // don't rebuild its start list through DGV_startParams_CellValueChanged.
                TB_cameraPage_modelName.Text = cam.deviceName;
                TB_device.Text = cam.device;
                TB_deviceType.Text = cam.deviceType;

                // A null start list shows the error but does not end the method: camera is still
                // assigned and the label is still set.
                if (cam.cameraParamsStartTCP != null)
                {
                    for (int i = 0; i < cam.cameraParamsStartTCP.Count; i++)
                    {
                        DGV_startParams.Rows.Add(
                            new object[]
                            {
                                cam.cameraParamsStartTCP[i].ParaName,
                                cam.cameraParamsStartTCP[i].ParaType,
                                cam.cameraParamsStartTCP[i].ParaValue
                            }
                        );
                    }
                }

                else { MessageBox.Show("Could not load camera", "Loading Error", MessageBoxButtons.OK); }
                camera = cam;

                // Runs after camera is assigned, so a missing setting throws into the catch with
                // the camera already kept and the label left at its designer text.
                LBL_streamToIP.Text = "Stream to: " + Properties.Settings.Default["annotation_stream_ip"].ToString();

            }
            catch (Exception) { return; }
        }

        /// <summary>
        /// Öffnet Projekt in dem spezifischen Annotation-Programm je nach device type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_openAnnotation_Click(object sender, EventArgs e)
        {
            // Exceptions on the UI thread, such as a null camera, end the click without any
            // message.
            try
            {
                //Success, danach programm starten
                if (ClassAnnotationManager.getInstance().startDeviceView(FormMain.project.projectName, "Stream", "51;51;51", "#FFFFFF", PNL_annotationPreview) == false)
                {
                    MessageBox.Show("Cant open Stream on Server", "Stream Error", MessageBoxButtons.OK);
                    return;
                }


                //Parameter eintragen

                string devType = camera.deviceType;
                // Type and device are read here on the UI thread for the worker's
                // StreamInitAndStart call. A null camera throws here into the outer catch before
                // any thread starts.
                string device = camera.device;

                // The try/catch around this method does not cover code running on this thread, so
                // the thread has its own. Grid updates inside it go through Invoke because WinForms
                // controls belong to the UI thread.
                new Thread(() =>
                {
                    try
                    {
                        //stops all annotation devices, clears all device data
                        ClassWorkflowManagement.Instance.ScriptDestroy();                    

                        // A stream that did not start gets no parameters, and the page goes back to
                        // its stopped state.
                        bool init = ClassWorkflowManagement.Instance.StreamInitAndStart(devType, device, Properties.Settings.Default["annotation_stream_ip"].ToString(), 5000,FormMain.project.cameras[0].cameraParamsStartTCP);
                        Console.WriteLine("Open_Click: initandstart:" + init.ToString());
                        if (!init)
                        {
                            // Invoke runs the Close handler on the UI thread. That stops the
                            // preview started above and re-enables Open, undoing the button states
                            // set at the end of this method.
                            this.Invoke(new Action(() =>
                            {
                                BTN_stopStreaming_Click(this, EventArgs.Empty);
                                MessageBox.Show("Cant open Stream on Server", "Stream Error", MessageBoxButtons.OK);
                            }));
                            return;
                        }

                        //cameraParameter aus json in tabelle eintragen
                        if (DGV_cameraParams.InvokeRequired)
                        {
                            DGV_cameraParams.Invoke(new Action(() => { DGV_cameraParams.Rows.Clear(); }));
                        }
                        else
                        {
                            DGV_cameraParams.Rows.Clear();
                        }

                    

                        // An empty stored run list means the project has no run parameters yet, so
                        // they are fetched from the connected device and kept in the project.
                        // Otherwise the stored ones are shown.
                        if (FormMain.project.cameras[0].cameraParamsTCP.Count < 1)
                        {
                            List<ClassTCPStructureJSON_TF_DevicesParameter> runparams = ClassWorkflowManagement.Instance.GetConnectedDeviceParameter(camera.deviceType, camera.device);

                            // A null reply leaves the grid empty and the project list unchanged,
                            // and that empty list is still sent at the end.
                            if (runparams != null)
                            {
                                FormMain.project.cameras[0].cameraParamsTCP = runparams;
                                for (int i = 0; i < runparams.Count; i++)
                                {
                                    if (DGV_cameraParams.InvokeRequired)
                                    {
                                        // Invoke blocks until the row is added, so runparams[i] is
                                        // read before the loop moves i on.
                                        DGV_cameraParams.Invoke(new Action(() => { DGV_cameraParams.Rows.Add(new object[] { runparams[i].ParaName, runparams[i].ParaValue }); }));
                                    }
                                    else
                                    {
                                        DGV_cameraParams.Rows.Add(new object[] { runparams[i].ParaName, runparams[i].ParaValue });
                                    }
                                }


                            }
                        }

                        else
                        {
                            // DGV_cameraParams_CellValueChanged replaces the project's list while the
                            // rows are added, so the loop runs over the list as it was before.
                            List<ClassTCPStructureJSON_TF_DevicesParameter> stored = FormMain.project.cameras[0].cameraParamsTCP;
                            for (int i = 0; i < stored.Count; i++)
                            {

                                if (DGV_cameraParams.InvokeRequired)
                                {
                                    DGV_cameraParams.Invoke(new Action(() => { DGV_cameraParams.Rows.Add(new object[] { stored[i].ParaName, stored[i].ParaValue }); }));
                                }
                                else
                                {
                                    DGV_cameraParams.Rows.Add(new object[] { stored[i].ParaName, stored[i].ParaValue });
                                }
                            }
                        }
                        // Both branches end here: the project's run list, whether fetched or
                        // stored, is sent back to the device.
                        ClassWorkflowManagement.Instance.SetConnectedDeviceParameter(FormMain.project.cameras[0].deviceType, FormMain.project.cameras[0].device, FormMain.project.cameras[0].cameraParamsTCP);
                    }
                    catch (Exception) { return; }
                }).Start();
                // These run as soon as the thread starts, before the server answers. A failed init
                // later reverses them through BTN_stopStreaming_Click.
                BTN_openAnnotation.Enabled = false;
                BTN_stopStreaming.Enabled = true;
                BTN_updateParams.Enabled = true;

            }
            catch (Exception) { return; }
        }

        /// <summary>
        /// Größe neu anpassen, wenn sich die devicePreview ändert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PNL_annotationPreview_Resize(object sender, EventArgs e)
        {
            // Runs on every resize of the panel, so the device view is repositioned to the panel's
            // new bounds.
            try
            {
                ClassAnnotationManager.getInstance().updateDevicePosition(PNL_annotationPreview);
            }
            catch (Exception) { return; }
        }

        private void BTN_updateParams_Click(object sender, EventArgs e)
        {
            try
            {
                // Read on the UI thread from the boxes that setCamera filled, for use on the
                // worker thread below.
                string devType = TB_deviceType.Text;
                string deviceString = TB_device.Text;

                List<ClassTCPStructureJSON_TF_DevicesParameter> parameters = new List<ClassTCPStructureJSON_TF_DevicesParameter>();
                // Every grid row is read. A cleared value cell, whose Value can be null, is read as
                // an empty value.
                for (int x = 0; x < DGV_cameraParams.Rows.Count; x++)
                {
                    ClassTCPStructureJSON_TF_DevicesParameter param = new ClassTCPStructureJSON_TF_DevicesParameter();
                    // A null name cell throws here, so the catch shows the save error and neither
                    // the project nor the device is updated.
                    param.ParaName = DGV_cameraParams[0, x].Value.ToString();
                    // The run grid has no type column, so each entry is saved with type None,
                    // while DGV_cameraParams_CellValueChanged writes an empty type.
                    param.ParaType = "None";
                    param.ParaValue = Convert.ToString(DGV_cameraParams[1, x].Value);
                    parameters.Add(param);
                }
                // Same call as in BTN_updateStartParams_Click, except that the grid list goes in
                // the last argument and null in the one before, so the two buttons write different
                // lists of the first project camera.
                FormMain.project.updateCamera(FormMain.project.cameras[0], FormMain.project.cameras[0].deviceType, FormMain.project.cameras[0].device, FormMain.project.cameras[0].deviceName, null, parameters);
                // Saved after updateCamera, so the file holds the new list.
                FormMain.project.saveProject();

                // Sends camera.cameraParamsTCP, the list DGV_cameraParams_CellValueChanged last
                // built, not the local parameters list. The click returns without waiting for the
                // device.
                new Thread(() => { ClassWorkflowManagement.Instance.SetConnectedDeviceParameter(devType, deviceString, camera.cameraParamsTCP); }).Start();
                

            }
            catch (Exception)
            {
                MessageBox.Show("Could not save camera parameters", "Saving Error", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// Stoppt Camera Vorschau
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_stopStreaming_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview stops synchronously, while the server stream is stopped on a
                // separate thread. The buttons are reset at once without waiting for it.
                ClassAnnotationManager.getInstance().stopDeviceView();
                new Thread(() => { ClassWorkflowManagement.Instance.StreamStopAndDestroy(0); }).Start();

                BTN_openAnnotation.Enabled = true;
                BTN_stopStreaming.Enabled = false;
                BTN_updateParams.Enabled = false;

            }
            catch (Exception) { return; }
        }

        /// <summary>
        /// Überprüft, ob Daten in DataGridView verändert wurden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_startParams_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Column 2 (Value) is the only editable column of the start grid. The whole list
                // is rebuilt from all rows, so its order follows the grid rows.
                if (camera != null && e.ColumnIndex == 2)
                {
                    List<ClassTCPStructureJSON_TF_DevicesParameter> parameters = new List<ClassTCPStructureJSON_TF_DevicesParameter>();
                    for (int x = 0; x < DGV_startParams.Rows.Count; x++)
                    {
                        ClassTCPStructureJSON_TF_DevicesParameter param = new ClassTCPStructureJSON_TF_DevicesParameter();
                        // A null Name or Type cell throws into the catch, leaving the previous
                        // start list on camera.
                        param.ParaName = DGV_startParams[0, x].Value.ToString();
                        param.ParaType = DGV_startParams[1, x].Value.ToString();
                        param.ParaValue = Convert.ToString(DGV_startParams[2, x].Value);
                        parameters.Add(param);
                    }
                    // Only the in-memory camera object changes here; BTN_updateStartParams_Click
                    // writes to the project and saves.
                    camera.cameraParamsStartTCP = parameters;
                }
            }
            catch (Exception) { return; }
        }
        /// <summary>
        /// Kameraparameter updaten am Ende
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_updateStartParams_Click(object sender, EventArgs e)
        {
            try
            {
                List<ClassTCPStructureJSON_TF_DevicesParameter> parameters = new List<ClassTCPStructureJSON_TF_DevicesParameter>();
                // The list is built from the grid itself, not taken from camera, so this works
                // even while camera is null.
                for (int x = 0; x < DGV_startParams.Rows.Count; x++)
                {
                    ClassTCPStructureJSON_TF_DevicesParameter param = new ClassTCPStructureJSON_TF_DevicesParameter();
                    param.ParaName = DGV_startParams[0, x].Value.ToString();
                    param.ParaType = DGV_startParams[1, x].Value.ToString();
                    param.ParaValue = Convert.ToString(DGV_startParams[2, x].Value);
                    parameters.Add(param);
                }
                // Always writes to the project's first camera, whichever camera object setCamera
                // was given.
                FormMain.project.updateCamera(FormMain.project.cameras[0], FormMain.project.cameras[0].deviceType, FormMain.project.cameras[0].device, FormMain.project.cameras[0].deviceName, parameters, null);
                FormMain.project.saveProject();
            }
            catch (Exception)
            {
                MessageBox.Show("Could not save camera start parameters", "Saving Error", MessageBoxButtons.OK);
                return;
            }
        }

        /// <summary>
        /// Überprüft, ob Daten in DataGridView verändert wurden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_cameraParams_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Name cells of the run grid are editable, but only value edits in column 1
                // rebuild the list.
                if (camera != null && e.ColumnIndex == 1)
                {
                    List<ClassTCPStructureJSON_TF_DevicesParameter> parameters = new List<ClassTCPStructureJSON_TF_DevicesParameter>();
                    for (int x = 0; x < DGV_cameraParams.Rows.Count; x++)
                    {
                        ClassTCPStructureJSON_TF_DevicesParameter param = new ClassTCPStructureJSON_TF_DevicesParameter();
                        param.ParaName = DGV_cameraParams[0, x].Value.ToString();
                        param.ParaType = "";
                        param.ParaValue = Convert.ToString(DGV_cameraParams[1, x].Value);
                        parameters.Add(param);
                    }
                    // Replaces the list that the next BTN_updateParams_Click sends to the device.
                    camera.cameraParamsTCP = parameters;
                }
            }
            catch (Exception) { return; }
        }

        private void DGV_startParams_Resize(object sender, EventArgs e)
        {
            // Keeps the Update button's right edge on the grid's right edge. With the designer
            // sizes, 15 + 749 - 100 = 664, which is the button's starting X.
            BTN_updateStartParams.Location = new Point(DGV_startParams.Location.X + DGV_startParams.Size.Width - BTN_updateStartParams.Size.Width, BTN_updateStartParams.Location.Y);
            int t = (DGV_startParams.Location.X + DGV_startParams.Size.Width);
            // Stretches the name box to the same right edge: 764 - 553 = 211, its designer width.
            TB_cameraPage_modelName.Width = t - TB_cameraPage_modelName.Location.X;
        }
    }
}
