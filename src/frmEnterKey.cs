using System;
using System.Windows.Forms;
using uTubeGrabber.WorkingClasses;

namespace uTubeGrabber
{
    /// <summary>
    /// Asks for the e-mail address registered with and the licence key, and stores both. OK closes
    /// with DialogResult.OK only once both pass their checks.
    /// </summary>
    public class frmEnterKey : Form
    {
        public frmEnterKey()
        {
            InitializeComponent();
            this.Text = General.ReadResourceValue("EnterLicenseKey");
            lblEmail.Text = General.ReadResourceValue("EnterEmailAddressYouRegisteredWith");
            lblKey.Text = General.ReadResourceValue("EnterLicenseKey");
            lblHint.Text = General.ReadResourceValue("EnterSHAREWAREifUsingDemoVersionAndYouHaveNoActivationKey");
            btnOK.Text = General.ReadResourceValue("OK");
            btnCancel.Text = General.ReadResourceValue("Cancel");
        }

        /// <summary>
        /// Also runs on Enter, because btnOK is the form's AcceptButton.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The blank check runs before the format check so an empty box gets its own message.
            // Each failure refocuses the offending box and leaves the dialog open.
            if (txtEmail.Text.Trim() == "")
            {
                MessageBox.Show(General.ReadResourceValue("YouMustEnterAnEmailAddress"));
                txtEmail.Focus();
                return;
            }
            if (!General.IsValidEmail(txtEmail.Text.Trim()))
            {
                MessageBox.Show(General.ReadResourceValue("YouMustEnteraValidEmailAddress"));
                txtEmail.Focus();
                return;
            }
            if (txtKey.Text.Trim() == "")
            {
                MessageBox.Show(General.ReadResourceValue("YouMustEnterYourActivationKey"));
                txtKey.Focus();
                return;
            }
            // Reached only when the e-mail is non-blank and valid and the key is non-blank. Both
            // are stored trimmed, the e-mail first.
            General.AddEmail(txtEmail.Text.Trim());
            General.AddKey(txtKey.Text.Trim());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Also reached by Escape, since this button is the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.lblHint = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblEmail.Location = new System.Drawing.Point(12, 12);
            this.lblEmail.Size = new System.Drawing.Size(400, 28);
            this.txtEmail.Location = new System.Drawing.Point(12, 42);
            this.txtEmail.Size = new System.Drawing.Size(400, 20);
            this.lblKey.Location = new System.Drawing.Point(12, 74);
            this.lblKey.Size = new System.Drawing.Size(400, 16);
            this.txtKey.Location = new System.Drawing.Point(12, 92);
            this.txtKey.Size = new System.Drawing.Size(400, 20);
            this.lblHint.Location = new System.Drawing.Point(12, 118);
            this.lblHint.Size = new System.Drawing.Size(400, 30);
            this.btnOK.Location = new System.Drawing.Point(256, 156);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(337, 156);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 191);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
