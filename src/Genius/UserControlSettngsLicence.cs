/*
 * Settings panel for entering, verifying and removing a licence. On load it passes three of its
 * controls to the shared ClassWorkflowManagement singleton. If the licence file exists under the
 * working directory, it fills the fields from that file, locks them, and colours the expiration
 * date by comparing it with the current time. Verify copies the entered values and the configured
 * connection URL onto the singleton, then starts AsyncActivateLicence. Delete removes the file and
 * returns the panel to its empty, editable state, and every handler routes exceptions to
 * CallDialogErrorOK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Server;

namespace Genius
{
    public partial class UserControlSettngsLicence : UserControl
    {
       
        public UserControlSettngsLicence()
        {
            InitializeComponent();
          
        }
        
        
        private void BTN_licence_verify_Click(object sender, EventArgs e)
        {
            try
            {
               
                // First and last names are joined with no separator, so "Ann" and "Lee" become
                // "AnnLee".
                String keyName = TB_licence_firstName.Text+ TB_licence_lastName.Text;
                String keyCompany = TB_licence_company.Text;
                String keyLicence = TB_licence_key.Text;
                string keyUrl = Properties.Settings.Default["url_connect"].ToString();

                // All four properties are assigned before AsyncActivateLicence is called, so they
                // already hold these values when it starts.
                ClassWorkflowManagement.Instance.keyName = keyName;
                ClassWorkflowManagement.Instance.keyCompany = keyCompany;
                ClassWorkflowManagement.Instance.keyLicence = keyLicence;
                ClassWorkflowManagement.Instance.keyUrl = keyUrl;

                ClassWorkflowManagement.Instance.AsyncActivateLicence();
 
            }
            catch (Exception f)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettngsLicence.BTN_licence_verify_Click | " + f);
            }
        }
      

        private void UserControlSettngsLicence_Load(object sender, EventArgs e)
        {
            try
            {
                // The path is working_dir, then a "licence" subfolder, then the file name from the
                // key_xmlFile setting; the delete handler builds the same path, and the two must
                // stay in step.
                string filepath = Properties.Settings.Default.working_dir + "\\licence\\" + Properties.Settings.Default["key_xmlFile"].ToString();
                // Delete starts disabled and is enabled only once the licence file is found.
                this.BTN_licence_delet.Enabled = false;
                // Assigning these control references to the singleton lets code outside this
                // control reach them.
                ClassWorkflowManagement.Instance.LBL_licence_activationDateResult = LBL_licence_activationDateResult;
                ClassWorkflowManagement.Instance.LBL_licence_expirationDateResult = LBL_licence_expirationDateResult;
                ClassWorkflowManagement.Instance.TB_licence_key = TB_licence_key;

                if (System.IO.File.Exists(filepath))
                {
                    // The buttons switch as soon as the file exists, even if licence comes back
                    // null; in that case the fields stay empty and editable, but Verify is still
                    // disabled.
                    ClassLicence licence = ClassWorkflowManagement.Instance.GetLicence(filepath, true);
                    this.BTN_licence_delet.Enabled = true;
                    this.BTN_licence_verify.Enabled = false;
                    DateTime currentDate = DateTime.Now;
                    if (licence != null)
                    {
                        this.TB_licence_firstName.Text = licence.name;
                        this.TB_licence_firstName.Enabled = false;

                        this.TB_licence_lastName.Text = licence.name;
                        this.TB_licence_lastName.Enabled = false;
                        this.TB_licence_company.Text = licence.company;
                        this.TB_licence_company.Enabled = false;
                        this.TB_licence_key.Text = licence.licence;
                        this.TB_licence_key.Enabled = false;
                        // DateTime.Compare is negative while now is before the expiration (green),
                        // zero only when the two values match exactly (orange), and positive once
                        // the expiration has passed (red).
                        int result = DateTime.Compare(currentDate, licence.expiration_date);
                        LBL_licence_activationDateResult.Text = licence.activated_at.ToString();
                      
                        if (result < 0)
                        {
                            LBL_licence_expirationDateResult.ForeColor = Color.Green;
                        }
                        else if (result == 0)
                        {
                            LBL_licence_expirationDateResult.ForeColor = Color.Orange;
                        }
                        else
                        {
                            LBL_licence_expirationDateResult.ForeColor = Color.Red;
                        }
                        LBL_licence_expirationDateResult.Text = licence.expiration_date.ToString();
                    }

                }

            }
            catch (Exception f)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettngsLicence.UserControlSettngsLicence_Load | " + f);
            }
        }

        private void BTN_licence_delet_Click(object sender, EventArgs e)
        {
            try
            {
                string filepath = Properties.Settings.Default.working_dir + "\\licence\\" + Properties.Settings.Default["key_xmlFile"].ToString();
                if (System.IO.File.Exists(filepath))
                {
                    System.IO.File.Delete(filepath);
                    // Existence is checked again so that the panel resets only once the file is
                    // really gone.
                    if (!System.IO.File.Exists(filepath))
                    {
                        this.BTN_licence_delet.Enabled = false;
                        this.TB_licence_firstName.Enabled =true;
                        this.TB_licence_lastName.Enabled = true;
                        this.TB_licence_company.Enabled = true;
                        this.TB_licence_key.Enabled = true;

                        this.BTN_licence_verify.Enabled = true;

                        this.TB_licence_firstName.Clear();
                        this.TB_licence_lastName.Clear();
                        this.TB_licence_company.Clear();
                        this.TB_licence_key.Clear();
                        // The result labels are blanked rather than set back to the YYYY/MM/DD
                        // placeholder text.
                        LBL_licence_activationDateResult.Text = "";
                        LBL_licence_expirationDateResult.Text = "";

                    }
                }
                
            }
            catch (Exception f)
            {
                ClassWorkflowManagement.Instance.CallDialogErrorOK("Exception: UserControlSettngsLicence.BTN_licence_delet_Click | " + f);
            }
        }

        private void LBL_licence_company_Click(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }
    }
}
