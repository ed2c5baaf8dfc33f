/*
 * A dialog edits one chapter's number and name and posts them to the server as URL-encoded form
 * fields. Callers fill _NUMCHAP and _NAME before showing it and can read them back afterwards. The
 * request also carries the current local time and ConfigSystem.OPEN_CHAPTER_ID. A check-mark
 * toggle is wired to a hidden menu item with F1 as its shortcut.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;

namespace AppNetwork.GUI
{
    public class fEditNameChapter : Form
    {
        private TextBox txbName;

        private NumericUpDown numNumChap;

        private Button btnSave;

        private MenuStrip menuStrip1;

        private ToolStripMenuItem menu1ToolStripMenuItem;

        private ToolStripMenuItem btnAddCheck;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public fEditNameChapter()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The spinner keeps its default minimum of 0 and has a maximum of 9999, so setting a value
        /// outside that range throws ArgumentOutOfRangeException.
        /// </summary>
        public int _NUMCHAP
        {
            get
            {
                return (int)this.numNumChap.Value;
            }
            set
            {
                this.numNumChap.Value = value;
            }
        }

        public string _NAME
        {
            get
            {
                // The getter trims the text, but the setter stores it exactly as given.
                return this.txbName.Text.Trim();
            }
            set
            {
                this.txbName.Text = value;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name sends nothing and shows no message.
            if (this.txbName.Text.Trim().Length > 0)
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add("name", this.txbName.Text.Trim());
                dictionary.Add("numchap", this.numNumChap.Value.ToString().Trim());
                // Local time is used, not UTC.
                dictionary.Add("updated_at", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                dictionary.Add("id", ConfigSystem.OPEN_CHAPTER_ID.ToString());
                FormUrlEncodedContent content = new FormUrlEncodedContent(dictionary);
                try
                {
                    // The rename is waited for; a refused one leaves the dialog open.
                    using (HttpClient httpClient = new HttpClient())
                        httpClient.PostAsync(ConfigSystem._HOST + "post-update-name-chapter", content).Result.EnsureSuccessStatusCode();
                    base.Close();
                }
                catch (Exception ex)
                {
                    // Only the message is logged, and the user sees nothing.
                    ConfigSystem.WriteErrorLog(ex.Message);
                }
            }
        }

        private void btnAddCheck_Click(object sender, EventArgs e)
        {
            // Any ✓ anywhere is removed, but the space added before it stays, so "Intro" becomes
            // "Intro ✓" and then "Intro ".
            if (this.txbName.Text.Contains("✓"))
            {
                this.txbName.Text = this.txbName.Text.Replace("✓", string.Empty);
                return;
            }

            this.txbName.Text = this.txbName.Text + " ✓";
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.txbName = new TextBox();
            this.numNumChap = new NumericUpDown();
            this.btnSave = new Button();
            this.menuStrip1 = new MenuStrip();
            this.menu1ToolStripMenuItem = new ToolStripMenuItem();
            this.btnAddCheck = new ToolStripMenuItem();
            ((ISupportInitialize)this.numNumChap).BeginInit();
            this.menuStrip1.SuspendLayout();
            base.SuspendLayout();

            this.txbName.Location = new Point(12, 45);
            this.txbName.Name = "txbName";
            this.txbName.Size = new Size(224, 26);
            this.txbName.TabIndex = 2;

            this.numNumChap.Location = new Point(12, 13);
            this.numNumChap.Maximum = new decimal(new int[]
            {
                9999,
                0,
                0,
                0
            });
            this.numNumChap.Name = "numNumChap";
            this.numNumChap.Size = new Size(224, 26);
            this.numNumChap.TabIndex = 4;

            this.btnSave.Location = new Point(88, 173);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(65, 18);
            this.btnSave.TabIndex = 3;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "button1";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.menuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.menu1ToolStripMenuItem
            });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(248, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            this.menu1ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.btnAddCheck
            });
            this.menu1ToolStripMenuItem.Name = "menu1ToolStripMenuItem";
            this.menu1ToolStripMenuItem.Size = new Size(59, 20);
            this.menu1ToolStripMenuItem.Text = "Menu 1";
            this.btnAddCheck.Name = "btnAddCheck";
            this.btnAddCheck.ShortcutKeys = Keys.F1;
            this.btnAddCheck.Size = new Size(149, 22);
            this.btnAddCheck.Text = "Add check";
            this.btnAddCheck.Click += new EventHandler(this.btnAddCheck_Click);
            
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(9f, 19f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(248, 83);
            this.Controls.Add(this.txbName);
            this.Controls.Add(this.numNumChap);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.menuStrip1);
            this.Font = new Font("Times New Roman", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fEditNameChapter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Đổi tên chương";
            ((ISupportInitialize)this.numNumChap).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
        #endregion
    }
}
