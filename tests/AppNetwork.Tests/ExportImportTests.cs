/*
 * Covers moving whole stories in and out as plain text. Export runs through the program's Main
 * with an "export" command, or through fExportData directly, and writes "@Chương n: name" then the
 * text for each chapter into the download folder before showing the file with explorer.exe. Import
 * drives fInsertChapterList by putting text in its private data_text and calling TachChuong, which
 * splits it on the same headings and sends each chapter to the story. The form disposes of itself
 * when an import ends, and the import tests wait for exactly that.
 */
using AppNetwork.GUI;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static AppNetwork.Tests.Ui;

namespace AppNetwork.Tests
{
    public class ExportImportTests
    {
        [Fact]
        public void Export_start_writes_every_chapter_under_its_heading_and_shows_the_file()
        {
            // 17 chapters take two requests of 16.
            using (var story = new Story(Enumerable.Range(1, 17).Select(n => $"Ten {n}|{{\\rtf1\\ansi text {n}\\par}}").ToArray()))
            {
                ConfigSystem.SaveConfigApp();
                string explorer = FakeProgram("explorer.exe");
                string file = Path.Combine(Application.StartupPath, "download", "[Export] Story.txt");
                // Deleted first so that the read below can only find this run's output;
                // File.Delete doesn't throw on a missing file.
                File.Delete(file);
                typeof(fEditor).Assembly.GetType("AppNetwork.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new[] { "export", Story.ID.ToString(), "Story", "17" } });
                // The file is complete by the time Main returns, so it is read without polling.
                string text = File.ReadAllText(file);
                Assert.StartsWith("@Chương 1: Ten 1\ntext 1", text);
                Assert.Contains("@Chương 16: Ten 16\ntext 16", text);
                Assert.Contains("@Chương 17: Ten 17\ntext 17", text);
                // Splitting on '@' gives one more piece than there are headings: 18 − 1 = 17.
                Assert.Equal(17, text.Split('@').Length - 1);
                Until(() => File.Exists(explorer));
                Assert.Contains("[Export] Story.txt", File.ReadAllText(explorer));
                // A character a file name can't hold becomes '_'.
                ConfigSystem.DOWNLOAD_STORY_NAME = "Tập 1/2";
                file = Path.Combine(Application.StartupPath, "download", "[Export] Tập 1_2.txt");
                File.Delete(file);
                // Opened directly, fExportData names its file after DOWNLOAD_STORY_NAME, and up to
                // 20 s are allowed for the file to appear.
                new fExportData().Show();
                Until(() => File.Exists(file), 20000);
            }
        }

        /// <summary>
        /// Reuses f when one is given, so a second file can be fed to a form whose first import
        /// hasn't started sending.
        /// </summary>
        static fInsertChapterList Import(string data, fInsertChapterList f = null)
        {
            if (f == null)
            {
                f = new fInsertChapterList { NAMESTORY = "Story" };
                f.Show();
            }
            typeof(fInsertChapterList).GetField("data_text", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, data);
            // What btnOpenFile does once the file is read.
            typeof(fInsertChapterList).GetMethod("TachChuong", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            return f;
        }

        [Fact]
        public void Import_inserts_new_numbers_updates_existing_ones_and_skips_empty_or_too_long_chapters()
        {
            using (var story = new Story(@"Cu|{\rtf1\ansi old\par}"))
            {
                string tooLong = string.Join(" ", Enumerable.Repeat("w", 3501));
                // Chapter 1 exists, so "[edit]" updates it and the tag doesn't stay in its name; 2
                // is new; 3 has no text and 4 has 3501 words, and both are skipped.
                fInsertChapterList f = Import("@Chương 1: Mot [edit]\nnew one\n\n@Chương 2: Hai\nline two\n\n@Chương 3: Trong\n\n@Chương 4: Dai\n" + tooLong + "\n");
                Until(() => f.IsDisposed, 20000);
                Assert.Equal("Mot", (string)story.Chapter(1)["name"]);
                Assert.Contains("new one", (string)story.Chapter(1)["content"]);
                Assert.Equal("Hai", (string)story.Chapter(2)["name"]);
                Assert.Contains("line two", (string)story.Chapter(2)["content"]);
                Assert.Null(story.Chapter(3));
                Assert.Null(story.Chapter(4));
            }
        }

        [Fact]
        public void Stop_halts_the_import_after_the_chapter_being_sent_and_a_second_file_replaces_the_first()
        {
            using (var story = new Story())
            {
                fInsertChapterList f = Import("@Chương 1: Mot\none\n@Chương 2: Hai\ntwo\n@Chương 3: Ba\nthree\n");
                Until(() => story.Chapter(1) != null);
                // btnExcute during the import stops it: chapter 1, already sent, stays, while 2
                // and 3 never arrive.
                Field<Button>(f, "btnExcute").PerformClick();
                Until(() => f.IsDisposed);
                Assert.Null(story.Chapter(2));
                Assert.Null(story.Chapter(3));
            }
            using (var story = new Story())
            {
                // The second file is opened before the first one's count ends.
                fInsertChapterList f = Import("@Chương 4: Bon\nfour\n", Import("@Chương 1: Mot\none\n"));
                Until(() => f.IsDisposed, 20000);
                Assert.Null(story.Chapter(1));
                Assert.Equal("Bon", (string)story.Chapter(4)["name"]);
            }
        }
    }
}
