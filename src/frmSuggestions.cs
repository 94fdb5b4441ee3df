using System;
using System.Net.Mail;
using System.Windows.Forms;
using uTubeGrabber.WorkingClasses;

namespace uTubeGrabber
{
    /// <summary>
    /// Mails the typed comments to the support address. The mail server comes from the
    /// mailSettings of the application's configuration file.
    /// </summary>
    public class frmSuggestions : Form
    {
        public frmSuggestions()
        {
            InitializeComponent();
            this.Text = General.ReadResourceValue("HelpUs");
            lblComments.Text = General.ReadResourceValue("CommentsSuggestions");
            btnSubmit.Text = General.ReadResourceValue("Submit");
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                MailMessage msg = new MailMessage();
                msg.From = new MailAddress("reports@support.example");
                msg.To.Add(new MailAddress("reports@support.example"));
                msg.Subject = General.ReadResourceValue("CommentsSuggestions");
                msg.Body = txtComments.Text;

                // With no arguments, SmtpClient takes host, port and credentials from the
                // mailSettings section of the configuration file.
                SmtpClient smc = new SmtpClient();
                smc.Send(msg);

                MessageBox.Show(General.ReadResourceValue("ThankYou"));
                // The form closes only after Send returns, so a failed send keeps the typed
                // comments for another try.
                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure to build or send the message ends here instead of at the thank-you
                // message.
                General.ErrorHandler(ex, "Error Code 909");
            }
        }

        private void InitializeComponent()
        {
            this.lblComments = new System.Windows.Forms.Label();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblComments.Location = new System.Drawing.Point(12, 12);
            this.lblComments.Size = new System.Drawing.Size(400, 16);
            this.txtComments.Location = new System.Drawing.Point(12, 32);
            this.txtComments.Multiline = true;
            this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtComments.Size = new System.Drawing.Size(400, 180);
            this.btnSubmit.Location = new System.Drawing.Point(337, 220);
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            this.ClientSize = new System.Drawing.Size(424, 255);
            this.Controls.Add(this.lblComments);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(this.btnSubmit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblComments;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.Button btnSubmit;
    }
}
