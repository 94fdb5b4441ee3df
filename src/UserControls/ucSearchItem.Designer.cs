namespace uTubeGrabber.UserControls
{
    partial class ucSearchItem
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblLine = new System.Windows.Forms.Label();
            this.btnDownload = new DevComponents.DotNetBar.ButtonX();
            this.lblCategory = new System.Windows.Forms.Label();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblLengthCaption = new DevComponents.DotNetBar.LabelX();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblCategoryCaption = new DevComponents.DotNetBar.LabelX();
            this.lblAuthorCaption = new DevComponents.DotNetBar.LabelX();
            this.lblTitleCaption = new DevComponents.DotNetBar.LabelX();
            this.picImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLine
            // 
            this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLine.Location = new System.Drawing.Point(0, 122);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(552, 1);
            this.lblLine.TabIndex = 23;
            this.lblLine.Text = "label1";
            // 
            // btnDownload
            // 
            this.btnDownload.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownload.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDownload.Location = new System.Drawing.Point(149, 81);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(130, 23);
            this.btnDownload.TabIndex = 20;
            this.btnDownload.Text = "Download";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new System.Drawing.Point(238, 48);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Size = new System.Drawing.Size(118, 18);
            this.lblCategory.TabIndex = 16;
            this.lblCategory.Text = "label1";
            // 
            // progressBarX1
            // 
            this.progressBarX1.Location = new System.Drawing.Point(305, 81);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(220, 23);
            this.progressBarX1.TabIndex = 21;
            this.progressBarX1.TextVisible = true;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(238, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(41, 13);
            this.lblTitle.TabIndex = 14;
            this.lblTitle.Text = "label1";
            // 
            // lblLengthCaption
            // 
            this.lblLengthCaption.Location = new System.Drawing.Point(399, 48);
            this.lblLengthCaption.Name = "lblLengthCaption";
            this.lblLengthCaption.Size = new System.Drawing.Size(75, 18);
            this.lblLengthCaption.TabIndex = 19;
            this.lblLengthCaption.Text = "Length (secs):";
            // 
            // lblAuthor
            // 
            this.lblAuthor.Location = new System.Drawing.Point(238, 26);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(192, 14);
            this.lblAuthor.TabIndex = 12;
            this.lblAuthor.Text = "label1";
            // 
            // lblDuration
            // 
            this.lblDuration.Location = new System.Drawing.Point(480, 50);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(61, 16);
            this.lblDuration.TabIndex = 18;
            this.lblDuration.Text = "label1";
            // 
            // lblCategoryCaption
            // 
            this.lblCategoryCaption.Location = new System.Drawing.Point(150, 46);
            this.lblCategoryCaption.Name = "lblCategoryCaption";
            this.lblCategoryCaption.Size = new System.Drawing.Size(75, 18);
            this.lblCategoryCaption.TabIndex = 17;
            this.lblCategoryCaption.Text = "Category:";
            // 
            // lblAuthorCaption
            // 
            this.lblAuthorCaption.Location = new System.Drawing.Point(150, 26);
            this.lblAuthorCaption.Name = "lblAuthorCaption";
            this.lblAuthorCaption.Size = new System.Drawing.Size(75, 14);
            this.lblAuthorCaption.TabIndex = 15;
            this.lblAuthorCaption.Text = "Author:";
            // 
            // lblTitleCaption
            // 
            this.lblTitleCaption.Location = new System.Drawing.Point(150, 7);
            this.lblTitleCaption.Name = "lblTitleCaption";
            this.lblTitleCaption.Size = new System.Drawing.Size(75, 13);
            this.lblTitleCaption.TabIndex = 13;
            this.lblTitleCaption.Text = "Title:";
            // 
            // picImage
            // 
            this.picImage.Location = new System.Drawing.Point(13, 7);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(130, 97);
            this.picImage.TabIndex = 11;
            this.picImage.TabStop = false;
            // 
            // ucSearchItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.lblCategory);
            this.Controls.Add(this.progressBarX1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblLengthCaption);
            this.Controls.Add(this.lblAuthor);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.lblCategoryCaption);
            this.Controls.Add(this.lblAuthorCaption);
            this.Controls.Add(this.lblTitleCaption);
            this.Controls.Add(this.picImage);
            this.Name = "ucSearchItem";
            this.Size = new System.Drawing.Size(552, 123);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblCategory;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.PictureBox picImage;
        internal DevComponents.DotNetBar.LabelX lblTitleCaption;
        internal DevComponents.DotNetBar.LabelX lblLengthCaption;
        internal DevComponents.DotNetBar.LabelX lblCategoryCaption;
        internal DevComponents.DotNetBar.LabelX lblAuthorCaption;
        internal DevComponents.DotNetBar.ButtonX btnDownload;
    }
}
