/*
 * Loads a text file of chapters, splits it on '@' into one entry per chapter and uploads each
 * entry to the current story, inserting new chapter numbers and updating existing ones. Opening a
 * file splits it on the UI thread and starts a short counting animation, which ends by pressing
 * the Start/Stop button; that press starts the upload thread. The button and the upload thread
 * share the _check_start flag: the button clears it to stop a run, and the thread clears it when
 * the list is done. Either way, the thread then posts a story-level update, waits one second and
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace AppNetwork.GUI
{
    public partial class fInsertChapterList : Form
    {
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn
        (
           int nLeftRect, // Tọa độ x của góc trên bên trái
           int nTopRect, // Tọa độ y của góc trên bên trái
           int nRightRect, // Tọa độ x của góc dưới bên phải
           int nBottomRect, // Tọa độ y của góc dưới bên phải
           int nWidthEllipse, // Chiều rộng của góc 
           int nHeightEllipse // Chiều cao của góc
        );

        /// <summary>
        /// Chapters of the last opened file, each being the text between two '@' marks, with blank
        /// entries dropped; the counting and upload threads both read it.
        /// </summary>
        List<string> listChapters = new List<string>();
        private string data_text = "";
        /// <summary>
        /// True while an upload run is wanted. btnExcute_Click sets and clears it, the upload
        /// thread checks it before each chapter, and the thread also clears it when it finishes.
        /// </summary>
        private bool _check_start = false;
        public fInsertChapterList()
        {
            InitializeComponent();
            // Rounds the window corners with a 5-pixel ellipse, using the size set by
            // InitializeComponent.
            this.Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(0, 0, this.Width, this.Height, 5, 5));
        }

        /// <summary>
        /// Write-only: sets the story name shown in the header label.
        /// </summary>
        public string NAMESTORY
        {
            set
            {
                lbName.Text = value;
            }
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            // Resets the bar so the progress for the new file starts from zero.
            progressBar1.Value = 0;
            openFileDialog1.Filter = "TextFile|*.txt";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txbFileLocation.Text = openFileDialog1.FileName;
                data_text = File.ReadAllText(openFileDialog1.FileName);
                TachChuong();
            }
        }

        private void TachChuong()
        {
            // Chapters are marked by '@', the same mark the export writes before each chapter
            // title. Text before the first '@' also becomes a chapter if it is not blank.
            string[] splitText = data_text.Split('@');
            // A file opened again replaces the chapters of the one before.
            listChapters.Clear();
            foreach (string item in splitText)
            {
                if (item.Trim() != "")
                {
                    listChapters.Add(item);
                }
            }
            progressBar1.Maximum = listChapters.Count;
            Thread st = new Thread(delegate ()
            {
                // Counts up to the chapter total at 20 ms a step, for display only; 50 chapters
                // take about one second before the upload begins.
                for (int i = 1; i <= listChapters.Count; i++)
                {
                    lbProcess.Invoke(new Action(() =>
                    {
                        lbProcess.Text = $"Tìm thấy: {i} chương";
                    }));
                    Thread.Sleep(20);
                }
                // After the counter animation ends, the Start button is enabled and clicked
                // automatically, so the upload begins without any user action. When a second
                // file was opened during the count, the run it started is not stopped again.
                btnExcute.Invoke(new Action(() =>
                {
                    btnExcute.Enabled = true;
                    if (!_check_start) btnExcute.PerformClick();
                }));
            })
            { IsBackground = true };
            st.Start();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // If a run is in progress, pressing the button first clears the flag, so the upload
            // thread leaves its loop at the next chapter.
            if (btnExcute.Text == "Ngừng")
                btnExcute.PerformClick();
            this.Close();
        }

        private void btnExcute_Click(object sender, EventArgs e)
        {
            // The button's text holds the state: one label starts a run, and any other label stops
            // it.
            if (btnExcute.Text == "Bắt đầu")
            {
                btnExcute.Text = "Ngừng";
                btnOpenFile.Enabled = false;
                _check_start = true;
                InsertChapter();
            }
            else
            {
                btnExcute.Text = "Bắt đầu";
                btnOpenFile.Enabled = true;
                _check_start = false;
                // Stopping disables the button until another file is opened and counted, which
                // enables it again.
                btnExcute.Enabled = false;
            }
        }

        /// <summary>
        /// Trims blank lines from a chapter's lines in place. Trailing blanks are cut down to one,
        /// and blanks right after the title line are removed so the content starts with text.
        /// Example: [title, "", "", text, "", ""] becomes [title, text, ""]. A list with fewer than
        /// two lines, which happens for an all-blank chapter, throws an index error that the
        /// caller's catch logs before skipping the chapter.
        /// </summary>
        List<string> checkData(List<string> request)
        {
            while (true)
            {
                if (request[request.Count - 1].Trim() == "" && request[request.Count - 2].Trim() == "")
                {
                    request.RemoveAt(request.Count - 1);
                    continue;
                }
                break;
            }
            while (true)
            {
                if (request[1].Trim() == "")
                {
                    request.RemoveAt(1);
                    continue;
                }
                break;
            }
            return request;
        }

        void InsertChapter()
        {
            Thread insert_run = new Thread(delegate ()
            {
                // Goes through the list once: the for loop is followed by clearing the flag, so
                // the while does not repeat, and a stop from the button breaks the for loop before
                // the next chapter.
                while (_check_start)
                {
                    lbProcess.Invoke(new Action(() =>
                    {
                        lbProcess.Text = $"Xử lý: 0/{listChapters.Count}";
                    }));

                    for (int i = 0; i < listChapters.Count; i++)
                    {
                        if (!_check_start)
                            break;
                        try
                        {
                            List<string> data = new List<string>();
                            data.AddRange(listChapters[i].Split('\n'));
                            data = checkData(data);

                            string tenchuong = data[0];
                            // The title 'Chương 12: Name [upload]' gives the number '12' and the
                            // name 'Name'. Only the text up to a second colon is kept as the name,
                            // and a title with no colon throws, so that chapter is skipped by the
                            // catch.
                            string tt = tenchuong.Split(':')[0].Replace("Chương ", string.Empty).Trim();
                            string tenchuong2 = tenchuong.Split(':')[1].Trim().Replace(" [upload]", string.Empty).Replace(" [edit]", string.Empty);

                            // The content is every line after the title, joined back together with
                            // newlines.
                            string content = string.Join("\n", data.ToArray(), 1, data.Count - 1);
                            // Chapters with no words or more than 3500 words are not uploaded, but
                            // they still advance the counter and the bar.
                            if (ConfigSystem.WordsCount(content) > 0 && ConfigSystem.WordsCount(content) <= 3500)
                            {
                                using (WebClient client = new WebClient())
                                {

                                    // The server returns 0 when the story has no chapter with this
                                    // number; otherwise it returns the id of the existing chapter,
                                    // which the update below posts back.
                                    int check_query = Int32.Parse(client.DownloadString(ConfigSystem._HOST + "get-check-chapter&numchap=" + Uri.EscapeDataString(tt) + "&story_id=" + ConfigSystem.STORY_ID));
                                    // The RichTextBox turns the plain text into RTF with this font
                                    // and color; its Rtf is sent as the content and its Text feeds
                                    // the preview.
                                    RichTextBox rbt = new RichTextBox();
                                    rbt.Font = new Font("Noto Serif", 16f);
                                    rbt.ForeColor = Color.FromArgb(240, 240, 240);
                                    rbt.Text = content;

                                    if (check_query == 0)
                                    {   /* insert chapter */
                                        lbStatus.Invoke(new Action(() =>
                                        {
                                            lbStatus.Text = "Đang thêm chương...";
                                        }));
                                        var pairs = new Dictionary<string, string>
                                        {
                                            { "name", tenchuong2 }, { "numchap", tt },
                                            { "preview", ConfigSystem.SaveContentP( rbt.Text ) },
                                            { "content", rbt.Rtf }, { "wordcount", ConfigSystem.WordsCount( content ).ToString() },
                                            { "story_id", ConfigSystem.STORY_ID.ToString() }, { "updated_at", ConfigSystem.Time() },
                                        };
                                        var content_h = new FormUrlEncodedContent(pairs);
                                        // The reply is waited for; a refused chapter throws into the
                                        // catch below and is not counted as processed.
                                        using (HttpClient httpClient = new HttpClient())
                                            httpClient.PostAsync(ConfigSystem._HOST + "post-insert-chapter-list", content_h).Result.EnsureSuccessStatusCode();
                                        Thread.Sleep(100);
                                    }
                                    else
                                    {   /* edit chapter */
                                        lbStatus.Invoke(new Action(() =>
                                        {
                                            lbStatus.Text = "Đang cập nhật chương...";
                                        }));
                                        var pairs = new Dictionary<string, string>
                                        {
                                            { "name", tenchuong2 },
                                            { "preview", ConfigSystem.SaveContentP( rbt.Text ) },
                                            { "content", rbt.Rtf }, { "wordcount", ConfigSystem.WordsCount( content ).ToString() },
                                            { "updated_at", ConfigSystem.Time() }, { "id", check_query.ToString() }
                                        };
                                        var content_h = new FormUrlEncodedContent(pairs);
                                        using (HttpClient httpClient = new HttpClient())
                                            httpClient.PostAsync(ConfigSystem._HOST + "post-update-full-chapter", content_h).Result.EnsureSuccessStatusCode();
                                    }
                                    rbt.Dispose();
                                }
                                lbProcess.Invoke(new Action(() =>
                                {
                                    lbProcess.Text = $"Xử lý: {i + 1}/{listChapters.Count}";
                                }));
                                progressBar1.Invoke(new Action(() =>
                                {
                                    progressBar1.Value = i + 1;
                                }));
                            }
                            else
                            {
                                lbProcess.Invoke(new Action(() =>
                                {
                                    lbProcess.Text = $"Xử lý: {i + 1}/{listChapters.Count}";
                                }));
                                progressBar1.Invoke(new Action(() =>
                                {
                                    progressBar1.Value = i + 1;
                                }));
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed chapter is logged and skipped without the one-second pause,
                            // and the bar does not advance for it.
                            ConfigSystem.WriteErrorLog(ex.ToString());
                            continue;
                        }
                        Thread.Sleep(1000);
                    }
                    // Marks the run as done so the outer while exits; the button text stays
                    // unchanged because the form closes next.
                    _check_start = false;
                }

                // Posted after every run, whether finished or stopped, to update the story's
                // timestamp; a failure here is only logged.
                try
                {
                    var pairs = new Dictionary<string, string>
                    {
                        { "story_id", ConfigSystem.STORY_ID.ToString() },
                        { "update_at", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                    };
                    var content_h = new FormUrlEncodedContent(pairs);
                    using (HttpClient httpClient = new HttpClient())
                        httpClient.PostAsync(ConfigSystem._HOST + "post-update-wk", content_h).Result.EnsureSuccessStatusCode();
                }
                catch (Exception ex)
                {
                    ConfigSystem.WriteErrorLog(ex.ToString());
                }

                Thread.Sleep(1000);
                try
                {
                    // Closes the form from the worker thread through Invoke; if the exit button
                    // has already closed the form, Invoke throws and the error is logged.
                    this.Invoke(new Action(() =>
                    {
                        this.Close();
                    }));
                }
                catch (Exception ex)
                {
                    ConfigSystem.WriteErrorLog(ex.ToString());
                }
            })
            { IsBackground = true };
            insert_run.Start();
        }
    }
}
