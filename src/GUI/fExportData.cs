/*
 * Downloads every chapter of one story from the server and writes them all to a single text file,
 * while a borderless window shows progress. When the form loads, two background threads start
 * together. One only counts up the found chapters on a label. The other fetches chapters page by
 * page, turns each from RTF into plain text, advances the shared counter and the progress bar,
 * then saves the file, selects it in Explorer and closes the form. Each chapter starts with an '@'
 * line holding its number and name, which is the mark the chapter-list import splits on.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace AppNetwork.GUI
{
    public partial class fExportData : Form
    {

        /// <summary>
        /// Imported from GDI to round the corners of the borderless window; the constructor passes
        /// the returned handle to Region.FromHrgn.
        /// </summary>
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
        /// Number of the chapter being reported, starting at 1 so the first chapter moves the bar
        /// to 1; only the download thread advances it.
        /// </summary>
        private int _download = 1;

        private int _MAX_PAGES = 0;

        public fExportData()
        {
            InitializeComponent();
            this.Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(0, 0, this.Width, this.Height, 5, 5));
            // Rounds up so a partly filled last page is still fetched: 35 chapters give 35/16 =
            // 2.19, so 3 pages, and 0 chapters give 0 pages and no requests.
            _MAX_PAGES = (int)Math.Ceiling((double)ConfigSystem.STORY_CHAPTERS / 16);
        }

        private void fExportData_Load(object sender, EventArgs e)
        {
            // Counter thread: it only animates the found-chapters label at 10 ms a step and takes
            // no part in the download. Invoke blocks until the UI thread has run the delegate, so
            // each captured page value is shown before the loop changes it.
            Thread scan_run = new Thread(delegate ()
            {
                try
                {
                    processDownload.Invoke(new Action(() =>
                    {
                        processDownload.Maximum = ConfigSystem.STORY_CHAPTERS;
                    }));
                    for (int page = 1; page <= ConfigSystem.STORY_CHAPTERS; page++)
                    {
                        lbScans.Invoke(new Action(() =>
                        {
                            lbScans.Text = $"Tìm thấy: {page} chương";
                        }));
                        Thread.Sleep(10);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
            })
            { IsBackground = true };
            // Download thread: it owns the WebClient and the growing result text, and it sends
            // every control change through Invoke because the controls belong to the UI thread.
            Thread download_run = new Thread(delegate ()
            {
                using (WebClient client = new WebClient())
                {
                    try
                    {
                        string result = string.Empty;
                        for (int p = 1; p <= _MAX_PAGES; p++)
                        {
                            // Page p starts at offset (p-1)*16 and asks for 16 rows, so page 3
                            // sends from=32&to=16; the last page can return fewer rows.
                            int FROM = (p - 1) * 16;
                            int TO = 16;
                            String jsonText = client.DownloadString(ConfigSystem._HOST + "get-download-chapter&id=" + ConfigSystem.DOWNLOAD_STORY_ID + "&from=" + FROM + "&to=" + TO);
                            JArray dsChuong = JArray.Parse(jsonText);
                            for (int i = 0; i < dsChuong.Count; i++)
                            {
                                JObject Chuong = (JObject)dsChuong[i];
                                string tt = "@Chương " + Chuong["numchap"] + ": " + Chuong["name"] + "\n";
                                try
                                {
                                    using (RichTextBox rs = new RichTextBox())
                                    {
                                        // Content is stored as RTF, and reading Text back from a
                                        // RichTextBox drops the formatting. If the string is not
                                        // valid RTF, the setter throws and the catch below keeps
                                        // the raw string as plain text.
                                        rs.Rtf = Chuong["content"].ToString();
                                        result += tt + rs.Text;
                                    }
                                }
                                catch {
                                    using (RichTextBox rs = new RichTextBox())
                                    {
                                        rs.Text = Chuong["content"].ToString();
                                        result += tt + rs.Text;
                                    }
                                }

                                processDownload.Invoke(new Action(() =>
                                {
                                    processDownload.Value = _download;
                                }));
                                lbDownload.Invoke(new Action(() =>
                                {
                                    // The percentage is truncated: chapter 7 of 35 gives 20, and
                                    // chapter 1 of 3 gives 33.
                                    int _pd = (int)((float)_download / ConfigSystem.STORY_CHAPTERS * 100f);
                                    lbDownload.Text = $"Xuất file: {_pd}%";
                                }));
                                _download++;
                                Thread.Sleep(100);
                            }
                        }
                        lbDownload.Invoke(new Action(() =>
                        {
                            lbDownload.Text = "Đang tạo file text...";
                        }));
                        if (!Directory.Exists(ConfigSystem.STARTUP_PATH + "download"))
                            Directory.CreateDirectory(ConfigSystem.STARTUP_PATH + "download");
                        // The whole text is collected in memory and written once, after every page
                        // has downloaded, under the story's name with the characters a file name
                        // can't hold turned into '_'. A failure partway through writes no file and
                        // shows the exception instead.
                        File.WriteAllText(Application.StartupPath + @"\download\[Export] " + ConfigSystem.FileName(ConfigSystem.DOWNLOAD_STORY_NAME) + ".txt", result);
                        // Opens Explorer with the new file selected; the form then closes itself
                        // through Invoke, since this code runs off the UI thread.
                        Process.Start("explorer.exe", "/select, " + Application.StartupPath + @"\download\[Export] " + ConfigSystem.FileName(ConfigSystem.DOWNLOAD_STORY_NAME) + ".txt");

                        this.Invoke(new Action(() =>
                        {
                            this.Close();
                        }));
                    }
                    catch (Exception ex)
                    {
                        // A failure in downloading, parsing or writing ends the thread at this
                        // message box, and the form stays open.
                        MessageBox.Show(ex.ToString(), "Notification", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            })
            { IsBackground = true };

            scan_run.Start();
            download_run.Start();
        }
    }
}
