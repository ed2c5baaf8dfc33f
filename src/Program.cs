/*
 * Entry point that loads the saved configuration and stores the story id, name and chapter count
 * from arguments 1 to 3 in ConfigSystem. It then opens one of three windows chosen by the first
 * argument. "edit" first fetches the chapter whose number is in argument 4 and opens the editor on
 * it. "export" and "import" open their forms for the same story.
 */
using AppNetwork.GUI;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Windows.Forms;

namespace AppNetwork
{
    static class Program
    {
        /// <summary>
        /// AppNetwork.exe edit|export|import &lt;story id&gt; &lt;story name&gt; &lt;chapter count&gt; [&lt;chapter number&gt;]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ConfigSystem.LoadConfigApp();
            ConfigSystem.STARTUP_PATH = Application.StartupPath + "\\";
            // Arguments 1 to 3 are read for every mode, so each call needs at least four; an id or
            // count that is not a number makes int.Parse throw before any window opens.
            ConfigSystem.STORY_ID = int.Parse(args[1]);
            ConfigSystem.STORY_NAME = args[2];
            ConfigSystem.STORY_CHAPTERS = int.Parse(args[3]);
            // A mode that matches no case leaves Main returning without showing a window.
            switch (args[0])
            {
                case "edit":
                    fEditor editor = new fEditor();
                    using (WebClient client = new WebClient())
                    {
                        JArray json = JArray.Parse(client.DownloadString(string.Format("{0}get-chapter-2&id={1}&numchap={2}",
                            ConfigSystem._HOST, ConfigSystem.STORY_ID, args[4])));
                        // The first chapter the server returns for that number is used; an empty
                        // array makes this index throw.
                        JObject obj = (JObject)json[0];
                        ConfigSystem.OPEN_CHAPTER_ID = int.Parse(obj["id"].ToString());
                        editor._NUMCHAP = int.Parse(obj["numchap"].ToString());
                        editor._NAME = obj["name"].ToString();
                    }
                    // The window title joins the chapter number and name exactly as read from the
                    // server.
                    editor.Text = string.Format("Chương {0}: {1}", editor._NUMCHAP, editor._NAME);
                    Application.Run(editor);
                    break;
                case "export":
                    ConfigSystem.DOWNLOAD_STORY_ID = ConfigSystem.STORY_ID;
                    ConfigSystem.DOWNLOAD_STORY_NAME = ConfigSystem.STORY_NAME;
                    Application.Run(new fExportData());
                    break;
                case "import":
                    Application.Run(new fInsertChapterList { NAMESTORY = ConfigSystem.STORY_NAME });
                    break;
            }
        }
    }
}
