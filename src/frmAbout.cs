/*
 * The constructor builds the controls first, then sets every caption from the language resources.
 */
using System;
using System.Windows.Forms;
using uTubeGrabber.WorkingClasses;

namespace uTubeGrabber
{
    /// <summary>
    /// Shows the logo, product name, version and company in the current language.
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            // The labels and button are created here, so setting their text before this call would
            // throw NullReferenceException.
            InitializeComponent();
            this.Text = General.ReadResourceValue("About");
            lblProductName.Text = General.ReadResourceValue("ProductName");
            lblVersion.Text = General.ReadResourceValue("Version");
            lblCompanyName.Text = General.ReadResourceValue("CompanyName");
            btnOK.Text = General.ReadResourceValue("OK");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The DialogResult on btnOK already closes a modal dialog; Close also closes one shown
            // with Show.
            this.Close();
        }

        private void InitializeComponent()
        {
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            this.picLogo.Image = global::uTubeGrabber.Properties.Resources.logo;
            this.picLogo.Location = new System.Drawing.Point(12, 12);
            this.picLogo.Size = new System.Drawing.Size(64, 64);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblProductName.Location = new System.Drawing.Point(90, 12);
            this.lblProductName.Size = new System.Drawing.Size(220, 24);
            this.lblVersion.Location = new System.Drawing.Point(90, 40);
            this.lblVersion.Size = new System.Drawing.Size(220, 16);
            this.lblCompanyName.Location = new System.Drawing.Point(90, 60);
            this.lblCompanyName.Size = new System.Drawing.Size(220, 16);
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(235, 90);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(322, 125);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Button btnOK;
    }
}
