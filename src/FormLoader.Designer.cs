namespace SyncPlus
{
    partial class FormLoader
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

        private void InitializeComponent()
        {
            this.imgBanner = new System.Windows.Forms.PictureBox();
            this.progressoLoader = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.imgBanner)).BeginInit();
            this.SuspendLayout();
            // 
            // imgBanner
            // 
            this.imgBanner.Image = global::SyncPlus.Properties.Resources.banner2;
            this.imgBanner.Location = new System.Drawing.Point(0, 0);
            this.imgBanner.Name = "imgBanner";
            this.imgBanner.Size = new System.Drawing.Size(400, 120);
            this.imgBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgBanner.TabIndex = 0;
            this.imgBanner.TabStop = false;
            // 
            // progressoLoader
            // 
            this.progressoLoader.Location = new System.Drawing.Point(0, 120);
            this.progressoLoader.Name = "progressoLoader";
            this.progressoLoader.Size = new System.Drawing.Size(400, 10);
            this.progressoLoader.TabIndex = 1;
            // 
            // FormLoader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 130);
            this.Controls.Add(this.progressoLoader);
            this.Controls.Add(this.imgBanner);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::SyncPlus.Properties.Resources.icone1;
            this.Name = "FormLoader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VelraZo Sync";
            this.Shown += new System.EventHandler(this.FormLoader_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.imgBanner)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox imgBanner;
        private System.Windows.Forms.ProgressBar progressoLoader;
    }
}
