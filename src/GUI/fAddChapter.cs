/*
 * A modal dialog that adds one chapter to the open story on the server. The click handler reads a
 * name and a chapter number: a number above the current count is posted as-is, while a number
 * inside the count first opens fUpdateNumberChapter over the range from that number to the count.
 * After the insert succeeds, the handler fetches the new chapter's id into
 * ConfigSystem.OPEN_CHAPTER_ID and closes with OK. STORY_ID, STORY_CHAPTERS, _HOST and
 * OPEN_CHAPTER_ID are shared through ConfigSystem, and a caught exception is logged before the
 * dialog closes without OK.
 */
namespace AppNetwork.GUI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net;
    using System.Net.Http;
    using System.Windows.Forms;

    public class fAddChapter : Form
    {
        private Button btnAddChapter;
        private NumericUpDown numNumChap;
        private TextBox txbName;
        private int _ID = 0;
        private IContainer components = null;

        public fAddChapter()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The setter lets a caller preset the number. NumericUpDown throws on values outside its 0
        /// to 9999 range.
        /// </summary>
        public int NUMCHAP { get { return (int)numNumChap.Value; } set { numNumChap.Value = value; } }
        public string NAME { get { return txbName.Text.Trim(); } }
        public int ID { get { return _ID; } }

        private void btnAddChapter_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name makes the click do nothing, so the dialog stays
            // open.
            if (txbName.Text.Trim().Length > 0)
            {
                var num = (int)numNumChap.Value;
                // Example: with 10 chapters, 11 or 15 take this branch, and 4 or 10 take the else
                // branch.
                if (num > ConfigSystem.STORY_CHAPTERS)
                {
                    try
                    {
                        var values = new Dictionary<string, string>
                        {
                            { "name", txbName.Text.Trim() },
                            { "numchap", num.ToString() },
                            { "story_id", ConfigSystem.STORY_ID.ToString() },
                            { "updated_at", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                            { "id", ConfigSystem.STORY_ID.ToString() }
                        };
                        var content = new FormUrlEncodedContent(values);
                        // The insert is waited for, and a refused one throws before the count
                        // changes.
                        using (HttpClient httpClient = new HttpClient())
                            httpClient.PostAsync($"{ConfigSystem._HOST}post-insert-chapter", content).Result.EnsureSuccessStatusCode();
                        // The count is set to the chosen number, not incremented, so choosing 15
                        // with 10 chapters makes the count 15.
                        ConfigSystem.STORY_CHAPTERS = (int)numNumChap.Value;
                    }
                    catch (Exception ex)
                    {
                        ConfigSystem.WriteErrorLog(ex.Message);
                        // No chapter was added: the dialog closes without OK.
                        this.Close();
                        return;
                    }
                }
                else
                {
                    try
                    {
                        // Example: inserting at 4 with 10 chapters gives START 4 and END 10, and
                        // the count then becomes 11.
                        var f = new fUpdateNumberChapter();
                        f.START = num;
                        f.END = ConfigSystem.STORY_CHAPTERS;
                        f.ShowDialog();
                        var values = new Dictionary<string, string>
                        {
                            { "name", txbName.Text.Trim() },
                            { "numchap", num.ToString() },
                            { "story_id", ConfigSystem.STORY_ID.ToString() },
                            { "updated_at", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                            { "id", ConfigSystem.STORY_ID.ToString() }
                        };
                        var content = new FormUrlEncodedContent(values);
                        using (HttpClient httpClient = new HttpClient())
                            httpClient.PostAsync($"{ConfigSystem._HOST}post-insert-chapter", content).Result.EnsureSuccessStatusCode();
                        // The count only grows here after the post succeeded, because
                        // EnsureSuccessStatusCode throws first on a refused insert.
                        ConfigSystem.STORY_CHAPTERS++;
                    }
                    catch (Exception ex)
                    {
                        ConfigSystem.WriteErrorLog(ex.Message);
                        // No chapter was added: the dialog closes without OK.
                        this.Close();
                        return;
                    }
                }
                try
                {
                    // The insert has been answered, so its id can be asked for now. A non-numeric
                    // reply makes int.Parse throw; the error is logged, OPEN_CHAPTER_ID keeps its
                    // old value and the dialog closes without OK.
                    using (WebClient wc2 = new WebClient())
                        ConfigSystem.OPEN_CHAPTER_ID = int.Parse(wc2.DownloadString($"{ConfigSystem._HOST}get-id-add-chapter&numchap={num}&story_id={ConfigSystem.STORY_ID}"));
                    // OK tells the editor that the new chapter is on the server and OPEN_CHAPTER_ID
                    // is its id.
                    this.DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    ConfigSystem.WriteErrorLog(ex.Message);
                }
                // Reached after both a successful and a failed id lookup; only the successful one
                // has set OK.
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned parts, so the check
            // guards the call.
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. AcceptButton makes Enter run the same click handler as the button.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAddChapter = new System.Windows.Forms.Button();
            this.numNumChap = new System.Windows.Forms.NumericUpDown();
            this.txbName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numNumChap)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAddChapter
            // 
            this.btnAddChapter.Location = new System.Drawing.Point(88, 172);
            this.btnAddChapter.Name = "btnAddChapter";
            this.btnAddChapter.Size = new System.Drawing.Size(65, 18);
            this.btnAddChapter.TabIndex = 0;
            this.btnAddChapter.TabStop = false;
            this.btnAddChapter.Text = "button1";
            this.btnAddChapter.UseVisualStyleBackColor = true;
            this.btnAddChapter.Click += new System.EventHandler(this.btnAddChapter_Click);
            // 
            // numNumChap
            // 
            this.numNumChap.Location = new System.Drawing.Point(12, 12);
            this.numNumChap.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numNumChap.Name = "numNumChap";
            this.numNumChap.Size = new System.Drawing.Size(224, 26);
            this.numNumChap.TabIndex = 1;
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(12, 44);
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(224, 26);
            this.txbName.TabIndex = 0;
            this.txbName.Text = "Chưa Đặt Tên";
            // 
            // fAddChapter
            // 
            this.AcceptButton = this.btnAddChapter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 83);
            this.Controls.Add(this.txbName);
            this.Controls.Add(this.numNumChap);
            this.Controls.Add(this.btnAddChapter);
            this.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fAddChapter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Thêm chương mới";
            ((System.ComponentModel.ISupportInitialize)(this.numNumChap)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
