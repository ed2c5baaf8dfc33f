/*
 * Dialog for the autosave interval: it shows ConfigSystem._TIME_SAVE in seconds, and on save
 * converts the value back, stores it and persists the config.
 */
namespace AppNetwork.Modules
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class fSetupTime : Form
    {
        private Button btnSave;
        private NumericUpDown numTime;
        private IContainer components = null;

        /// <summary>
        /// The stored interval, once converted to seconds, must fall between 0 and 9999, or setting
        /// numTime.Value throws.
        /// </summary>
        public fSetupTime()
        {
            this.InitializeComponent();
            // The autosave delay is kept in milliseconds and shown in seconds.
            numTime.Value = ConfigSystem.MiliseconToSecond(ConfigSystem._TIME_SAVE);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The spin box allows 0 to 9999 seconds, and the value is cast to int before
            // conversion.
            ConfigSystem._TIME_SAVE = ConfigSystem.secondToMilisecond((int)numTime.Value);
            ConfigSystem.SaveConfigApp();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSave = new System.Windows.Forms.Button();
            this.numTime = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numTime)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(88, 172);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 18);
            this.btnSave.TabIndex = 1;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "button1";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // numTime
            // 
            this.numTime.Location = new System.Drawing.Point(12, 12);
            this.numTime.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numTime.Name = "numTime";
            this.numTime.Size = new System.Drawing.Size(224, 26);
            this.numTime.TabIndex = 0;
            // 
            // fSetupTime
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 50);
            this.Controls.Add(this.numTime);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSetupTime";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thời gian tự lưu (giây)";
            ((System.ComponentModel.ISupportInitialize)(this.numTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
