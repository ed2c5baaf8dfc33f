/*
 * Dialog that edits the editor's display settings kept in static ConfigSystem fields. The
 * constructor copies the opacity, the light-background flag and the four paddings into the
 * controls. Save writes them back, persists them and raises EDIT_CONFIG_EDITOR before closing;
 * closing any other way changes nothing.
 */
namespace AppNetwork.Modules
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class fConfigEditor : Form
    {
        private Button btnSave;
        private NumericUpDown numOpacity;
        private CheckBox chkTheme;
        private NumericUpDown numPaddingTop;
        private NumericUpDown numPaddingBottom;
        private NumericUpDown numPaddingLeft;
        private NumericUpDown numPaddingRight;
        private Label lbOpacity;
        private Label lbPaddingTop;
        private Label lbPaddingBottom;
        private Label lbPaddingLeft;
        private Label lbPaddingRight;
        private IContainer components = null;

        public fConfigEditor()
        {
            this.InitializeComponent();
            // Setting NumericUpDown.Value outside its range throws, so the stored opacity must lie
            // between 0.1 and 1 and each padding between 0 and 200.
            numOpacity.Value = (decimal)ConfigSystem.OPACITY_TRANSPARANT;
            chkTheme.Checked = ConfigSystem._THEME;
            numPaddingTop.Value = ConfigSystem.PADDING_TOP;
            numPaddingBottom.Value = ConfigSystem.PADDING_BOTTOM;
            numPaddingLeft.Value = ConfigSystem.PADDING_LEFT;
            numPaddingRight.Value = ConfigSystem.PADDING_RIGHT;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Opacity steps by 0.05 with two decimals and is narrowed from decimal to float when
            // stored.
            ConfigSystem.OPACITY_TRANSPARANT = (float)numOpacity.Value;
            ConfigSystem._THEME = chkTheme.Checked;
            ConfigSystem.PADDING_TOP = (int)numPaddingTop.Value;
            ConfigSystem.PADDING_BOTTOM = (int)numPaddingBottom.Value;
            ConfigSystem.PADDING_LEFT = (int)numPaddingLeft.Value;
            ConfigSystem.PADDING_RIGHT = (int)numPaddingRight.Value;
            ConfigSystem.SaveConfigApp();
            // The editor's timerConfigSystem applies the new values within a second.
            ConfigSystem.EDIT_CONFIG_EDITOR = true;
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
            this.numOpacity = new System.Windows.Forms.NumericUpDown();
            this.chkTheme = new System.Windows.Forms.CheckBox();
            this.numPaddingTop = new System.Windows.Forms.NumericUpDown();
            this.numPaddingBottom = new System.Windows.Forms.NumericUpDown();
            this.numPaddingLeft = new System.Windows.Forms.NumericUpDown();
            this.numPaddingRight = new System.Windows.Forms.NumericUpDown();
            this.lbOpacity = new System.Windows.Forms.Label();
            this.lbPaddingTop = new System.Windows.Forms.Label();
            this.lbPaddingBottom = new System.Windows.Forms.Label();
            this.lbPaddingLeft = new System.Windows.Forms.Label();
            this.lbPaddingRight = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPaddingTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPaddingBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPaddingLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPaddingRight)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(88, 300);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 18);
            this.btnSave.TabIndex = 6;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "button1";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbOpacity
            // 
            this.lbOpacity.Location = new System.Drawing.Point(12, 12);
            this.lbOpacity.Name = "lbOpacity";
            this.lbOpacity.Size = new System.Drawing.Size(100, 26);
            this.lbOpacity.Text = "Độ trong";
            // 
            // numOpacity
            // 
            this.numOpacity.DecimalPlaces = 2;
            this.numOpacity.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numOpacity.Location = new System.Drawing.Point(120, 12);
            this.numOpacity.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numOpacity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numOpacity.Name = "numOpacity";
            this.numOpacity.Size = new System.Drawing.Size(116, 26);
            this.numOpacity.TabIndex = 0;
            this.numOpacity.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkTheme
            // 
            this.chkTheme.Location = new System.Drawing.Point(12, 44);
            this.chkTheme.Name = "chkTheme";
            this.chkTheme.Size = new System.Drawing.Size(224, 26);
            this.chkTheme.TabIndex = 1;
            this.chkTheme.Text = "Nền sáng";
            // 
            // lbPaddingTop
            // 
            this.lbPaddingTop.Location = new System.Drawing.Point(12, 76);
            this.lbPaddingTop.Name = "lbPaddingTop";
            this.lbPaddingTop.Size = new System.Drawing.Size(100, 26);
            this.lbPaddingTop.Text = "Lề trên";
            // 
            // numPaddingTop
            // 
            this.numPaddingTop.Location = new System.Drawing.Point(120, 76);
            this.numPaddingTop.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numPaddingTop.Name = "numPaddingTop";
            this.numPaddingTop.Size = new System.Drawing.Size(116, 26);
            this.numPaddingTop.TabIndex = 2;
            // 
            // lbPaddingBottom
            // 
            this.lbPaddingBottom.Location = new System.Drawing.Point(12, 108);
            this.lbPaddingBottom.Name = "lbPaddingBottom";
            this.lbPaddingBottom.Size = new System.Drawing.Size(100, 26);
            this.lbPaddingBottom.Text = "Lề dưới";
            // 
            // numPaddingBottom
            // 
            this.numPaddingBottom.Location = new System.Drawing.Point(120, 108);
            this.numPaddingBottom.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numPaddingBottom.Name = "numPaddingBottom";
            this.numPaddingBottom.Size = new System.Drawing.Size(116, 26);
            this.numPaddingBottom.TabIndex = 3;
            // 
            // lbPaddingLeft
            // 
            this.lbPaddingLeft.Location = new System.Drawing.Point(12, 140);
            this.lbPaddingLeft.Name = "lbPaddingLeft";
            this.lbPaddingLeft.Size = new System.Drawing.Size(100, 26);
            this.lbPaddingLeft.Text = "Lề trái";
            // 
            // numPaddingLeft
            // 
            this.numPaddingLeft.Location = new System.Drawing.Point(120, 140);
            this.numPaddingLeft.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numPaddingLeft.Name = "numPaddingLeft";
            this.numPaddingLeft.Size = new System.Drawing.Size(116, 26);
            this.numPaddingLeft.TabIndex = 4;
            // 
            // lbPaddingRight
            // 
            this.lbPaddingRight.Location = new System.Drawing.Point(12, 172);
            this.lbPaddingRight.Name = "lbPaddingRight";
            this.lbPaddingRight.Size = new System.Drawing.Size(100, 26);
            this.lbPaddingRight.Text = "Lề phải";
            // 
            // numPaddingRight
            // 
            this.numPaddingRight.Location = new System.Drawing.Point(120, 172);
            this.numPaddingRight.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numPaddingRight.Name = "numPaddingRight";
            this.numPaddingRight.Size = new System.Drawing.Size(116, 26);
            this.numPaddingRight.TabIndex = 5;
            // 
            // fConfigEditor
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 210);
            this.Controls.Add(this.numPaddingRight);
            this.Controls.Add(this.lbPaddingRight);
            this.Controls.Add(this.numPaddingLeft);
            this.Controls.Add(this.lbPaddingLeft);
            this.Controls.Add(this.numPaddingBottom);
            this.Controls.Add(this.lbPaddingBottom);
            this.Controls.Add(this.numPaddingTop);
            this.Controls.Add(this.lbPaddingTop);
            this.Controls.Add(this.chkTheme);
            this.Controls.Add(this.numOpacity);
            this.Controls.Add(this.lbOpacity);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fConfigEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cài đặt trình soạn thảo";
            ((System.ComponentModel.ISupportInitialize)(this.numOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPaddingTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPaddingBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPaddingLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPaddingRight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
