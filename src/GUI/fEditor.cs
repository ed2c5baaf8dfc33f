/*
 * Edits one chapter's rich text that is fetched from, and posted back to, the host in
 * ConfigSystem._HOST. Loading (reload, previous or next chapter) and saving run on background
 * threads and reach the controls through Invoke. Unsaved work is tracked by comparing
 * ConfigSystem.MD5 values of the plain text against a baseline and by an asterisk at the front of
 * the window title, which the closing, navigation and save paths all test. timer1 ticks once a
 * second to age the status text and run the autosave countdown, and timerConfigSystem polls
 * ConfigSystem for settings changed in the config dialog. Much of the state lives in static
 * ConfigSystem fields such as OPEN_CHAPTER_ID, STORY_ID and the padding values.
 */
using AppNetwork.Modules;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace AppNetwork.GUI
{
    public partial class fEditor : Form
    {
        //=================================================>
        [StructLayout(LayoutKind.Sequential)]
        public struct Rect
        {
            /// <summary>
            /// Four 32-bit ints in this order, with sequential layout, match the Win32 RECT that
            /// EM_GETRECT fills and EM_SETRECT reads through the pointer passed as lParam.
            /// </summary>
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// Declared with a ref Rect lParam, so the struct is passed by address; it is used here
        /// only with the two rectangle messages below.
        /// </summary>
        [DllImport("user32.dll")]
        static extern Int32 SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, ref Rect lParam);

        /// <summary>
        /// Standard edit-control messages: get and set the formatting rectangle, the area inside
        /// the control where text is laid out.
        /// </summary>
        const int EM_GETRECT = 0x00B2;
        const int EM_SETRECT = 0x00B3;
        //=================================================>

        public Rect RichTextBoxMargin
        {
            // Turns the formatting rectangle into margins: distances from the client area's
            // left/top origin and from its right/bottom edges.
            get
            {
                Rect Margin = new Rect();

                SendMessage(rtxbMain.Handle, EM_GETRECT, IntPtr.Zero, ref Margin);

                // Each of these two margins comes out one larger than the raw coordinate, so a
                // rectangle Left of 4 reads back as 5.
                Margin.Left++;

                Margin.Top++;
                // Converts the rectangle's right coordinate into a distance from the right edge:
                // client width 559 and Right 540 give 1 + 559 - 540 = 20.
                Margin.Right = 1 + rtxbMain.ClientSize.Width - Margin.Right;
                Margin.Bottom = rtxbMain.ClientSize.Height - Margin.Bottom;

                return Margin;
            }
            // The inverse of the getter: the client rectangle shrunk by each margin. Client
            // 559×537 with all margins 10 gives the rectangle (10, 10, 549, 527). Reading Handle
            // needs the control's window, so this runs only after InitializeComponent.
            set
            {
                Rect Rectangle;
                Rectangle.Left = rtxbMain.ClientRectangle.Left + value.Left;
                Rectangle.Top = rtxbMain.ClientRectangle.Top + value.Top;
                Rectangle.Right = rtxbMain.ClientRectangle.Right - value.Right;
                Rectangle.Bottom = rtxbMain.ClientRectangle.Bottom - value.Bottom;

                SendMessage(rtxbMain.Handle, EM_SETRECT, IntPtr.Zero, ref Rectangle);
            }
        }

        /// <summary>
        /// Ticks left before timer1 puts "Status: ready" back. The error paths set it to 3, so the
        /// error text stays through three ticks (3→2→1→0) and the fourth tick shows ready.
        /// </summary>
        int _count_down = 0;
        int _count_up = 0;
        /// <summary>
        /// Autosave countdown in seconds: -1 is idle, a positive value is shown and counted down,
        /// and 0 makes the next tick save.
        /// </summary>
        int _time_save = -1;

        /// <summary>
        /// Number and title of the open chapter. They build the window title, name the backup file
        /// and pick the chapter that prev/next asks for.
        /// </summary>
        string NAMECHAP = "";
        int NUMCHAP = 0;
        /// <summary>
        /// The first SizeChanged after the handler is attached comes from openConfig applying the
        /// stored size. This flag lets saveConfig skip that call, so only later resizes are written
        /// back.
        /// </summary>
        bool SAVE_RESIZE = false;
        /// <summary>
        /// False until the first TextChanged, which adopts that text as the saved baseline and
        /// restores the caret.
        /// </summary>
        bool first_load = false;

        /// <summary>
        /// _OLD_MD5 is the value for the text last loaded or sent, and _NEW_MD5 is the value for
        /// the current text. When they differ, the text counts as unsaved.
        /// </summary>
        string _NEW_MD5 = "";
        string _OLD_MD5 = "";
        /// <summary>
        /// Character index restored as the caret after a reload and sent to the host as "height".
        /// VScroll keeps it up to date.
        /// </summary>
        int select_start = 0;

        /// <summary>
        /// Set once the reload has put the editor's font into cmbFonts. Until then the font and
        /// size handlers ignore the selection so that this setup doesn't restyle the text.
        /// </summary>
        bool first_load_font = false;

        public int _NUMCHAP { get { return NUMCHAP; } set { NUMCHAP = value; } }
        public string _NAME { get { return NAMECHAP; } set { NAMECHAP = value; } }
        /// <summary>
        /// Formatted word count of the current plain text, recomputed on every read.
        /// </summary>
        public string _WK { get { return ConfigSystem.formatNumber(ConfigSystem.WordsCount(rtxbMain.Text)); } }
        
        /// <summary>
        /// True while a prev/next load is running, so TextChanged removes the asterisk that the
        /// freshly loaded text would otherwise get.
        /// </summary>
        bool load_next_or_prev_chapter = false;
        /// <summary>
        /// The theme that is currently painted. timerConfigSystem repaints only when
        /// ConfigSystem._THEME differs from it.
        /// </summary>
        bool OLD_THEME = false;

        public fEditor()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the margin setter sends a message to
            // rtxbMain's window handle.
            loadPadding();
            openConfig();
        }
        /// <summary>
        /// Copies the four ConfigSystem padding values into the margin setter. timerConfigSystem
        /// calls it again after the config dialog changes them.
        /// </summary>
        void loadPadding()
        {
            Rect Rect;
            Rect.Left = ConfigSystem.PADDING_LEFT;
            Rect.Top = ConfigSystem.PADDING_TOP;
            Rect.Right = ConfigSystem.PADDING_RIGHT;
            Rect.Bottom = ConfigSystem.PADDING_BOTTOM;
            RichTextBoxMargin = Rect;
        }

        private void fEditor_Load(object sender, EventArgs e)
        {
            this.Opacity = ConfigSystem.OPACITY_TRANSPARANT;
            OLD_THEME = ConfigSystem._THEME;
            // The stored position is used only when both coordinates are non-zero. Top 0 with Left
            // 200 keeps the CenterScreen placement from the designer.
            if (ConfigSystem.EDITOR_TOP != 0 && ConfigSystem.EDITOR_LEFT != 0)
            {
                this.Top = ConfigSystem.EDITOR_TOP;
                this.Left = ConfigSystem.EDITOR_LEFT;
            }
            // The installed font families are listed before the reload starts, so the reload can
            // select the editor's font name in the combo.
            foreach (FontFamily font in FontFamily.Families) cmbFonts.Items.Add(font.Name);
            // PerformClick runs btnReloadData_Click, the same load that F5 triggers.
            btnReloadData.PerformClick();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void rtxbMain_TextChanged(object sender, EventArgs e)
        {
            // Only the first call takes this branch: the loaded text becomes the baseline, so it
            // is not flagged, and the caret moves to the position fetched with it.
            if (!first_load)
            {
                _OLD_MD5 = _NEW_MD5 = ConfigSystem.MD5(rtxbMain.Text);
                rtxbMain.SelectionStart = select_start;
                first_load = true;
            }
            _NEW_MD5 = ConfigSystem.MD5(rtxbMain.Text);
            if (_NEW_MD5 != _OLD_MD5)
            {
                // The Contains check keeps the title to a single leading asterisk however many
                // edits follow.
                if (!this.Text.Contains("*")) this.Text = "*" + this.Text;
                // Every change that differs from the baseline restarts the countdown, so autosave
                // runs only after that many ticks with no such change.
                _time_save = ConfigSystem.MiliseconToSecond(ConfigSystem._TIME_SAVE);
            }
            else this.Text = this.Text.Replace("*", string.Empty);
            // Applied after the hash comparison so that it wins over the asterisk just added
            // during a chapter switch.
            if (load_next_or_prev_chapter)
            {
                this.Text = this.Text.Replace("*", string.Empty);
            }
            // The target is the next step of 1500, 2000, 2500 or 3000 words. For example, 1720
            // words gives Need 280 against 2000. Above 3000 it shows "zero".
            int wc = ConfigSystem.WordsCount(rtxbMain.Text);
            if (wc <= 1500)
            {
                lbNeed.Text = "Need: " + (1500 - wc).ToString();
                lbWords.Text = "Words: " + wc.ToString();
                lbNeed.Width = 70;
            }
            else if (wc > 1500 && wc <= 2000)
            {
                lbNeed.Text = "Need: " + (2000 - wc).ToString();
                lbWords.Text = "Words: " + wc.ToString();
                lbNeed.Width = 70;
            }
            else if (wc > 2000 && wc <= 2500)
            {
                lbNeed.Text = "Need: " + (2500 - wc).ToString();
                lbWords.Text = "Words: " + wc.ToString();
                lbNeed.Width = 70;
            }
            else if (wc > 2500 && wc <= 3000)
            {
                lbNeed.Text = "Need: " + (3000 - wc).ToString();
                lbWords.Text = "Words: " + wc.ToString();
                lbNeed.Width = 70;
            }
            else
            {
                lbNeed.Text = "Need: zero";
                lbNeed.Width = 65;
                lbWords.Text = "Words: " + wc.ToString();
            }
            // Counts of six or more digits make "Words: " plus the number longer than 12
            // characters, and then the label is widened to 90; shorter counts set it back to 79.
            if (lbWords.Text.Length > 12) lbWords.Width = 90; else lbWords.Width = 79;
        }

        private void btnSaveContent_Click(object sender, EventArgs e)
        {
            new Thread(() => {
                try
                {
                    string _content = "";
                    string _preview = "";
                    string _wk = "";
                    string _id = "";
                    string _sent_md5 = "";
                    // Every control read happens inside Invoke on the UI thread. Only the HTTP
                    // post runs on this worker thread.
                    rtxbMain.Invoke(new Action(() => {
                        // The chapter's id is read with its text, before the editor can move to
                        // another chapter.
                        _id = ConfigSystem.OPEN_CHAPTER_ID.ToString();
                        _sent_md5 = ConfigSystem.MD5(rtxbMain.Text);
                        _content = rtxbMain.Rtf;
                        _preview = ConfigSystem.SaveContentP(rtxbMain.Text);
                        _wk = ConfigSystem.WordsCount(rtxbMain.Text).ToString();
                        // The plain-text backup is written before the post, so each save attempt
                        // adds a backup file even when the post then fails.
                        SaveBackupFile(rtxbMain.Text);
                    }));
                    // "height" carries the caret index from select_start, and "content" carries
                    // the full RTF. updated_at is the local clock in yyyy-MM-dd HH:mm:ss.
                    var values = new Dictionary<string, string>
                    {
                        {"height", select_start.ToString()}, { "preview", _preview},
                        {"content", _content }, {"wordcount", _wk}, {"updated_at", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") },
                        {"id", _id }
                    };
                    var content = new FormUrlEncodedContent(values);
                    // A refused save throws, and the text stays marked as unsaved.
                    using (HttpClient client = new HttpClient())
                        client.PostAsync(ConfigSystem._HOST + "post-update-chapter", content).Result.EnsureSuccessStatusCode();
                    rtxbMain.Invoke(new Action(() => {
                        // The hash baseline becomes the text that was sent, so edits typed while
                        // it was sent stay marked and keep their autosave.
                        _OLD_MD5 = _sent_md5;
                        _NEW_MD5 = ConfigSystem.MD5(rtxbMain.Text);
                        if (_NEW_MD5 == _OLD_MD5)
                        {
                            this.Text = this.Text.Replace("*", string.Empty);
                            _time_save = -1;
                        }
                    }));
                    // _count_down takes _count_up, and the status text is shown until timer1 has
                    // counted it down.
                    lbStatus.Invoke(new Action(() =>
                    {
                        _count_down = _count_up;
                        lbStatus.Text = "Status: save content";
                    }));
                }
                catch (Exception ee)
                {
                    ConfigSystem.WriteErrorLog(ee.Message);
                    // Invoke throws once the form's handle is gone, for example after the window
                    // has closed, so this status update is wrapped and only logged.
                    try
                    {
                        lbStatus.Invoke(new Action(() =>
                        {
                            _count_down = _count_up;
                            lbStatus.Text = "Status: error";
                        }));
                    }
                    catch(Exception ex)
                    {
                        ConfigSystem.WriteErrorLog(ex.Message);
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Runs once a second on the UI thread. The status countdown runs first, and the autosave
        /// branch then overwrites the same label while a countdown is active.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_count_down > 0)_count_down--;
            else
            {
                _count_down = 0;
                lbStatus.Text = "Status: ready";
            }
            if (_time_save > 0)
            {
                // With _time_save at 2, the ticks show "(2)" then "(1)", the third tick saves, and
                // the countdown goes back to -1.
                lbStatus.Text = "Status: auto save (" + _time_save + ")";
                _time_save--;
            }
            else if(_time_save == 0)
            {
                btnSaveContent.PerformClick();
                _time_save = -1;
            }
        }

        /// <summary>
        /// The dialog is modal, and its number and name are copied back when it closes. The title
        /// is rebuilt from them.
        /// </summary>
        private void btnRename_Click(object sender, EventArgs e)
        {
            fEditNameChapter f = new fEditNameChapter();
            f._NUMCHAP = NUMCHAP;
            f._NAME = NAMECHAP;
            f.ShowDialog();
            NUMCHAP = f._NUMCHAP;
            NAMECHAP = f._NAME;
            this.Text = "Chương " + f._NUMCHAP + ": " + f._NAME;
            _count_down = _count_up;
            lbStatus.Text = "Status: update title";
        }

        private void btnReloadData_Click(object sender, EventArgs e)
        {
            new Thread(() =>
            {
                try
                {
                    // Two GETs: the chapter's RTF, then the stored caret index. A non-numeric
                    // index makes int.Parse throw, which ends in the outer catch and "loading
                    // error".
                    using (WebClient client = new WebClient())
                    {
                        string content = client.DownloadString(ConfigSystem._HOST + "get-chapter&id=" + ConfigSystem.OPEN_CHAPTER_ID);
                        select_start = int.Parse(client.DownloadString(ConfigSystem._HOST + "get-scroll-height&id=" + ConfigSystem.OPEN_CHAPTER_ID));
                        // The Rtf setter throws ArgumentException when the string is not valid
                        // RTF. The catch then shows the same string as plain text.
                        try
                        {
                            rtxbMain.Invoke(new Action(() =>
                            {
                                rtxbMain.Rtf = content;
                                // Mono raises no TextChanged when Rtf is set.
                                rtxbMain_TextChanged(rtxbMain, EventArgs.Empty);
                                // The designer starts the box read-only, so nothing can be typed
                                // until content has arrived.
                                rtxbMain.ReadOnly = false;
                                rtxbMain.SelectionStart = select_start;
                                // A true _THEME means the light background. Otherwise the dark
                                // background from the designer is used, which matches
                                // timerConfigSystem's colours.
                                if (ConfigSystem._THEME)
                                {
                                    rtxbMain.BackColor = Color.FromArgb(253, 253, 253);
                                }
                                else
                                {
                                    rtxbMain.BackColor = Color.FromArgb(40, 47, 41);
                                }
                            }));
                        }
                        catch(Exception err)
                        {
                            ConfigSystem.WriteErrorLog(err.Message);
                            rtxbMain.Invoke(new Action(() =>
                            {
                                rtxbMain.Text = content;
                                rtxbMain.ReadOnly = false;
                                rtxbMain.SelectionStart = select_start;
                                if (ConfigSystem._THEME)
                                {
                                    rtxbMain.BackColor = Color.FromArgb(253, 253, 253);
                                }
                                else
                                {
                                    rtxbMain.BackColor = Color.FromArgb(40, 47, 41);
                                }
                            }));
                        }
                        // The combo is matched to the editor's font once, on the first successful
                        // load. first_load_font then enables the font handlers.
                        cmbFonts.Invoke(new Action(() => {
                            try
                            {
                                if (!first_load_font)
                                {
                                    cmbFonts.SelectedItem = rtxbMain.Font.Name;
                                    first_load_font = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                ConfigSystem.WriteErrorLog(ex.Message);
                            }
                        }));
                        lbStatus.Invoke(new Action(() =>
                        {
                            _count_down = _count_up;
                            lbStatus.Text = "Status: ready";
                        }));
                    }
                }
                catch(Exception ex)
                {
                    ConfigSystem.WriteErrorLog(ex.Message);
                    lbStatus.Invoke(new Action(() =>
                    {
                        // An explicit 3 instead of _count_up keeps the error visible for three
                        // ticks.
                        _count_down = 3;
                        lbStatus.Text = "Status: loading error";
                    }));
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// SelectionColor colours the selected text, or the text typed next at the caret when
        /// nothing is selected.
        /// </summary>
        private void btnYellow_Click(object sender, EventArgs e)
        {
            rtxbMain.SelectionColor = Color.Gold;
        }

        /// <summary>
        /// The selection's word count is recomputed on every caret or selection move.
        /// </summary>
        private void rtxbMain_SelectionChanged(object sender, EventArgs e)
        {
            lbSelect.Text = "Select: " + ConfigSystem.WordsCount(rtxbMain.SelectedText);
        }

        void openConfig()
        {
            Size = new Size(ConfigSystem._EDITOR_WIDTH, ConfigSystem._EDITOR_HEIGHT);
        }
        /// <summary>
        /// Called for every SizeChanged. The first call only sets the flag; later ones store the
        /// outer size and write the app config.
        /// </summary>
        void saveConfig()
        {
            if (!SAVE_RESIZE)
            {
                SAVE_RESIZE = true;
            }
            else
            {
                ConfigSystem._EDITOR_WIDTH = this.Width;
                ConfigSystem._EDITOR_HEIGHT = this.Height;
                ConfigSystem.SaveConfigApp();
                _count_down = _count_up;
                lbStatus.Text = "Status: save size";
            }
        }
        private void fEditor_SizeChanged(object sender, EventArgs e)
        {
            saveConfig();
        }

        /// <summary>
        /// The clipboard gets the window title (with any asterisk), a newline, then the plain text
        /// without formatting.
        /// </summary>
        private void btnCopyContent_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this.Text + "\n" + rtxbMain.Text);
            _count_down = _count_up;
            lbStatus.Text = "Status: copy content";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            fSearch f = new fSearch();
            f.ShowDialog();
            // fSearch leaves its term in the shared ConfigSystem.SEARCH, which this reads after
            // the modal dialog closes. An empty term does nothing.
            if (ConfigSystem.SEARCH.Length > 0)
            {
                // All earlier highlights are cleared by painting every character with the
                // editor's background first.
                rtxbMain.SelectAll();
                rtxbMain.SelectionBackColor = rtxbMain.BackColor;
                int start = 0;
                // Matching stops at the last occurrence, which is highlighted too.
                int end = rtxbMain.Text.LastIndexOf(ConfigSystem.SEARCH);
                 // For "abcab" and "ab", end is 3. The first pass highlights index 0 and start
                 // becomes 1. The second finds index 3 and start becomes 4, which ends the loop.
                 while (start <= end)
                 {
                     rtxbMain.Find(ConfigSystem.SEARCH, start, rtxbMain.TextLength, RichTextBoxFinds.MatchCase);
                     rtxbMain.SelectionBackColor = Color.Coral;

                     start = rtxbMain.Text.IndexOf(ConfigSystem.SEARCH, start) + 1;
                }
            }
        }

        /// <summary>
        /// Painting every character with the box's own background removes the search highlights.
        /// </summary>
        private void btnClearBackColor_Click(object sender, EventArgs e)
        {
            rtxbMain.SelectAll();
            rtxbMain.SelectionBackColor = rtxbMain.BackColor;
        }

        /// <summary>
        /// fReplace leaves the search and replacement strings in ConfigSystem.SEARCH and
        /// ConfigSystem.REPLACE.
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            fReplace f = new fReplace();
            f.ShowDialog();
            if (ConfigSystem.SEARCH.Length > 0)
            {
                // Assigning Text replaces the whole content with plain text in the control's
                // default format, and the TextChanged that follows marks it unsaved.
                rtxbMain.Text = rtxbMain.Text.Replace(ConfigSystem.SEARCH, ConfigSystem.REPLACE);
            }
        }

        /// <summary>
        /// Starts a program from the application folder. If it is missing, Process.Start throws and
        /// the warning is shown.
        /// </summary>
        private void btnGenNameItems_Click(object sender, EventArgs e)
        {
            try
            {
                string path = Application.StartupPath + "//GenNameCharactor.exe";
                Process.Start(path);
            }
            catch
            {
                MessageBox.Show("Can't find application...", "Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void fEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConfigSystem.EDITOR_TOP = this.Top;
            ConfigSystem.EDITOR_LEFT = this.Left;
            // The asterisk in the title marks unsaved text. The save runs on a background thread,
            // whose Invoke calls this thread answers until the asterisk is cleared or it fails.
            if (this.Text.Contains("*"))
            {
                btnSaveContent.PerformClick();
                // timer1 is stopped so that no autosave tick starts a second save and no "Status:
                // ready" overwrites the "Status: error" that the wait loop below checks.
                timer1.Stop();
                while (this.Text.Contains("*") && lbStatus.Text != "Status: error") Application.DoEvents();
            }
        }

        /// <summary>
        /// Takes the index of the character nearest the bottom-right corner of the client area,
        /// about the last visible character. Reload later moves the caret there, which scrolls it
        /// back into view.
        /// </summary>
        private void rtxbMain_VScroll(object sender, EventArgs e)
        {
            Point pos = new Point(rtxbMain.Width, rtxbMain.Height);
            select_start = rtxbMain.GetCharIndexFromPosition(pos);
        }

        private void btnConfigTime_Click(object sender, EventArgs e)
        {
            new fSetupTime().ShowDialog();
        }

        /// <summary>
        /// Writes the plain text to backup\&lt;story&gt;\Chapter N.txt under STARTUP_PATH, creating
        /// both folders when needed. GenNameFile picks a name that no existing backup uses.
        /// </summary>
        public void SaveBackupFile(string content)
        {
            string folder_backup = ConfigSystem.STARTUP_PATH + "backup";
            if (!Directory.Exists(folder_backup)) Directory.CreateDirectory(folder_backup);

            string folder_backup_story = folder_backup + "\\" + ConfigSystem.FileName(ConfigSystem.STORY_NAME);
            if (!Directory.Exists(folder_backup_story)) Directory.CreateDirectory(folder_backup_story);

            string _extentions = ".txt";
            string _name_file = "\\Chapter " + NUMCHAP;
            string path_file = GenNameFile(folder_backup_story, _name_file, _extentions);
            File.WriteAllText(path_file, content);
        }
        /// <summary>
        /// Probes numbered names until one is free. With "Chapter 7.txt" and "Chapter 7 (1).txt"
        /// present, it returns "Chapter 7 (2).txt".
        /// </summary>
        private string GenNameFile(string path, string nameFile, string extentsion)
        {
            string fullPath = path + nameFile + extentsion;

            if (!File.Exists(fullPath))
                return fullPath;
            else
            {
                int i = 1;
                while (true)
                {
                    fullPath = path + nameFile + string.Format(" ({0})", i) + extentsion;
                    if (!File.Exists(fullPath))
                    {
                        return fullPath;
                    }
                    i++;
                }
            }
        }
        /// <summary>
        /// Opens Explorer on the story's backup folder under the application folder.
        /// </summary>
        private void btnOpenBackupFolder_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe",
                Application.StartupPath + "\\backup\\" + ConfigSystem.FileName(ConfigSystem.STORY_NAME));
        }

        /// <summary>
        /// SelectionAlignment applies to every paragraph the selection touches.
        /// </summary>
        private void btnTextLeft_Click(object sender, EventArgs e)
        {
            rtxbMain.SelectionAlignment = HorizontalAlignment.Left;
        }

        private void btnnAlignCenter_Click(object sender, EventArgs e)
        {
            rtxbMain.SelectionAlignment = HorizontalAlignment.Center;
        }

        private void btnnAlignRight_Click(object sender, EventArgs e)
        {
            rtxbMain.SelectionAlignment = HorizontalAlignment.Right;
        }

        /// <summary>
        /// Rebuilds the selection's font from the combo's family and the size box. The size is cast
        /// to int, and the box's minimum is 8. A missing selected item throws, and the exception is
        /// only logged.
        /// </summary>
        private void cmbFonts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (first_load_font)
            {
                try
                {
                    rtxbMain.SelectionFont = new Font(cmbFonts.SelectedItem.ToString(), (int)numFontSize.Value);
                }catch(Exception ex)
                {
                    ConfigSystem.WriteErrorLog(ex.ToString());
                }
            }
        }

        private void numFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (first_load_font)
            {
                try
                {
                    rtxbMain.SelectionFont = new Font(cmbFonts.SelectedItem.ToString(), (int)numFontSize.Value);
                }
                catch (Exception ex)
                {
                    ConfigSystem.WriteErrorLog(ex.ToString());
                }
            }

        }

        /// <summary>
        /// The dialog is offered the number after the current chapter.
        /// </summary>
        private void btnnNewChapter_Click(object sender, EventArgs e)
        {
            fAddChapter f = new fAddChapter();
            f.NUMCHAP = NUMCHAP + 1;
            // The current chapter is queued for saving before the dialog opens, while the text,
            // NUMCHAP and OPEN_CHAPTER_ID are still its own.
            btnSaveContent.PerformClick();
            f.ShowDialog();
            // Only OK means the new chapter is on the server and OPEN_CHAPTER_ID is its id. A
            // cancelled or failed dialog changes nothing.
            if (f.DialogResult == DialogResult.OK && f.NAME.Trim().Length > 0)
            {
                // After OK, the editor takes the dialog's number and trimmed name and starts
                // empty. Clear raises TextChanged before the title is rebuilt, so the new title
                // has no asterisk.
                this.NUMCHAP = f.NUMCHAP;
                this.NAMECHAP = f.NAME.Trim();
                rtxbMain.Clear();
                this.Text = string.Format("Chương {0}: {1}", NUMCHAP, NAMECHAP);

                // Static flag raised for other code that watches ConfigSystem for chapters added
                // from the editor.
                ConfigSystem.ADD_NEW_CHAPTER_EDITOR = true;
            }

        }

        private void btnOpenConfigNow_Click(object sender, EventArgs e)
        {
            new fConfigEditor().ShowDialog();
        }

        /// <summary>
        /// Runs every second, but acts only when the config dialog has set EDIT_CONFIG_EDITOR. It
        /// then reapplies opacity, theme and padding and clears the flag, so each change is applied
        /// once.
        /// </summary>
        private void timerConfigSystem_Tick(object sender, EventArgs e)
        {
            if (ConfigSystem.EDIT_CONFIG_EDITOR)
            {
                this.Opacity = ConfigSystem.OPACITY_TRANSPARANT;

                if (ConfigSystem._THEME != OLD_THEME)
                {
                    if (ConfigSystem._THEME)
                    {
                        rtxbMain.BackColor = Color.FromArgb(253, 253, 253);
                        // Selecting all text and setting one colour replaces every per-character
                        // colour with the theme's text colour, and leaves the whole text selected.
                        rtxbMain.SelectAll();
                        rtxbMain.SelectionColor = Color.FromArgb(0, 0, 0);
                    }
                    else
                    {
                        rtxbMain.BackColor = Color.FromArgb(40, 47, 41);
                        rtxbMain.SelectAll();
                        rtxbMain.SelectionColor = Color.FromArgb(240, 240, 240);
                    }
                    OLD_THEME = ConfigSystem._THEME;
                }
                loadPadding();
                ConfigSystem.EDIT_CONFIG_EDITOR = false;
            }
        }

        private void btnOpenTextEditor_Click(object sender, EventArgs e)
        {
            try
            {
                string path = Application.StartupPath + "//TextEditor.exe";
                Process.Start(path);
            }
            catch
            {
                MessageBox.Show("Can't find application...", "Notification", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void mnsPrevChapter_Click(object sender, EventArgs e)
        {
            // Unsaved text is only saved here and the chapter does not change. Once the save
            // clears the asterisk, a second press navigates.
            if (this.Text.Contains("*"))
            {
                btnSaveContent.PerformClick();
            }
            else
            {
                load_next_or_prev_chapter = true;
                // Chapter 1 has no previous chapter, so the request asks for chapter 1 again.
                int _prev_chap = NUMCHAP > 1 ? NUMCHAP - 1 : NUMCHAP;

                new Thread(() =>
                {
                    try
                    {
                        using (WebClient client = new WebClient())
                        {
                            string get_data =
                                client.DownloadString(string.Format("{0}get-chapter-2&id={1}&numchap={2}",
                                ConfigSystem._HOST, ConfigSystem.STORY_ID, _prev_chap));

                            // The reply is a JSON array, and only its first object is used. An
                            // empty array or a missing field throws and ends in "loading error".
                            JArray json = JArray.Parse(get_data);
                            JObject obj = (JObject)json[0];
                            // OPEN_CHAPTER_ID, NUMCHAP and NAMECHAP are set on the worker thread
                            // before the UI shows the new chapter, so later saves go to this
                            // chapter's id.
                            ConfigSystem.OPEN_CHAPTER_ID = int.Parse(obj["id"].ToString());
                            NUMCHAP = int.Parse(obj["numchap"].ToString());
                            NAMECHAP = obj["name"].ToString();
                            string _content = obj["content"].ToString();
                            this.Invoke(new Action(() =>
                            {
                                this.Text = string.Format("Chương {0}: {1}", NUMCHAP, NAMECHAP);
                            }));

                            try
                            {
                                rtxbMain.Invoke(new Action(() => {
                                    rtxbMain.Rtf = _content;
                                    // The baseline is set to the loaded text before TextChanged is
                                    // called, so the hashes match and only the word labels are
                                    // refreshed.
                                    _OLD_MD5 = _NEW_MD5 = ConfigSystem.MD5(rtxbMain.Text);
                                    rtxbMain_TextChanged(rtxbMain, EventArgs.Empty);
                                    rtxbMain.ReadOnly = false;
                                    // A switched-to chapter opens at its start, not at its stored
                                    // caret index.
                                    rtxbMain.SelectionStart = 0;
                                }));
                            }
                            catch(Exception err)
                            {
                                ConfigSystem.WriteErrorLog(err.Message);
                                rtxbMain.Invoke(new Action(() => {
                                    rtxbMain.Text = _content;
                                    _OLD_MD5 = _NEW_MD5 = ConfigSystem.MD5(rtxbMain.Text);
                                    rtxbMain.ReadOnly = false;
                                    rtxbMain.SelectionStart = 0;
                                }));
                            }

                            lbStatus.Invoke(new Action(() => {
                                _count_down = _count_up;
                                lbStatus.Text = "Status: ready";
                            }));
                            // Cancels any autosave still counting for the chapter that was left.
                            _time_save = -1;
                            load_next_or_prev_chapter = false;
                        }
                    }
                    catch(Exception ex)
                    {
                        ConfigSystem.WriteErrorLog(ex.Message);
                        lbStatus.Invoke(new Action(() =>
                        {
                            _count_down = 3;
                            lbStatus.Text = "Status: loading error";
                        }));
                        load_next_or_prev_chapter = false;
                    }
                })
                { IsBackground = true }.Start();
            }
        }

        private void mnsNextChapter_Click(object sender, EventArgs e)
        {
            // Works like the previous-chapter handler, with the same save-first rule, except for
            // the chapter number it requests.
            if (this.Text.Contains("*"))
            {
                btnSaveContent.PerformClick();
            }
            else
            {
                load_next_or_prev_chapter = true;
                // The last chapter has no next chapter, so the request asks for it again.
                int _next_chap = NUMCHAP < ConfigSystem.STORY_CHAPTERS ? NUMCHAP + 1 : NUMCHAP;

                new Thread(() =>
                {
                    try
                    {
                        using (WebClient client = new WebClient())
                        {
                            string get_data =
                                client.DownloadString(string.Format("{0}get-chapter-2&id={1}&numchap={2}",
                                ConfigSystem._HOST, ConfigSystem.STORY_ID, _next_chap));

                            JArray json = JArray.Parse(get_data);
                            JObject obj = (JObject)json[0];
                            ConfigSystem.OPEN_CHAPTER_ID = int.Parse(obj["id"].ToString());
                            NUMCHAP = int.Parse(obj["numchap"].ToString());
                            NAMECHAP = obj["name"].ToString();
                            string _content = obj["content"].ToString();
                            this.Invoke(new Action(() =>
                            {
                                this.Text = string.Format("Chương {0}: {1}", NUMCHAP, NAMECHAP);
                            }));
                            try
                            {
                                rtxbMain.Invoke(new Action(() => {
                                    rtxbMain.Rtf = _content;
                                    _OLD_MD5 = _NEW_MD5 = ConfigSystem.MD5(rtxbMain.Text);
                                    rtxbMain_TextChanged(rtxbMain, EventArgs.Empty);
                                    rtxbMain.ReadOnly = false;
                                    rtxbMain.SelectionStart = 0;
                                }));
                            }
                            catch(Exception err)
                            {
                                ConfigSystem.WriteErrorLog(err.Message);
                                rtxbMain.Invoke(new Action(() => {
                                    rtxbMain.Text = _content;
                                    _OLD_MD5 = _NEW_MD5 = ConfigSystem.MD5(rtxbMain.Text);
                                    rtxbMain.ReadOnly = false;
                                    rtxbMain.SelectionStart = 0;
                                }));
                            }
                            lbStatus.Invoke(new Action(() => {
                                _count_down = _count_up;
                                lbStatus.Text = "Status: ready";
                            }));
                            _time_save = -1;
                            load_next_or_prev_chapter = false;
                        }
                    }
                    catch(Exception ex)
                    {
                        ConfigSystem.WriteErrorLog(ex.Message);
                        lbStatus.Invoke(new Action(() =>
                        {
                            _count_down = 3;
                            lbStatus.Text = "Status: loading error";
                        }));
                        load_next_or_prev_chapter = false;
                    }
                })
                { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// The chosen colour becomes btnPickColor's background, so that button can apply it again
        /// later with one click.
        /// </summary>
        private void btnnColorDialog_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                btnPickColor.BackColor = cd.Color;
                // PerformClick applies the new colour to the current selection immediately.
                btnPickColor.PerformClick();
            }
        }

        private void btnPickColor_Click(object sender, EventArgs e)
        {
            rtxbMain.SelectionColor = btnPickColor.BackColor;
        }

        /// <summary>
        /// The same light grey that the dark theme uses for text.
        /// </summary>
        private void btnWhite_Click(object sender, EventArgs e)
        {
            rtxbMain.SelectionColor = Color.FromArgb(240, 240, 240);
        }
    }
}
