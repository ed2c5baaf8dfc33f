namespace AppNetwork.GUI
{
    partial class fExportData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fExportData));
            this.lbDownload = new System.Windows.Forms.Label();
            this.lbScans = new System.Windows.Forms.Label();
            this.processDownload = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lbDownload
            // 
            this.lbDownload.ForeColor = System.Drawing.Color.FromArgb(229, 241, 251);
            this.lbDownload.Location = new System.Drawing.Point(205, 11);
            this.lbDownload.Name = "lbDownload";
            this.lbDownload.Size = new System.Drawing.Size(157, 19);
            this.lbDownload.TabIndex = 5;
            this.lbDownload.Text = "Export: 0/0";
            this.lbDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbScans
            // 
            this.lbScans.AutoSize = true;
            this.lbScans.ForeColor = System.Drawing.Color.FromArgb(229, 241, 251);
            this.lbScans.Location = new System.Drawing.Point(12, 10);
            this.lbScans.Name = "lbScans";
            this.lbScans.Size = new System.Drawing.Size(60, 19);
            this.lbScans.TabIndex = 4;
            this.lbScans.Text = "Scans: 0";
            // 
            // processDownload
            // 
            this.processDownload.Location = new System.Drawing.Point(12, 32);
            this.processDownload.MarqueeAnimationSpeed = 10;
            this.processDownload.Name = "processDownload";
            this.processDownload.Size = new System.Drawing.Size(350, 23);
            this.processDownload.Step = 1;
            this.processDownload.TabIndex = 3;
            // 
            // fExportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(20, 24, 27);
            this.ClientSize = new System.Drawing.Size(374, 65);
            this.Controls.Add(this.lbDownload);
            this.Controls.Add(this.lbScans);
            this.Controls.Add(this.processDownload);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fExportData";
            this.Opacity = 0.95D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "fExportData";
            this.Load += new System.EventHandler(this.fExportData_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbDownload;
        private System.Windows.Forms.Label lbScans;
        private System.Windows.Forms.ProgressBar processDownload;
    }
}
