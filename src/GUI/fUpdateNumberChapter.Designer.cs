namespace AppNetwork.GUI
{
    partial class fUpdateNumberChapter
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
            this.lbUpdate = new System.Windows.Forms.Label();
            this.processUpdate = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lbUpdate
            // 
            this.lbUpdate.AutoSize = true;
            this.lbUpdate.ForeColor = System.Drawing.Color.FromArgb(229, 241, 251);
            this.lbUpdate.Location = new System.Drawing.Point(12, 10);
            this.lbUpdate.Name = "lbUpdate";
            this.lbUpdate.Size = new System.Drawing.Size(60, 19);
            this.lbUpdate.TabIndex = 4;
            this.lbUpdate.Text = "Cập nhật số chương...";
            // 
            // processUpdate
            // 
            this.processUpdate.Location = new System.Drawing.Point(12, 32);
            this.processUpdate.Name = "processUpdate";
            this.processUpdate.Size = new System.Drawing.Size(350, 23);
            this.processUpdate.Step = 1;
            this.processUpdate.TabIndex = 3;
            // 
            // fUpdateNumberChapter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(20, 24, 27);
            this.ClientSize = new System.Drawing.Size(374, 65);
            this.Controls.Add(this.lbUpdate);
            this.Controls.Add(this.processUpdate);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fUpdateNumberChapter";
            this.Opacity = 0.95D;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "fUpdateNumberChapter";
            this.Load += new System.EventHandler(this.fUpdateNumberChapter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbUpdate;
        private System.Windows.Forms.ProgressBar processUpdate;
    }
}
