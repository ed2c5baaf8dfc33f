/*
 * Holds the settings that ConfigSystem.SaveConfigApp writes to config.app as XML and LoadConfigApp
 * reads back, with defaults used for anything the file lacks.
 */
namespace AppNetwork
{
    public class ConfigApp
    {
        public string HOST = "";
        public string USER = "";
        public string PASS = "";
        public int EDITOR_WIDTH = 453;
        public int EDITOR_HEIGHT = 678;

        public int TIME_SAVE = 0;
        public float OPACIRY = 0.98f;
        public bool MULTI_PAGE = true;

        public bool THEME = false;

        public int PADDING_TOP = 0;
        public int PADDING_BOTTOM = 0;
        public int PADDING_LEFT = 0;
        public int PADDING_RIGHT = 0;
    }
}
