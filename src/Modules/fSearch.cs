/*
 * Dialog that asks for one search text and leaves it in ConfigSystem.SEARCH for the code that
 * opened it.
 */
namespace AppNetwork.Modules
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class fSearch : Form
    {
        private Button btnSearch;
        private TextBox txbSearch;
        private IContainer components = null;

        public fSearch()
        {
            this.InitializeComponent();
            // Closing without confirming leaves SEARCH empty, so the editor does nothing.
            ConfigSystem.SEARCH = "";
        }

        /// <summary>
        /// Pressing Enter also runs this handler, because btnSearch is the AcceptButton.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            ConfigSystem.SEARCH = txbSearch.Text;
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
            this.btnSearch = new System.Windows.Forms.Button();
            this.txbSearch = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(88, 172);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(65, 18);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.TabStop = false;
            this.btnSearch.Text = "button1";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txbSearch
            // 
            this.txbSearch.Location = new System.Drawing.Point(12, 12);
            this.txbSearch.Name = "txbSearch";
            this.txbSearch.Size = new System.Drawing.Size(224, 26);
            this.txbSearch.TabIndex = 0;
            // 
            // fSearch
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 50);
            this.Controls.Add(this.txbSearch);
            this.Controls.Add(this.btnSearch);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tìm kiếm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
