/*
 * Shifts a range of a story's chapters up by one number on the server while a small borderless
 * window shows progress. The caller sets START and END before the form loads. The Load handler
 * then starts a background thread. For each number from END down to START, that thread fetches the
 * chapter by story id and number and posts it back with the number plus one and a fresh timestamp.
 * Progress is marshalled onto the UI thread, and the thread closes the form whether the loop
 * finishes or fails.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;

namespace AppNetwork.GUI
{
    public partial class fUpdateNumberChapter : Form
    {
        /// <summary>
        /// First chapter number to shift; it must be set before the form is shown, because Load
        /// reads it.
        /// </summary>
        public int START = 0;

        /// <summary>
        /// Last chapter number to shift, inclusive: with START = 3 and END = 5, three chapters move
        /// and become 4, 5 and 6.
        /// </summary>
        public int END = 0;

        public fUpdateNumberChapter()
        {
            InitializeComponent();
        }

        private void fUpdateNumberChapter_Load(object sender, EventArgs e)
        {
            processUpdate.Maximum = END - START + 1;
            // Chapters END down to START each move up by one, the last first, so no number is
            // taken twice and START is left free for the new chapter.
            Thread update_run = new Thread(delegate ()
            {
                try
                {
                    using (WebClient client = new WebClient())
                    using (HttpClient httpClient = new HttpClient())
                    {
                        for (int num = END; num >= START; num--)
                        {
                            JArray json = JArray.Parse(client.DownloadString(string.Format("{0}get-chapter-2&id={1}&numchap={2}",
                                ConfigSystem._HOST, ConfigSystem.STORY_ID, num)));
                            // A number with no chapter (a gap in the numbering) is passed over.
                            if (json.Count == 0) continue;
                            JObject obj = (JObject)json[0];
                            var values = new Dictionary<string, string>
                            {
                                { "name", obj["name"].ToString() },
                                { "numchap", (num + 1).ToString() },
                                { "updated_at", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                                { "id", obj["id"].ToString() }
                            };
                            // The answer is awaited before the next chapter moves.
                            httpClient.PostAsync(ConfigSystem._HOST + "post-update-name-chapter", new FormUrlEncodedContent(values)).Result.EnsureSuccessStatusCode();
                            // Invoke waits for the UI thread, so num is read before the loop
                            // decrements it; with START = 3 and END = 5 the bar reads 1, 2, 3 as
                            // num goes 5, 4, 3.
                            processUpdate.Invoke(new Action(() =>
                            {
                                processUpdate.Value = END - num + 1;
                                lbUpdate.Text = $"Cập nhật: {END - num + 1}/{END - START + 1}";
                            }));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure ends the loop early; chapters already moved keep their new
                    // numbers, and the form still closes below.
                    ConfigSystem.WriteErrorLog(ex.ToString());
                }
                this.Invoke(new Action(() =>
                {
                    this.Close();
                }));
            })
            { IsBackground = true };
            update_run.Start();
        }
    }
}
