/*
 * Dialog that asks for a search text and its replacement and leaves both in ConfigSystem.SEARCH
 * and REPLACE for the code that opened it.
 */
namespace AppNetwork.Modules
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class fReplace : Form
    {
        private Button btnReplace;
        private TextBox txbSearch;
        private TextBox txbReplace;
        private IContainer components = null;

        public fReplace()
        {
            this.InitializeComponent();
            // Closing without confirming leaves SEARCH empty, so the editor replaces nothing.
            ConfigSystem.SEARCH = "";
            ConfigSystem.REPLACE = "";
        }

        /// <summary>
        /// Pressing Enter also runs this handler, because btnReplace is the form's AcceptButton.
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            ConfigSystem.SEARCH = txbSearch.Text;
            ConfigSystem.REPLACE = txbReplace.Text;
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
            this.btnReplace = new System.Windows.Forms.Button();
            this.txbSearch = new System.Windows.Forms.TextBox();
            this.txbReplace = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(88, 172);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(65, 18);
            this.btnReplace.TabIndex = 2;
            this.btnReplace.TabStop = false;
            this.btnReplace.Text = "button1";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // txbSearch
            // 
            this.txbSearch.Location = new System.Drawing.Point(12, 12);
            this.txbSearch.Name = "txbSearch";
            this.txbSearch.Size = new System.Drawing.Size(224, 26);
            this.txbSearch.TabIndex = 0;
            // 
            // txbReplace
            // 
            this.txbReplace.Location = new System.Drawing.Point(12, 44);
            this.txbReplace.Name = "txbReplace";
            this.txbReplace.Size = new System.Drawing.Size(224, 26);
            this.txbReplace.TabIndex = 1;
            // 
            // fReplace
            // 
            this.AcceptButton = this.btnReplace;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 83);
            this.Controls.Add(this.txbReplace);
            this.Controls.Add(this.txbSearch);
            this.Controls.Add(this.btnReplace);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fReplace";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thay thế";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
