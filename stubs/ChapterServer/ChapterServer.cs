// Stand-in for the story web server that AppNetwork talks to (ConfigSystem._HOST + route).
// It keeps the chapters in memory while it runs and answers the twelve routes the program
// calls, written from their callers: GET routes come as ?act=ROUTE&..., POST routes as
// ?act=ROUTE with a form body. It listens on localhost only.
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace ChapterServer
{
    public class StoredChapter
    {
        public int id, story_id, numchap, wordcount, height;
        public string name = "", content = "", preview = "", updated_at = "";
    }

    public class Server
    {
        readonly HttpListener listener = new HttpListener();
        readonly List<StoredChapter> chapters = new List<StoredChapter>();
        readonly Dictionary<int, int> storyWords = new Dictionary<int, int>();
        int lastId = 0;

        public Server(int port)
        {
            listener.Prefixes.Add($"http://localhost:{port}/");
        }

        static void Main(string[] args)
        {
            new Server(int.Parse(args[0])).Start();
            Console.WriteLine("listening on http://localhost:" + args[0] + "/?act=");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                    }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Handle(HttpListenerContext ctx)
        {
            string act = ctx.Request.QueryString["act"];
            string answer;
            try
            {
                NameValueCollection form = new NameValueCollection();
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                foreach (string pair in body.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] kv = pair.Split(new[] { '=' }, 2);
                    form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
                }
                lock (chapters)
                    answer = Answer(act, ctx.Request.QueryString, form);
            }
            catch (Exception ex)
            {
                ctx.Response.StatusCode = ex is KeyNotFoundException ? 404 : 500;
                answer = ex.Message;
            }
            Console.WriteLine($"{act}: {ctx.Response.StatusCode}");
            byte[] data = Encoding.UTF8.GetBytes(answer);
            ctx.Response.ContentType = "text/plain; charset=utf-8";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.Close();
        }

        string Answer(string act, NameValueCollection q, NameValueCollection f)
        {
            StoredChapter c;
            switch (act)
            {
                case "get-chapter":
                    return ById(q["id"]).content;
                case "get-scroll-height":
                    return ById(q["id"]).height.ToString();
                case "post-update-chapter":
                    c = ById(f["id"]);
                    c.content = f["content"];
                    c.preview = f["preview"];
                    c.wordcount = int.Parse(f["wordcount"]);
                    c.height = int.Parse(f["height"]);
                    c.updated_at = f["updated_at"];
                    return c.id.ToString();
                case "get-chapter-2":
                    return JsonConvert.SerializeObject(chapters
                        .Where(x => x.story_id == int.Parse(q["id"]) && x.numchap == int.Parse(q["numchap"]))
                        .Select(x => new { x.id, x.numchap, x.name, x.content }));
                case "post-insert-chapter":
                case "post-insert-chapter-list":
                    c = new StoredChapter
                    {
                        id = ++lastId, story_id = int.Parse(f["story_id"]), numchap = int.Parse(f["numchap"]), name = f["name"],
                        content = f["content"] ?? "", preview = f["preview"] ?? "", wordcount = int.Parse(f["wordcount"] ?? "0"),
                        updated_at = f["updated_at"]
                    };
                    chapters.Add(c);
                    return c.id.ToString();
                case "get-id-add-chapter":
                case "get-check-chapter":
                    // The newest chapter with that number, or 0 when there is none.
                    c = chapters.LastOrDefault(x => x.story_id == int.Parse(q["story_id"]) && x.numchap == int.Parse(q["numchap"]));
                    return c == null ? "0" : c.id.ToString();
                case "post-update-name-chapter":
                    c = ById(f["id"]);
                    c.name = f["name"];
                    c.numchap = int.Parse(f["numchap"]);
                    c.updated_at = f["updated_at"];
                    return c.id.ToString();
                case "get-download-chapter":
                    return JsonConvert.SerializeObject(chapters
                        .Where(x => x.story_id == int.Parse(q["id"])).OrderBy(x => x.numchap)
                        .Skip(int.Parse(q["from"])).Take(int.Parse(q["to"]))
                        .Select(x => new { x.numchap, x.name, x.content }));
                case "post-update-full-chapter":
                    c = ById(f["id"]);
                    c.name = f["name"];
                    c.preview = f["preview"];
                    c.content = f["content"];
                    c.wordcount = int.Parse(f["wordcount"]);
                    c.updated_at = f["updated_at"];
                    return c.id.ToString();
                case "post-update-wk":
                    int story = int.Parse(f["story_id"]);
                    storyWords[story] = chapters.Where(x => x.story_id == story).Sum(x => x.wordcount);
                    return storyWords[story].ToString();
                default:
                    throw new KeyNotFoundException("no route " + act);
            }
        }

        StoredChapter ById(string id)
        {
            StoredChapter c = chapters.FirstOrDefault(x => x.id == int.Parse(id));
            if (c == null)
                throw new KeyNotFoundException("no chapter " + id);
            return c;
        }
    }
}
