/*
 * Keeps settings and session state in static fields that any code can read or change, and persists
 * a subset of them as XML in config.app in the working directory. SaveConfigApp copies the statics
 * into a ConfigApp and writes it, and LoadConfigApp reads one and copies its values back. The
 * other methods are stateless helpers for times, counts, hashing, unit conversion, logging and
 * paragraph markup.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace AppNetwork
{
    public class ConfigSystem
    {
        public static string _HOST = "";

        public static string _USER = "";

        public static string _PASS = "";

        public static int _EDITOR_WIDTH = 453;

        public static int _EDITOR_HEIGHT = 678;

        public static int _TIME_SAVE = 0;

        public static bool _MULTI_PAGE = true;

        public static bool _THEME = false;


        // VERSION APP
        public static string VERSION = Assembly.GetExecutingAssembly().GetName().Version.ToString();


        // STARTUP
        public static string STARTUP_PATH = "";

        // STORY
        public static int STORY_ID = 0;
        public static string STORY_NAME = "";
        public static int STORY_CHAPTERS = 0;
        public static int OPEN_CHAPTER_ID = 0;


        // CHECK LOGIN BOOL
        public static bool CHECK_LOGIN = false;

        // DOWNLOAD
        public static int DOWNLOAD_STORY_ID = 0;
        public static string DOWNLOAD_STORY_NAME = "";


        // SEARCH AND REPLACE
        public static string SEARCH = "";
        public static string REPLACE = "";


        public static bool ADD_NEW_CHAPTER_EDITOR = false;

        public static bool BUTTON_UPDATE = false;

        public static string NAME_SERVER = "";

        public static bool EDIT_CONFIG_EDITOR = false;

        /// <summary>
        /// Saved under the ConfigApp field OPACIRY.
        /// </summary>
        public static float OPACITY_TRANSPARANT = 0.98f;

        /// <summary>
        /// Like EDITOR_LEFT and the chapter positions, this is not persisted by SaveConfigApp or
        /// LoadConfigApp.
        /// </summary>
        public static int EDITOR_TOP = 0;
        public static int EDITOR_LEFT = 0;

        public static int CHAPPER_TOP = 0;
        public static int CHAPTER_LEFT = 0;


        public static int PADDING_TOP = 0;
        public static int PADDING_LEFT = 0;
        public static int PADDING_RIGHT = 0;
        public static int PADDING_BOTTOM = 0;

        public static string _AUTHOR = "";

        public static bool FIRST_LOAD_APPLICATION = false;



        public static void SaveConfigApp()
        {
            // Every persisted static is copied in here, so a new setting needs a line here, a line
            // in LoadConfigApp and a ConfigApp field.
            ConfigApp cf = new ConfigApp();
            cf.HOST = _HOST;
            cf.USER = _USER;
            cf.PASS = _PASS;
            cf.EDITOR_WIDTH = ConfigSystem._EDITOR_WIDTH;
            cf.EDITOR_HEIGHT = ConfigSystem._EDITOR_HEIGHT;
            cf.TIME_SAVE = ConfigSystem._TIME_SAVE;
            cf.OPACIRY = ConfigSystem.OPACITY_TRANSPARANT;
            cf.MULTI_PAGE = ConfigSystem._MULTI_PAGE;
            cf.THEME = _THEME;

            cf.PADDING_TOP = ConfigSystem.PADDING_TOP;
            cf.PADDING_LEFT = ConfigSystem.PADDING_LEFT;
            cf.PADDING_RIGHT = ConfigSystem.PADDING_RIGHT;
            cf.PADDING_BOTTOM = ConfigSystem.PADDING_BOTTOM;




            XmlSerializer serializer = new XmlSerializer(typeof(ConfigApp));

            // FileMode.Create replaces any existing config.app in the current working directory.
            StreamWriter writer = new StreamWriter(new FileStream("config.app", FileMode.Create));

            serializer.Serialize(writer, cf);

            writer.Close();
        }



        public static void LoadConfigApp()
        {
            ConfigApp cf = new ConfigApp();
            // FileMode.Open throws when config.app is absent, and the statics are assigned only
            // after deserializing succeeds, so a failed load leaves them unchanged.
            XmlSerializer serializer = new XmlSerializer(typeof(ConfigApp));
            // The file is closed even when it can't be read.
            using (StreamReader reader = new StreamReader(new FileStream("config.app", FileMode.Open)))
                cf = (ConfigApp)(serializer.Deserialize(reader));

            // Elements absent from the XML keep the ConfigApp initial values, since XmlSerializer
            // starts from a new instance.
            _HOST = cf.HOST;
            _USER = cf.USER;
            _PASS = cf.PASS;
            _EDITOR_WIDTH = cf.EDITOR_WIDTH;
            _EDITOR_HEIGHT = cf.EDITOR_HEIGHT;
            _TIME_SAVE = cf.TIME_SAVE;

            OPACITY_TRANSPARANT = cf.OPACIRY;
            _MULTI_PAGE = cf.MULTI_PAGE;

            _THEME = cf.THEME;

            PADDING_TOP = cf.PADDING_TOP;
            PADDING_BOTTOM = cf.PADDING_BOTTOM;
            PADDING_LEFT = cf.PADDING_LEFT;
            PADDING_RIGHT = cf.PADDING_RIGHT;
        }


        /// <summary>
        /// The name with each character that a file name can't hold turned into '_', so
        /// "Tập 1/2" gives "Tập 1_2".
        /// </summary>
        public static string FileName(string name)
        {
            // Each invalid character is a split point, so consecutive ones give one '_' each:
            // "a<>b" becomes "a__b".
            return string.Join("_", name.Split(Path.GetInvalidFileNameChars()));
        }

        public static string Time()
        {
            // Zero-padded 24-hour format, so these strings sort in time order as text.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        public static string formatNumber(int value)
        {
            // The #,## pattern renders 0 as empty, leaving " chữ", hence the check; 1234 gives
            // "1,234 chữ" where the current culture groups digits with commas.
            String count = string.Format("{0:#,##}", value) + " chữ";
            if (count == " chữ")
                return "0 chữ";
            else return count;
        }

        public static string formatNumber2(int value)
        {
            String count = string.Format("{0:#,##}", value);
            // Unlike formatNumber, nonzero values get no suffix, yet zero still returns "0 chữ".
            if (count == "")
                return "0 chữ";
            else return count;
        }

        public static int WordsCount(string str)
        {
            char[] delimiters = new char[] { ' ', '\r', '\n' };

            // Tabs are not delimiters and runs of separators count once: "a  b\r\nc" gives 3, and
            // an empty string gives 0.
            return str.Split(delimiters, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        public static string MD5(string input)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                // ASCII encoding turns each non-ASCII character into '?', so texts differing only
                // in such characters hash alike.
                byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
                byte[] hash = md5.ComputeHash(inputBytes);


                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    sb.Append(hash[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }


        public static int secondToMilisecond(int second)
        {
            return (second * 1000);
        }


        public static int MiliseconToSecond(int second)
        {
            // Integer division truncates: 1999 gives 1.
            return (second / 1000);
        }


        public static int WordCountToInt(string text)
        {
            // Reverses formatNumber for comma-grouped text: "1,234 chữ" loses its commas, then the
            // part before the first space, 1234, is parsed.
            return int.Parse(text.Replace(",", string.Empty).Split(' ')[0]);
        }


        public static void WriteErrorLog(string error)
        {
            if (!File.Exists("log.txt"))
                File.WriteAllText("log.txt", string.Empty);

            // Each entry is the bracketed local timestamp on its own line, then the message and a
            // blank line.
            string str = "[" + DateTime.Now.ToString() + "] \n" + error + "\n\n";
            File.AppendAllText("log.txt", str);
        }

        public static string SaveContentP(string dataText)
        {
            string textContent = "";

            // Splitting on '\n' alone leaves any '\r' inside the paragraph, and a trailing newline
            // or empty input yields an empty p element.
            foreach (string paragraph in dataText.Split('\n'))
            {
                textContent += "<p class='cls_content'>" + paragraph + "</p>";
            }

            return textContent;
        }
    }
}
