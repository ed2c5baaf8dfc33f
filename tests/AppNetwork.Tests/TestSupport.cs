using AppNetwork.GUI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program keeps its state in ConfigSystem's statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AppNetwork.Tests
{
    /// <summary>
    /// A story of chapters 1..n ("name|rtf"; "" leaves that number free) on the stand-in server,
    /// on a free loopback port, with ConfigSystem pointed at it.
    /// </summary>
    public sealed class Story : IDisposable
    {
        public const int ID = 7;
        readonly ChapterServer.Server server;

        public Story(params string[] chapters)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new ChapterServer.Server(port);
            server.Start();
            ConfigSystem._HOST = $"http://localhost:{port}/?act=";
            ConfigSystem.STARTUP_PATH = Application.StartupPath + "\\";
            ConfigSystem.STORY_ID = ID;
            ConfigSystem.STORY_NAME = "Story";
            ConfigSystem.STORY_CHAPTERS = chapters.Length;
            ConfigSystem._TIME_SAVE = 600000;
            ConfigSystem._THEME = false;
            for (int i = 0; i < chapters.Length; i++)
            {
                if (chapters[i].Length == 0) continue;
                string[] c = chapters[i].Split('|');
                Post("post-insert-chapter-list", "name", c[0], "numchap", (i + 1).ToString(), "preview", "",
                    "content", c[1], "wordcount", "1", "story_id", ID.ToString(), "updated_at", ConfigSystem.Time());
            }
        }

        public static string Get(string route)
        {
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                return client.DownloadString(ConfigSystem._HOST + route);
        }

        public static string Post(string route, params string[] pairs)
        {
            var values = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2)
                values[pairs[i]] = pairs[i + 1];
            using (var client = new HttpClient())
                return client.PostAsync(ConfigSystem._HOST + route, new FormUrlEncodedContent(values)).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>The story's chapter numbered num, or null.</summary>
        public JObject Chapter(int num)
        {
            return (JObject)JArray.Parse(Get($"get-chapter-2&id={ID}&numchap={num}")).FirstOrDefault();
        }

        public void Dispose()
        {
            server.Stop();
        }
    }

    public static class Ui
    {
        /// <summary>Runs the UI thread's messages until done() holds.</summary>
        public static void Until(Func<bool> done, int ms = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > ms)
                    throw new TimeoutException(new StackTrace().GetFrame(1).GetMethod().Name);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void Wait(int ms)
        {
            var watch = Stopwatch.StartNew();
            Until(() => watch.ElapsedMilliseconds >= ms);
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static void Click(Form f, string item)
        {
            Field<ToolStripMenuItem>(f, item).PerformClick();
        }

        /// <summary>Acts on the next dialog of type T once it is shown, from inside its modal loop.</summary>
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            var open = Application.OpenForms.Cast<Form>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && !open.Contains(x));
                if (f == null)
                    return;
                timer.Stop();
                act(f);
            };
            timer.Start();
        }

        /// <summary>Sets a dialog's control (a TextBox, NumericUpDown or CheckBox) by field name.</summary>
        public static void Set(Form f, string field, object value)
        {
            object c = f.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            if (c is NumericUpDown n) n.Value = Convert.ToDecimal(value);
            else if (c is CheckBox b) b.Checked = (bool)value;
            else ((Control)c).Text = (string)value;
        }

        /// <summary>Opens the editor on a chapter the way Program's edit start does.</summary>
        public static fEditor OpenEditor(Story story, int num)
        {
            JObject obj = story.Chapter(num);
            ConfigSystem.OPEN_CHAPTER_ID = (int)obj["id"];
            var editor = new fEditor { _NUMCHAP = num, _NAME = (string)obj["name"] };
            editor.Text = $"Chương {num}: {obj["name"]}";
            editor.Show();
            // The font list is set last in the load.
            Until(() => Field<bool>(editor, "first_load_font"));
            return editor;
        }

        /// <summary>
        /// Puts a stand-in for a program the code starts by name (explorer.exe) on PATH; each
        /// call appends its arguments to the file it returns.
        /// </summary>
        public static string FakeProgram(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "appnetwork-programs");
            Directory.CreateDirectory(dir);
            string log = Path.Combine(dir, name + ".log");
            File.Delete(log);
            File.WriteAllText(Path.Combine(dir, name), "#!/bin/sh\necho \"$*\" >> \"" + log + "\"\n");
            Process.Start("chmod", "+x \"" + Path.Combine(dir, name) + "\"").WaitForExit();
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(dir))
                Environment.SetEnvironmentVariable("PATH", dir + ":" + Environment.GetEnvironmentVariable("PATH"));
            return log;
        }

        public static RichTextBox Text(fEditor editor)
        {
            return Field<RichTextBox>(editor, "rtxbMain");
        }
    }
}
