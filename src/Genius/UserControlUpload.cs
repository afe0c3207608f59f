/*
 * Builds the project's scripts, packs the project folder with a copy of the licence into a zip,
 * sends it to the server over TCP and shows the result as a coloured square. Project data and the
 * shared upload flag live on FormMain, and all server and dialog work goes through the
 * ClassWorkflowManagement singleton. The stop and delete buttons run parts of one shutdown
 * sequence on background threads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Genius
{	
	public partial class UserControlUpload : UserControl
	{
		public UserControlUpload()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Puts the upload square back to white, its colour before any upload attempt.
		/// </summary>
		public void resetUploadIcon()
		{
			pictureBoxUploadDone.BackColor = Color.White;
		}

		private void TB_uploadPage_adress_TextChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Every script is generated and saved before the main script is created, so the zip sent
		/// later holds the current versions.
		/// </summary>
		private void BTN_uploadPage_btnOne_Click(object sender, EventArgs e)
		{
			try
			{
				//Project generate
				FormMain.project.generateInitScript();
				FormMain.project.generateTriggerScript();
				FormMain.project.generateDestroyScript();
				FormMain.project.generateEventScript();
				FormMain.project.saveScripts();

				bool upload_ok = false;
				bool interfaceSet = true;
				// A missing interface only blocks the upload. The main script is still created,
				// and the square ends up red.
				if (!FormMain.project.checkInterface())
				{
					ClassWorkflowManagement.Instance.CallDialogWarningOK("Please set under Interface an Input / Output, otherwise the server won´t be able to reade any data");
					interfaceSet = false;
				}

				//generate MAIN.OSF Script NEW

				FormMain.project.createMainScript();
				if (interfaceSet)
				{
					// The licence file named by the key_xmlFile setting is copied into the
					// project's licence subfolder, so the zip made from the project folder
					// includes it.
					String lic_folder = Properties.Settings.Default.working_dir + "\\licence\\" + Properties.Settings.Default["key_xmlFile"].ToString();
					String proj_folder = Properties.Settings.Default.working_dir + "\\projects\\" + FormMain.project.projectName;
					String licence_path = proj_folder + "\\licence\\";
					if (ClassWorkflowManagement.Instance.CopyLicenceInProjectFolder(licence_path, lic_folder))
					{
						String zip = ClassWorkflowManagement.Instance.MakeZip(proj_folder);

						if (!String.IsNullOrEmpty(zip))
						{
							// The send result is written to FormMain.uploadDone, and the temporary
							// zip is deleted whether the send worked or not.
							upload_ok = ClassWorkflowManagement.Instance.SendPacketStreamToServer(TCP.ClassTCPPacketType.PacketType.FileTransfer, zip, null, null);
							FormMain.uploadDone = upload_ok;
							File.Delete(zip);
						}
						else
						{
							ClassWorkflowManagement.Instance.CallDialogWarningOK("Faild can't make zip!");
						}
					}
					else
					{
						ClassWorkflowManagement.Instance.CallDialogWarningOK("Upload not possible!");
					}
				}

				// upload_ok stays false when any earlier step failed or was skipped.
				if (upload_ok)
				{
					//Upload succussful!
					FormMain.uploadDone = true;
					pictureBoxUploadDone.BackColor = Color.Green;
				}
                else
                {
					pictureBoxUploadDone.BackColor = Color.Red;
				}

			}
			catch (Exception ex)
			{
				// After an exception the square keeps whatever colour it had before.
				ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlUpload.BTN_uploadPage_btnOne_Click | " + ex);
			}
		}

		private void UserControlUpload_Load(object sender, EventArgs e)
		{
			
			try
			{
				// Sets the connection colour once, when the control loads. Paint does it again on
				// every repaint.
				if (ClassWorkflowManagement.Instance.TCPGeniusClient_isConnected())
				{
					pictureBoxConnect.BackColor = Color.Green;
				}
				else
				{
					pictureBoxConnect.BackColor = Color.Red;
				}
			}
			catch (Exception ex)
			{
				ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlUpload.UserControlUpload_Load | " + ex);
			}
		}

		private void groupBox1_Enter(object sender, EventArgs e)
		{

		}

		private void BTN_uploadPage_upload_Click(object sender, EventArgs e)
		{

		}

		private void UserControlUpload_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// The address box is filled again from the "ip" setting on every repaint, so it
				// shows the current setting.
				TB_uploadPage_adress.Clear();
				TB_uploadPage_adress.Text = Genius.Properties.Settings.Default["ip"].ToString();
				//init upload check picture
				if (ClassWorkflowManagement.Instance.TCPGeniusClient_isConnected())
				{
					pictureBoxConnect.BackColor = Color.Green;
				}
				else
				{
					pictureBoxConnect.BackColor = Color.Red;
				}
			}
			catch (Exception ex)
			{
				ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlUpload.UserControlUpload_Paint | " + ex);
			}
		}

		private void BTN_stopStreamAndScript_Click(object sender, EventArgs e)
		{
            // Runs on a new thread so the server calls don't block the UI. Each click starts its
            // own thread, and nothing waits for it or reports how it ended.
            new Thread(() =>
            {
				ClassWorkflowManagement.Instance.ScriptDeletMainOSF();
				ClassWorkflowManagement.Instance.ScriptDestroy();
				ClassWorkflowManagement.Instance.StreamStop(0);
				ClassWorkflowManagement.Instance.StreamDestroy();				
			}).Start();

			
		}

		private void BTN_deleteScriptFiles_Click(object sender, EventArgs e)
		{
			new Thread(() =>
			{
				ClassWorkflowManagement.Instance.ScriptDeletMainOSF();
			}).Start();
			
		}

		private void BTN_stopScript_Click(object sender, EventArgs e)
		{
			new Thread(() =>
			{
				ClassWorkflowManagement.Instance.ScriptDestroy();
			}).Start();
			
		}

		private void BTN_stopStream_Click(object sender, EventArgs e)
		{
			new Thread(() =>
			{
				// Uses the same stop-then-destroy order as the stop-all button.
				ClassWorkflowManagement.Instance.StreamStop(0);
				ClassWorkflowManagement.Instance.StreamDestroy();
			}).Start();
			
		}
	}
}
