/*
 * Exercises fEditor itself: opening a chapter through the program's entry point, marking and
 * counting while typing, saving by hand, by timer and on close, stepping between chapters,
 * formatting, the clipboard, window geometry and starting other programs. Most tests open an
 * editor on a story built for them with OpenEditor and drive it with Click or by setting control
 * values directly. Server-side results are read back through Story.Get or story.Chapter, and
 * anything done in the background is polled with Until. The title carries the state: "Chương n:
 * name" while the text matches what was loaded or saved, with a leading '*' whenever it differs.
 */
using AppNetwork.GUI;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static AppNetwork.Tests.Ui;

namespace AppNetwork.Tests
{
    /// <summary>
    /// Every test disposes of its editor at the end, except the geometry test, which closes it
    /// instead.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// Three words, so a chapter holding this starts with a word count of 3.
        /// </summary>
        const string ONE = @"{\rtf1\ansi one two three\par}";
        /// <summary>
        /// Two words; chapter content in several tests, and the server-side replacement in the
        /// reload test.
        /// </summary>
        const string TWO = @"{\rtf1\ansi four five\par}";

        [Fact]
        public void Edit_start_opens_the_chapter_with_its_text_title_and_counts()
        {
            using (var story = new Story("Mot|" + ONE, "Hai|" + TWO))
            {
                // The real entry point is started below, so the current settings are written to
                // config.app first.
                ConfigSystem.SaveConfigApp();
                string title = null, text = null, words = null, need = null;
                // Main doesn't return while its editor is open, so this timer, ticking every 100
                // ms on the same thread's message loop, is what reads the window and closes it.
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.Count > 0 ? Application.OpenForms[0] as fEditor : null;
                    // The text box stays ReadOnly while the chapter is still loading; ticks until
                    // then do nothing.
                    if (f == null || Ui.Text(f).ReadOnly)
                        return;
                    timer.Stop();
                    title = f.Text;
                    text = Ui.Text(f).Text;
                    words = Field<Label>(f, "lbWords").Text;
                    need = Field<Label>(f, "lbNeed").Text;
                    // Closing the form lets Main return so the assertions can run.
                    f.Close();
                };
                timer.Start();
                // Main is static and non-public, so it is reached by reflection and given the
                // command-line arguments shown; the result is chapter 2 opened.
                typeof(fEditor).Assembly.GetType("AppNetwork.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { new[] { "edit", Story.ID.ToString(), "Story", "2", "2" } });
                Assert.Equal("Chương 2: Hai", title);
                Assert.StartsWith("four five", text);
                Assert.Equal("Words: 2", words);
                // 2 words against a target of 1500: 1500 − 2 = 1498.
                Assert.Equal("Need: 1498", need);
            }
        }
            [Fact]
        public void Typing_marks_the_title_updates_the_counts_and_the_original_text_clears_the_mark()
        {
            using (var story = new Story("Mot|" + ONE))
            {
                fEditor editor = OpenEditor(story, 1);
                RichTextBox text = Ui.Text(editor);
                string original = text.Text;
                // Any difference from the loaded text puts '*' before the title and recounts: 3
                // words plus "four" makes 4.
                text.AppendText(" four");
                Assert.Equal("*Chương 1: Mot", editor.Text);
                Assert.Equal("Words: 4", Field<Label>(editor, "lbWords").Text);
                // Setting the loaded text back removes the mark, so the check compares content,
                // not whether an edit happened.
                text.Text = original;
                Assert.Equal("Chương 1: Mot", editor.Text);
                // The target steps up past 1500 words: 1720 words need 280 more for 2000.
                text.Text = string.Join(" ", Enumerable.Repeat("w", 1720));
                Assert.Equal("Need: 280", Field<Label>(editor, "lbNeed").Text);
                editor.Dispose();
            }
        }

        [Fact]
        public void Save_posts_the_chapter_and_writes_a_new_backup_file_each_time()
        {
            using (var story = new Story("Mot|" + ONE))
            {
                string folder = Path.Combine(Application.StartupPath, "backup", "Story");
                // Backups pile up per story, so the folder is cleared to make the "(1)" file name
                // below predictable.
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
                fEditor editor = OpenEditor(story, 1);
                Ui.Text(editor).AppendText(" four");
                Click(editor, "btnSaveContent");
                // A successful save clears the '*', so polling the title waits for the post to
                // finish.
                Until(() => editor.Text == "Chương 1: Mot");
                Assert.Contains("four", Story.Get("get-chapter&id=" + ConfigSystem.OPEN_CHAPTER_ID));
                Click(editor, "btnSaveContent");
                // The second save doesn't overwrite: it writes "Chapter 1 (1).txt" beside "Chapter
                // 1.txt".
                Until(() => File.Exists(Path.Combine(folder, "Chapter 1 (1).txt")));
                Assert.Contains("four", File.ReadAllText(Path.Combine(folder, "Chapter 1.txt")));
                // A save the server refuses (it holds no chapter 999) leaves the text marked.
                ConfigSystem.OPEN_CHAPTER_ID = 999;
                Ui.Text(editor).AppendText(" five");
                Click(editor, "btnSaveContent");
                // A failed post shows "Status: error" and keeps the '*'.
                Until(() => Field<Label>(editor, "lbStatus").Text == "Status: error");
                Assert.Equal("*Chương 1: Mot", editor.Text);
                editor.Dispose();
            }
        }

        [Fact]
        public void An_edit_saves_itself_after_the_configured_seconds()
        {
            using (var story = new Story("Mot|" + ONE))
            {
                // A 2000 ms autosave delay, set before the editor opens.
                ConfigSystem._TIME_SAVE = 2000;
                fEditor editor = OpenEditor(story, 1);
                Ui.Text(editor).AppendText(" four");
                // Halfway through the delay the status already reports the pending save, while the
                // server still has the old text.
                Wait(1000);
                Assert.StartsWith("Status: auto save", Field<Label>(editor, "lbStatus").Text);
                Assert.DoesNotContain("four", Story.Get("get-chapter&id=" + ConfigSystem.OPEN_CHAPTER_ID));
                // Up to 5000 ms covers the 2000 ms delay plus the post; the cleared '*' shows that
                // the save went through.
                Until(() => editor.Text == "Chương 1: Mot", 5000);
                Assert.Contains("four", Story.Get("get-chapter&id=" + ConfigSystem.OPEN_CHAPTER_ID));
                editor.Dispose();
            }
        }

        [Fact]
        public void Next_and_previous_load_the_neighbour_chapter_but_unsaved_text_is_saved_first()
        {
            // Number 2 is free: the chapters are 1, 3 and 4.
            using (var story = new Story("Mot|" + ONE, "", @"Ba|{\rtf1\ansi six\par}", "Bon|" + TWO))
            {
                // Chapter 3 lies between the free number 2 and chapter 4.
                fEditor editor = OpenEditor(story, 3);
                // A load ends, done or failed, by clearing this flag.
                Func<bool> loaded = () => !Field<bool>(editor, "load_next_or_prev_chapter");
                // Next steps from 3 to 4.
                Click(editor, "mnsNextChapter");
                Until(loaded);
                Assert.StartsWith("four five", Ui.Text(editor).Text);
                Assert.Equal("Chương 4: Bon", editor.Text);
                Click(editor, "mnsPrevChapter");
                Until(loaded);
                Assert.StartsWith("six", Ui.Text(editor).Text);
                Assert.Equal("Chương 3: Ba", editor.Text);
                // The word count follows the loaded chapter: "six" is 1 word.
                Assert.Equal("Words: 1", Field<Label>(editor, "lbWords").Text);
                // A free number fails to load, and the editor stays as it was.
                Click(editor, "mnsPrevChapter");
                Until(loaded);
                Assert.Equal("Status: loading error", Field<Label>(editor, "lbStatus").Text);
                // After the failed load the text and title are still chapter 3's, so typing marks
                // that title.
                Ui.Text(editor).AppendText(" seven");
                Assert.Equal("*Chương 3: Ba", editor.Text);
                // Prev fails again on the free number, but the unsaved " seven" is saved first;
                // the unmarked chapter 3 title and "seven" on the server show both.
                Click(editor, "mnsPrevChapter");
                Until(() => editor.Text == "Chương 3: Ba" && Story.Get("get-chapter&id=" + ConfigSystem.OPEN_CHAPTER_ID).Contains("seven"));
                editor.Dispose();
            }
        }

        [Fact]
        public void Formatting_colours_aligns_and_sizes_the_selection()
        {
            using (var story = new Story("Mot|" + ONE))
            {
                fEditor editor = OpenEditor(story, 1);
                RichTextBox text = Ui.Text(editor);
                // Selects "one"; every control below acts on the selection.
                text.Select(0, 3);
                Click(editor, "btnYellow");
                Assert.Equal(Color.Gold.ToArgb(), text.SelectionColor.ToArgb());
                Click(editor, "btnWhite");
                Assert.Equal(Color.FromArgb(240, 240, 240).ToArgb(), text.SelectionColor.ToArgb());
                // btnPickColor colours the selection with its own BackColor, so the button's
                // colour is set before it is clicked.
                Field<Button>(editor, "btnPickColor").BackColor = Color.Red;
                Field<Button>(editor, "btnPickColor").PerformClick();
                Assert.Equal(Color.Red.ToArgb(), text.SelectionColor.ToArgb());
                Field<Button>(editor, "btnnAlignCenter").PerformClick();
                Assert.Equal(HorizontalAlignment.Center, text.SelectionAlignment);
                Field<Button>(editor, "btnnAlignRight").PerformClick();
                Assert.Equal(HorizontalAlignment.Right, text.SelectionAlignment);
                Click(editor, "btnTextLeft");
                Assert.Equal(HorizontalAlignment.Left, text.SelectionAlignment);
                // Changing the size box applies at once, with no click needed.
                Field<NumericUpDown>(editor, "numFontSize").Value = 20;
                Assert.Equal(20, text.SelectionFont.Size);
                editor.Dispose();
            }
        }

        [Fact]
        public void Copy_puts_the_title_and_the_text_on_the_clipboard()
        {
            using (var story = new Story("Mot|" + ONE))
            {
                fEditor editor = OpenEditor(story, 1);
                Click(editor, "btnCopyContent");
                // The clipboard holds the title, a newline, then the text.
                Assert.Equal("Chương 1: Mot\n" + Ui.Text(editor).Text, Clipboard.GetText());
                editor.Dispose();
            }
        }

        [Fact]
        public void Resizing_saves_the_size_and_closing_keeps_the_position()
        {
            using (var story = new Story("Mot|" + ONE))
            {
                fEditor editor = OpenEditor(story, 1);
                // A size change is written to config.app at once, as EDITOR_WIDTH and
                // EDITOR_HEIGHT.
                editor.Size = new Size(500, 640);
                Assert.Contains("<EDITOR_WIDTH>500</EDITOR_WIDTH>", File.ReadAllText("config.app"));
                Assert.Contains("<EDITOR_HEIGHT>640</EDITOR_HEIGHT>", File.ReadAllText("config.app"));
                // The position reaches ConfigSystem only when the form closes.
                editor.Location = new Point(30, 40);
                editor.Close();
                Assert.Equal(30, ConfigSystem.EDITOR_LEFT);
                Assert.Equal(40, ConfigSystem.EDITOR_TOP);
            }
        }

        [Fact]
        public void Backup_folder_opens_in_explorer_and_a_missing_program_is_warned_of()
        {
            using (var story = new Story("Mot|" + ONE))
            {
                // The returned log path appears once the backup button has started explorer.exe,
                // and its contents must mention the story's folder name.
                string log = FakeProgram("explorer.exe");
                fEditor editor = OpenEditor(story, 1);
                Click(editor, "btnOpenBackupFolder");
                Until(() => File.Exists(log));
                Assert.Contains("Story", File.ReadAllText(log));
                string warning = null;
                // Any Form that opens is taken as the warning box; its caption is recorded and the
                // box closed so that Click returns.
                OnDialog<Form>(box => { warning = box.Text; box.Close(); });
                Click(editor, "btnOpenTextEditor");
                Assert.Equal("Notification", warning);
                editor.Dispose();
            }
        }

        [Fact]
        public void Reload_shows_the_server_text_and_close_saves_unsaved_text()
        {
            using (var story = new Story("Mot|" + ONE))
            {
                fEditor editor = OpenEditor(story, 1);
                // Changes the chapter on the server without the editor knowing, giving it TWO as
                // content.
                Story.Post("post-update-chapter", "id", ConfigSystem.OPEN_CHAPTER_ID.ToString(), "content", TWO, "preview", "",
                    "wordcount", "2", "height", "0", "updated_at", ConfigSystem.Time());
                Click(editor, "btnReloadData");
                Until(() => Ui.Text(editor).Text.StartsWith("four five"));
                Ui.Text(editor).AppendText(" six");
                // Closing with unsaved text saves it: the form is disposed at once while the post
                // finishes later, hence the poll afterwards.
                Click(editor, "btnClose");
                Assert.True(editor.IsDisposed);
                Until(() => Story.Get("get-chapter&id=" + ConfigSystem.OPEN_CHAPTER_ID).Contains("six"));
            }
        }
    }
}
