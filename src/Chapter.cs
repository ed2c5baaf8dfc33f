/*
 * Plain data holder for one chapter's number, name and text.
 */
using Newtonsoft.Json;

namespace AppNetwork
{
    public class Chapter
    {
        /// <summary>
        /// Any int is accepted; nothing here checks range or uniqueness.
        /// </summary>
        public int numchap { get; set; }
        public string name { get; set; }
        public string content { get; set; }
    }
}
