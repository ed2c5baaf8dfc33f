namespace AppNetwork.GUI
{
    partial class fInsertChapterList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fInsertChapterList));
            this.txbFileLocation = new System.Windows.Forms.TextBox();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.lbName = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbProcess = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.btnExcute = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txbFileLocation
            // 
            this.txbFileLocation.Location = new System.Drawing.Point(12, 36);
            this.txbFileLocation.Name = "txbFileLocation";
            this.txbFileLocation.ReadOnly = true;
            this.txbFileLocation.Size = new System.Drawing.Size(411, 26);
            this.txbFileLocation.TabIndex = 0;
            this.txbFileLocation.TabStop = false;
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.BackColor = System.Drawing.Color.FromArgb(65, 165, 238);
            this.btnOpenFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenFile.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(65, 165, 238);
            this.btnOpenFile.FlatAppearance.BorderSize = 0;
            this.btnOpenFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenFile.Location = new System.Drawing.Point(429, 36);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(72, 26);
            this.btnOpenFile.TabIndex = 1;
            this.btnOpenFile.TabStop = false;
            this.btnOpenFile.Text = "Mở file";
            this.btnOpenFile.UseVisualStyleBackColor = false;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lbName
            // 
            this.lbName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbName.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbName.Location = new System.Drawing.Point(0, 0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(513, 26);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "label1";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 99);
            this.progressBar1.MarqueeAnimationSpeed = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(489, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 3;
            // 
            // lbProcess
            // 
            this.lbProcess.AutoSize = true;
            this.lbProcess.Location = new System.Drawing.Point(12, 77);
            this.lbProcess.Name = "lbProcess";
            this.lbProcess.Size = new System.Drawing.Size(125, 19);
            this.lbProcess.TabIndex = 4;
            this.lbProcess.Text = "Tìm thấy: 0 chương";
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(264, 77);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(237, 19);
            this.lbStatus.TabIndex = 5;
            this.lbStatus.Text = "Sẵng sàng nạp chương...";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnExcute
            // 
            this.btnExcute.BackColor = System.Drawing.Color.FromArgb(43, 124, 211);
            this.btnExcute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExcute.Enabled = false;
            this.btnExcute.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(43, 124, 211);
            this.btnExcute.FlatAppearance.BorderSize = 0;
            this.btnExcute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExcute.Location = new System.Drawing.Point(161, 144);
            this.btnExcute.Name = "btnExcute";
            this.btnExcute.Size = new System.Drawing.Size(75, 28);
            this.btnExcute.TabIndex = 6;
            this.btnExcute.Text = "Bắt đầu";
            this.btnExcute.UseVisualStyleBackColor = false;
            this.btnExcute.Click += new System.EventHandler(this.btnExcute_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(245, 125, 35);
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(245, 125, 35);
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(276, 144);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 28);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "Thoát";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // fInsertChapterList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 189);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnExcute);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.lbProcess);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.btnOpenFile);
            this.Controls.Add(this.txbFileLocation);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fInsertChapterList";
            this.Opacity = 0.95D;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "fInsertChapterList";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txbFileLocation;
        private System.Windows.Forms.Button btnOpenFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lbProcess;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Button btnExcute;
        private System.Windows.Forms.Button btnExit;
    }
}
