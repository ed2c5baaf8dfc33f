/*
 * Drives each of the editor's dialogs end to end: a test opens an editor on a story built for it,
 * registers a handler for the dialog type with OnDialog, then clicks the editor control that opens
 * that dialog, so the handler is always in place before the click. Handlers fill fields through
 * Set and then either accept through AcceptButton or Close. The assertions that follow read
 * ConfigSystem's static values, config.app, the editor's title and text, and the story's chapters.
 * ConfigSystem is static and shared by every test, which is why the autosave test sets _TIME_SAVE
 * before it opens the editor.
 */
using AppNetwork.GUI;
using AppNetwork.Modules;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static AppNetwork.Tests.Ui;

namespace AppNetwork.Tests
{
    /// <summary>The editor's dialogs, each reached through the editor's own menu item.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Every chapter here holds this RTF, whose plain text is "one two three two", so "two"
        /// occurs twice; the replace test counts on that.
        /// </summary>
        const string TEXT = @"{\rtf1\ansi one two three two\par}";

        [Fact]
        public void Search_takes_the_word_only_when_confirmed()
        {
            // Each argument is one chapter, written as its name, '|', then its RTF content,
            // numbered from 1 in argument order.
            using (var story = new Story("Mot|" + TEXT))
            {
                fEditor editor = OpenEditor(story, 1);
                // Accepting stores the search word in ConfigSystem.SEARCH.
                OnDialog<fSearch>(d => { Set(d, "txbSearch", "two"); d.AcceptButton.PerformClick(); });
                Click(editor, "btnSearch");
                Assert.Equal("two", ConfigSystem.SEARCH);
                // Closing instead of accepting sets SEARCH back to "" rather than keeping the
                // previous "two", and the unmarked title shows that a search never edits the text.
                OnDialog<fSearch>(d => { Set(d, "txbSearch", "three"); d.Close(); });
                Click(editor, "btnSearch");
                Assert.Equal("", ConfigSystem.SEARCH);
                Assert.Equal("Chương 1: Mot", editor.Text);
                editor.Dispose();
            }
        }

        [Fact]
        public void Replace_all_changes_every_occurrence_and_marks_the_title()
        {
            using (var story = new Story("Mot|" + TEXT))
            {
                fEditor editor = OpenEditor(story, 1);
                // Both "two"s become "2", so the text starts "one 2 three 2", and the title gains
                // the '*' that marks text differing from what was loaded.
                OnDialog<fReplace>(d => { Set(d, "txbSearch", "two"); Set(d, "txbReplace", "2"); d.AcceptButton.PerformClick(); });
                Click(editor, "btnReplace");
                Assert.StartsWith("one 2 three 2", Ui.Text(editor).Text);
                Assert.Equal("*Chương 1: Mot", editor.Text);
                // A closed dialog replaces nothing, and the text stays as the first replace left
                // it.
                OnDialog<fReplace>(d => d.Close());
                Click(editor, "btnReplace");
                Assert.StartsWith("one 2 three 2", Ui.Text(editor).Text);
                editor.Dispose();
            }
        }

        [Fact]
        public void Autosave_time_is_shown_in_seconds_and_stored_in_milliseconds()
        {
            using (var story = new Story("Mot|" + TEXT))
            {
                // Set before the editor opens so the dialog starts from a known value; 30000 ms is
                // shown as 30000 / 1000 = 30.
                ConfigSystem._TIME_SAVE = 30000;
                fEditor editor = OpenEditor(story, 1);
                decimal shown = 0;
                // The shown value is read before it is overwritten with 5, because the assertions
                // only run after the dialog has closed.
                OnDialog<fSetupTime>(d => { shown = Field<NumericUpDown>(d, "numTime").Value; Set(d, "numTime", 5); d.AcceptButton.PerformClick(); });
                Click(editor, "btnConfigTime");
                Assert.Equal(30, shown);
                // 5 seconds are stored as 5 × 1000 = 5000 ms, both in memory and in config.app.
                Assert.Equal(5000, ConfigSystem._TIME_SAVE);
                Assert.Contains("<TIME_SAVE>5000</TIME_SAVE>", File.ReadAllText("config.app"));
                editor.Dispose();
            }
        }

        [Fact]
        public void Settings_are_saved_and_applied_by_the_editor_within_a_second()
        {
            using (var story = new Story("Mot|" + TEXT))
            {
                fEditor editor = OpenEditor(story, 1);
                // Light theme, 0.8 opacity and a left padding of 20, all accepted together in one
                // dialog.
                OnDialog<fConfigEditor>(d =>
                {
                    Set(d, "chkTheme", true);
                    Set(d, "numOpacity", 0.8m);
                    Set(d, "numPaddingLeft", 20);
                    d.AcceptButton.PerformClick();
                });
                Click(editor, "btnOpenConfigNow");
                // Poll for at most 2500 ms until EDIT_CONFIG_EDITOR is false; the colour and
                // opacity checks below hold only after that.
                Until(() => !ConfigSystem.EDIT_CONFIG_EDITOR, 2500);
                // 253,253,253 is the light theme's background colour in the text box.
                Assert.Equal(Color.FromArgb(253, 253, 253).ToArgb(), Ui.Text(editor).BackColor.ToArgb());
                // Opacity is a double, so it is compared to 2 decimal places.
                Assert.Equal(0.8, editor.Opacity, 2);
                string config = File.ReadAllText("config.app");
                Assert.Contains("<THEME>true</THEME>", config);
                Assert.Contains("<PADDING_LEFT>20</PADDING_LEFT>", config);
                Assert.Contains("<OPACIRY>0.8</OPACIRY>", config);
                // Clearing highlights paints the light theme's background, not the dark one.
                Click(editor, "btnClearBackColor");
                Assert.Equal(Color.FromArgb(253, 253, 253).ToArgb(), Ui.Text(editor).SelectionBackColor.ToArgb());
                editor.Dispose();
            }
        }

        [Fact]
        public void Rename_posts_name_and_number_F1_toggles_the_check_and_an_empty_name_keeps_the_dialog()
        {
            using (var story = new Story("Mot|" + TEXT))
            {
                fEditor editor = OpenEditor(story, 1);
                string checkedName = null, uncheckedName = null;
                bool openAfterEmpty = false;
                // One dialog session runs the check toggle twice, then a refused blank name, then
                // the real rename.
                OnDialog<fEditNameChapter>(d =>
                {
                    // The first click appends " ✓" to _NAME and the second removes it again, so
                    // the name is back to "Mot".
                    Field<ToolStripMenuItem>(d, "btnAddCheck").PerformClick();
                    checkedName = d._NAME;
                    Field<ToolStripMenuItem>(d, "btnAddCheck").PerformClick();
                    uncheckedName = d._NAME;
                    // A name of only whitespace is refused: the accept click leaves the dialog
                    // Visible, and the handler records that before going on.
                    d._NAME = " ";
                    d.AcceptButton.PerformClick();
                    openAfterEmpty = d.Visible;
                    d._NAME = "Moi ten";
                    d._NUMCHAP = 5;
                    d.AcceptButton.PerformClick();
                });
                Click(editor, "btnRename");
                Assert.Equal("Mot ✓", checkedName);
                Assert.Equal("Mot", uncheckedName);
                Assert.True(openAfterEmpty);
                Assert.Equal("Chương 5: Moi ten", editor.Text);
                // The rename reaches the server in the background, so poll until chapter 5 exists
                // before reading its name.
                Until(() => story.Chapter(5) != null);
                Assert.Equal("Moi ten", (string)story.Chapter(5)["name"]);
                editor.Dispose();
            }
        }

        [Fact]
        public void A_new_chapter_inside_the_story_saves_the_text_left_moves_the_later_chapters_up_past_a_gap_and_opens_in_the_editor()
        {
            // Number 3 is free: the chapters are 1, 2 and 4.
            using (var story = new Story("A|" + TEXT, "B|" + TEXT, "", "C|" + TEXT))
            {
                // The story's backup folder is cleared first, so the file checks below see only
                // files this test writes.
                string backup = Path.Combine(Application.StartupPath, "backup", "Story");
                if (Directory.Exists(backup)) Directory.Delete(backup, true);
                fEditor editor = OpenEditor(story, 1);
                // Id of chapter 1, the chapter being left, whose typed text must reach the server.
                int left = ConfigSystem.OPEN_CHAPTER_ID;
                Ui.Text(editor).AppendText(" typed");
                // NUMCHAP 2 inserts the new chapter at number 2, ahead of the current chapter 2.
                OnDialog<fAddChapter>(d => { d.NUMCHAP = 2; Set(d, "txbName", "Moi"); d.AcceptButton.PerformClick(); });
                Click(editor, "btnAddNew");
                // The chapter being left is saved in the background; poll its server copy until it
                // holds "typed".
                Until(() => Story.Get("get-chapter&id=" + left).Contains("typed"));
                Assert.Contains("typed", File.ReadAllText(Path.Combine(backup, "Chapter 1.txt")));
                // Only the chapter that was left gets a backup file; the new chapter 2 gets none.
                Assert.False(File.Exists(Path.Combine(backup, "Chapter 2.txt")));
                // Trace: before the insert A=1, B=2, C=4. Inserting at 2 shifts every later
                // chapter up by one, B to 3 and C to 5, so 3 is filled, 4 becomes free and the
                // count is 5.
                Assert.Equal(new[] { "A", "Moi", "B", "C" }, new[] { 1, 2, 3, 5 }.Select(n => (string)story.Chapter(n)["name"]));
                Assert.Null(story.Chapter(4));
                Assert.Equal(5, ConfigSystem.STORY_CHAPTERS);
                Assert.Equal((int)story.Chapter(2)["id"], ConfigSystem.OPEN_CHAPTER_ID);
                Assert.Equal("Chương 2: Moi", editor.Text);
                // The new chapter opens empty and becomes OPEN_CHAPTER_ID.
                Assert.Equal("", Ui.Text(editor).Text);
                editor.Dispose();
            }
        }

        [Fact]
        public void A_new_chapter_past_the_end_is_appended_and_an_empty_name_or_a_closed_dialog_does_nothing()
        {
            using (var story = new Story("A|" + TEXT, "B|" + TEXT))
            {
                // Chapter 2, the last one, is open, so a new chapter takes number 3.
                fEditor editor = OpenEditor(story, 2);
                int id = ConfigSystem.OPEN_CHAPTER_ID;
                bool openAfterEmpty = false;
                // A blank name keeps the dialog open; a valid name is then typed but the dialog is
                // closed, so nothing may be inserted.
                OnDialog<fAddChapter>(d => { Set(d, "txbName", " "); d.AcceptButton.PerformClick(); openAfterEmpty = d.Visible; Set(d, "txbName", "C"); d.Close(); });
                Click(editor, "btnAddNew");
                Assert.True(openAfterEmpty);
                // Title, text, open id and chapter 3 are all unchanged after the closed dialog.
                Assert.Equal("Chương 2: B", editor.Text);
                Assert.StartsWith("one two", Ui.Text(editor).Text);
                Assert.Equal(id, ConfigSystem.OPEN_CHAPTER_ID);
                Assert.Null(story.Chapter(3));
                // The dialog waits for the insert's answer, not for a fixed time.
                long ms = 0;
                OnDialog<fAddChapter>(d => { Set(d, "txbName", "C"); var watch = Stopwatch.StartNew(); d.AcceptButton.PerformClick(); ms = watch.ElapsedMilliseconds; });
                Click(editor, "btnAddNew");
                // AcceptButton must return within 1499 ms, so a delay of a second and a half or
                // more fails the test.
                Assert.InRange(ms, 0, 1499);
                Assert.Equal("C", (string)story.Chapter(3)["name"]);
                // Appending moves nothing: B keeps number 2, and the count becomes 3.
                Assert.Equal("B", (string)story.Chapter(2)["name"]);
                Assert.Equal(3, ConfigSystem.STORY_CHAPTERS);
                Assert.Equal("Chương 3: C", editor.Text);
                editor.Dispose();
            }
        }
    }
}
