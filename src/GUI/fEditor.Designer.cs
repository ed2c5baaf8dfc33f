using System.Drawing;
using System.Windows.Forms;

namespace AppNetwork.GUI
{
    partial class fEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fEditor));
            menuStrip1 = new MenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem();
            btnClose = new ToolStripMenuItem();
            menuToolStripMenuItem = new ToolStripMenuItem();
            btnSaveContent = new ToolStripMenuItem();
            btnRename = new ToolStripMenuItem();
            btnReloadData = new ToolStripMenuItem();
            menu2ToolStripMenuItem = new ToolStripMenuItem();
            btnYellow = new ToolStripMenuItem();
            btnWhite = new ToolStripMenuItem();
            btnCopyContent = new ToolStripMenuItem();
            btnSearch = new ToolStripMenuItem();
            menu3ToolStripMenuItem = new ToolStripMenuItem();
            btnReplace = new ToolStripMenuItem();
            btnClearBackColor = new ToolStripMenuItem();
            btnOpenTextEditor = new ToolStripMenuItem();
            mnsPrevChapter = new ToolStripMenuItem();
            mnsNextChapter = new ToolStripMenuItem();
            menu4ToolStripMenuItem = new ToolStripMenuItem();
            btnGenNameItems = new ToolStripMenuItem();
            btnConfigTime = new ToolStripMenuItem();
            btnOpenBackupFolder = new ToolStripMenuItem();
            btnTextLeft = new ToolStripMenuItem();
            btnAddNew = new ToolStripMenuItem();
            btnOpenConfigNow = new ToolStripMenuItem();
            panel1 = new Panel();
            lbSelect = new Label();
            lbStatus = new Label();
            lbWords = new Label();
            lbNeed = new Label();
            timer1 = new System.Windows.Forms.Timer(components);
            panel2 = new Panel();
            numFontSize = new NumericUpDown();
            cmbFonts = new ComboBox();
            btnnPrevChapter = new Button();
            btnnNextChapter = new Button();
            btnPickColor = new Button();
            btnnColorDialog = new Button();
            btnnTimeSave = new Button();
            btnnCopy = new Button();
            btnnReplace = new Button();
            btnnAlignRight = new Button();
            btnnAlignCenter = new Button();
            btnnConfig = new Button();
            btnnAlignLeft = new Button();
            btnnSave = new Button();
            btnnRename = new Button();
            btnnNewChapter = new Button();
            rtxbMain = new RichTextBox();
            toolTip1 = new ToolTip(components);
            timerConfigSystem = new System.Windows.Forms.Timer(components);
            menuStrip1.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numFontSize).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, menuToolStripMenuItem, menu2ToolStripMenuItem, menu3ToolStripMenuItem, menu4ToolStripMenuItem });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(559, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            menuStrip1.Visible = false;
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { btnClose });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new Size(37, 20);
            fileToolStripMenuItem.Text = "File";
            // 
            // btnClose
            // 
            btnClose.Name = "btnClose";
            btnClose.ShortcutKeys = Keys.W | Keys.Control;
            btnClose.Size = new Size(138, 22);
            btnClose.Text = "Exit";
            btnClose.Click += btnClose_Click;
            // 
            // menuToolStripMenuItem
            // 
            menuToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { btnSaveContent, btnRename, btnReloadData });
            menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            menuToolStripMenuItem.Size = new Size(50, 20);
            menuToolStripMenuItem.Text = "Menu";
            // 
            // btnSaveContent
            // 
            btnSaveContent.Name = "btnSaveContent";
            btnSaveContent.ShortcutKeys = Keys.S | Keys.Control;
            btnSaveContent.Size = new Size(181, 22);
            btnSaveContent.Text = "SaveContent";
            btnSaveContent.Click += btnSaveContent_Click;
            // 
            // btnRename
            // 
            btnRename.Name = "btnRename";
            btnRename.ShortcutKeys = Keys.F2;
            btnRename.Size = new Size(181, 22);
            btnRename.Text = "Rename";
            btnRename.Click += btnRename_Click;
            // 
            // btnReloadData
            // 
            btnReloadData.Name = "btnReloadData";
            btnReloadData.ShortcutKeys = Keys.F5;
            btnReloadData.Size = new Size(181, 22);
            btnReloadData.Text = "Reload";
            btnReloadData.Click += btnReloadData_Click;
            // 
            // menu2ToolStripMenuItem
            // 
            menu2ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { btnYellow, btnWhite, btnCopyContent });
            menu2ToolStripMenuItem.Name = "menu2ToolStripMenuItem";
            menu2ToolStripMenuItem.Size = new Size(59, 20);
            menu2ToolStripMenuItem.Text = "Menu 2";
            // 
            // btnYellow
            // 
            btnYellow.Name = "btnYellow";
            btnYellow.ShortcutKeys = Keys.F1;
            btnYellow.Size = new Size(171, 22);
            btnYellow.Text = "Yellow";
            btnYellow.Click += btnYellow_Click;
            // 
            // btnWhite
            // 
            btnWhite.Name = "btnWhite";
            btnWhite.ShortcutKeys = Keys.F3;
            btnWhite.Size = new Size(171, 22);
            btnWhite.Text = "White";
            btnWhite.Click += btnWhite_Click;
            // 
            // btnCopyContent
            // 
            btnCopyContent.Name = "btnCopyContent";
            btnCopyContent.ShortcutKeys = Keys.F12;
            btnCopyContent.Size = new Size(171, 22);
            btnCopyContent.Text = "Copy content";
            btnCopyContent.Click += btnCopyContent_Click;
            // 
            // btnSearch
            // 
            btnSearch.Name = "btnSearch";
            btnSearch.ShortcutKeys = Keys.F | Keys.Control;
            btnSearch.Size = new Size(54, 20);
            btnSearch.Text = "Search";
            btnSearch.Click += btnSearch_Click;
            // 
            // menu3ToolStripMenuItem
            // 
            menu3ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { btnSearch, btnReplace, btnClearBackColor, btnOpenTextEditor, mnsPrevChapter, mnsNextChapter });
            menu3ToolStripMenuItem.Name = "menu3ToolStripMenuItem";
            menu3ToolStripMenuItem.Size = new Size(59, 20);
            menu3ToolStripMenuItem.Text = "Menu 3";
            // 
            // btnReplace
            // 
            btnReplace.Name = "btnReplace";
            btnReplace.ShortcutKeys = Keys.H | Keys.Control;
            btnReplace.Size = new Size(166, 22);
            btnReplace.Text = "Replace";
            btnReplace.Click += btnReplace_Click;
            // 
            // btnClearBackColor
            // 
            btnClearBackColor.Name = "btnClearBackColor";
            btnClearBackColor.ShortcutKeys = Keys.L | Keys.Control;
            btnClearBackColor.Size = new Size(166, 22);
            btnClearBackColor.Text = "Clear";
            btnClearBackColor.Click += btnClearBackColor_Click;
            // 
            // btnOpenTextEditor
            // 
            btnOpenTextEditor.Name = "btnOpenTextEditor";
            btnOpenTextEditor.ShortcutKeys = Keys.T | Keys.Control;
            btnOpenTextEditor.Size = new Size(166, 22);
            btnOpenTextEditor.Text = "TextEditor";
            btnOpenTextEditor.Click += btnOpenTextEditor_Click;
            // 
            // mnsPrevChapter
            // 
            mnsPrevChapter.Name = "mnsPrevChapter";
            mnsPrevChapter.ShortcutKeys = Keys.F8;
            mnsPrevChapter.Size = new Size(166, 22);
            mnsPrevChapter.Text = "Prev chapter";
            mnsPrevChapter.Click += mnsPrevChapter_Click;
            // 
            // mnsNextChapter
            // 
            mnsNextChapter.Name = "mnsNextChapter";
            mnsNextChapter.ShortcutKeys = Keys.F9;
            mnsNextChapter.Size = new Size(166, 22);
            mnsNextChapter.Text = "Next chapter";
            mnsNextChapter.Click += mnsNextChapter_Click;
            // 
            // menu4ToolStripMenuItem
            // 
            menu4ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { btnGenNameItems, btnConfigTime, btnOpenBackupFolder, btnTextLeft, btnAddNew, btnOpenConfigNow });
            menu4ToolStripMenuItem.Name = "menu4ToolStripMenuItem";
            menu4ToolStripMenuItem.Size = new Size(59, 20);
            menu4ToolStripMenuItem.Text = "Menu 4";
            // 
            // btnGenNameItems
            // 
            btnGenNameItems.Name = "btnGenNameItems";
            btnGenNameItems.ShortcutKeys = Keys.G | Keys.Control;
            btnGenNameItems.Size = new Size(220, 22);
            btnGenNameItems.Text = "Gen name items";
            btnGenNameItems.Click += btnGenNameItems_Click;
            // 
            // btnConfigTime
            // 
            btnConfigTime.Name = "btnConfigTime";
            btnConfigTime.ShortcutKeys = Keys.F11;
            btnConfigTime.Size = new Size(220, 22);
            btnConfigTime.Text = "Config Time";
            btnConfigTime.Click += btnConfigTime_Click;
            // 
            // btnOpenBackupFolder
            // 
            btnOpenBackupFolder.Name = "btnOpenBackupFolder";
            btnOpenBackupFolder.ShortcutKeys = Keys.K | Keys.Control;
            btnOpenBackupFolder.Size = new Size(220, 22);
            btnOpenBackupFolder.Text = "Open backup folder";
            btnOpenBackupFolder.Click += btnOpenBackupFolder_Click;
            // 
            // btnTextLeft
            // 
            btnTextLeft.Name = "btnTextLeft";
            btnTextLeft.ShortcutKeys = Keys.Q | Keys.Control;
            btnTextLeft.Size = new Size(220, 22);
            btnTextLeft.Text = "Text Left";
            btnTextLeft.Click += btnTextLeft_Click;
            // 
            // btnAddNew
            // 
            btnAddNew.Name = "btnAddNew";
            btnAddNew.ShortcutKeys = Keys.N | Keys.Control;
            btnAddNew.Size = new Size(220, 22);
            btnAddNew.Text = "Add new";
            btnAddNew.Click += btnnNewChapter_Click;
            // 
            // btnOpenConfigNow
            // 
            btnOpenConfigNow.Name = "btnOpenConfigNow";
            btnOpenConfigNow.ShortcutKeys = Keys.F10;
            btnOpenConfigNow.Size = new Size(220, 22);
            btnOpenConfigNow.Text = "Open config now";
            btnOpenConfigNow.Click += btnOpenConfigNow_Click;
            // 
            // panel1
            // 
            panel1.BackColor = Color.FromArgb(22, 21, 33);
            panel1.Controls.Add(lbSelect);
            panel1.Controls.Add(lbStatus);
            panel1.Controls.Add(lbWords);
            panel1.Controls.Add(lbNeed);
            panel1.Dock = DockStyle.Bottom;
            panel1.Location = new Point(0, 561);
            panel1.Name = "panel1";
            panel1.Size = new Size(559, 25);
            panel1.TabIndex = 1;
            // 
            // lbSelect
            // 
            lbSelect.Dock = DockStyle.Left;
            lbSelect.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbSelect.ForeColor = Color.DarkGray;
            lbSelect.Location = new Point(149, 0);
            lbSelect.Name = "lbSelect";
            lbSelect.Size = new Size(80, 25);
            lbSelect.TabIndex = 3;
            lbSelect.Text = "Select: 0";
            lbSelect.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbStatus
            // 
            lbStatus.Dock = DockStyle.Right;
            lbStatus.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbStatus.ForeColor = Color.DarkGray;
            lbStatus.Location = new Point(419, 0);
            lbStatus.Name = "lbStatus";
            lbStatus.Size = new Size(140, 25);
            lbStatus.TabIndex = 2;
            lbStatus.Text = "Status: loading content";
            lbStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbWords
            // 
            lbWords.Dock = DockStyle.Left;
            lbWords.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbWords.ForeColor = Color.DarkGray;
            lbWords.Location = new Point(70, 0);
            lbWords.Name = "lbWords";
            lbWords.Size = new Size(79, 25);
            lbWords.TabIndex = 1;
            lbWords.Text = "Need: 0";
            lbWords.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbNeed
            // 
            lbNeed.Dock = DockStyle.Left;
            lbNeed.Font = new Font("Times New Roman", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbNeed.ForeColor = Color.DarkGray;
            lbNeed.Location = new Point(0, 0);
            lbNeed.Name = "lbNeed";
            lbNeed.Size = new Size(70, 25);
            lbNeed.TabIndex = 0;
            lbNeed.Text = "Words: 0";
            lbNeed.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Tick += timer1_Tick;
            // 
            // panel2
            // 
            panel2.BackColor = Color.FromArgb(37, 37, 38);
            panel2.Controls.Add(numFontSize);
            panel2.Controls.Add(cmbFonts);
            panel2.Controls.Add(btnnPrevChapter);
            panel2.Controls.Add(btnnNextChapter);
            panel2.Controls.Add(btnPickColor);
            panel2.Controls.Add(btnnColorDialog);
            panel2.Controls.Add(btnnTimeSave);
            panel2.Controls.Add(btnnCopy);
            panel2.Controls.Add(btnnReplace);
            panel2.Controls.Add(btnnAlignRight);
            panel2.Controls.Add(btnnAlignCenter);
            panel2.Controls.Add(btnnConfig);
            panel2.Controls.Add(btnnAlignLeft);
            panel2.Controls.Add(btnnSave);
            panel2.Controls.Add(btnnRename);
            panel2.Controls.Add(btnnNewChapter);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(559, 24);
            panel2.TabIndex = 3;
            // 
            // numFontSize
            // 
            numFontSize.Dock = DockStyle.Left;
            numFontSize.Location = new Point(352, 0);
            numFontSize.Minimum = new decimal(new int[] { 8, 0, 0, 0 });
            numFontSize.Name = "numFontSize";
            numFontSize.Size = new Size(40, 26);
            numFontSize.TabIndex = 29;
            numFontSize.TabStop = false;
            numFontSize.Value = new decimal(new int[] { 18, 0, 0, 0 });
            numFontSize.ValueChanged += numFontSize_ValueChanged;
            // 
            // cmbFonts
            // 
            cmbFonts.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbFonts.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbFonts.Dock = DockStyle.Left;
            cmbFonts.FormattingEnabled = true;
            cmbFonts.Location = new Point(225, 0);
            cmbFonts.Name = "cmbFonts";
            cmbFonts.Size = new Size(127, 27);
            cmbFonts.TabIndex = 28;
            cmbFonts.TabStop = false;
            cmbFonts.SelectedIndexChanged += cmbFonts_SelectedIndexChanged;
            // 
            // btnnPrevChapter
            // 
            btnnPrevChapter.BackgroundImage = Properties.Resources.rewind_25px;
            btnnPrevChapter.BackgroundImageLayout = ImageLayout.Stretch;
            btnnPrevChapter.Cursor = Cursors.Hand;
            btnnPrevChapter.Dock = DockStyle.Right;
            btnnPrevChapter.FlatAppearance.BorderSize = 0;
            btnnPrevChapter.FlatStyle = FlatStyle.Flat;
            btnnPrevChapter.Location = new Point(434, 0);
            btnnPrevChapter.Name = "btnnPrevChapter";
            btnnPrevChapter.Size = new Size(25, 24);
            btnnPrevChapter.TabIndex = 26;
            btnnPrevChapter.TabStop = false;
            toolTip1.SetToolTip(btnnPrevChapter, "Prev chap");
            btnnPrevChapter.UseVisualStyleBackColor = false;
            btnnPrevChapter.Click += mnsPrevChapter_Click;
            // 
            // btnnNextChapter
            // 
            btnnNextChapter.BackgroundImage = Properties.Resources.fast_forward_25px;
            btnnNextChapter.BackgroundImageLayout = ImageLayout.Stretch;
            btnnNextChapter.Cursor = Cursors.Hand;
            btnnNextChapter.Dock = DockStyle.Right;
            btnnNextChapter.FlatAppearance.BorderSize = 0;
            btnnNextChapter.FlatStyle = FlatStyle.Flat;
            btnnNextChapter.Location = new Point(459, 0);
            btnnNextChapter.Name = "btnnNextChapter";
            btnnNextChapter.Size = new Size(25, 24);
            btnnNextChapter.TabIndex = 25;
            btnnNextChapter.TabStop = false;
            toolTip1.SetToolTip(btnnNextChapter, "Next chap");
            btnnNextChapter.UseVisualStyleBackColor = false;
            btnnNextChapter.Click += mnsNextChapter_Click;
            // 
            // btnPickColor
            // 
            btnPickColor.BackColor = Color.FromArgb(240, 240, 240);
            btnPickColor.BackgroundImageLayout = ImageLayout.Stretch;
            btnPickColor.Cursor = Cursors.Hand;
            btnPickColor.Dock = DockStyle.Right;
            btnPickColor.FlatStyle = FlatStyle.Flat;
            btnPickColor.Location = new Point(484, 0);
            btnPickColor.Name = "btnPickColor";
            btnPickColor.Size = new Size(25, 24);
            btnPickColor.TabIndex = 16;
            btnPickColor.TabStop = false;
            toolTip1.SetToolTip(btnPickColor, "Pick fast a color");
            btnPickColor.UseVisualStyleBackColor = false;
            btnPickColor.Click += btnPickColor_Click;
            // 
            // btnnColorDialog
            // 
            btnnColorDialog.BackColor = Color.Transparent;
            btnnColorDialog.BackgroundImage = Properties.Resources.rubiks_cube_25px;
            btnnColorDialog.BackgroundImageLayout = ImageLayout.Stretch;
            btnnColorDialog.Cursor = Cursors.Hand;
            btnnColorDialog.Dock = DockStyle.Right;
            btnnColorDialog.FlatAppearance.BorderSize = 0;
            btnnColorDialog.FlatStyle = FlatStyle.Flat;
            btnnColorDialog.Location = new Point(509, 0);
            btnnColorDialog.Name = "btnnColorDialog";
            btnnColorDialog.Size = new Size(25, 24);
            btnnColorDialog.TabIndex = 15;
            btnnColorDialog.TabStop = false;
            toolTip1.SetToolTip(btnnColorDialog, "Colors Dialog");
            btnnColorDialog.UseVisualStyleBackColor = false;
            btnnColorDialog.Click += btnnColorDialog_Click;
            // 
            // btnnTimeSave
            // 
            btnnTimeSave.BackgroundImage = Properties.Resources.time_25px;
            btnnTimeSave.BackgroundImageLayout = ImageLayout.Stretch;
            btnnTimeSave.Cursor = Cursors.Hand;
            btnnTimeSave.Dock = DockStyle.Left;
            btnnTimeSave.FlatAppearance.BorderSize = 0;
            btnnTimeSave.FlatStyle = FlatStyle.Flat;
            btnnTimeSave.Location = new Point(200, 0);
            btnnTimeSave.Name = "btnnTimeSave";
            btnnTimeSave.Size = new Size(25, 24);
            btnnTimeSave.TabIndex = 14;
            btnnTimeSave.TabStop = false;
            toolTip1.SetToolTip(btnnTimeSave, "Time save (F11)");
            btnnTimeSave.UseVisualStyleBackColor = true;
            btnnTimeSave.Click += btnConfigTime_Click;
            // 
            // btnnCopy
            // 
            btnnCopy.BackgroundImage = Properties.Resources.copy_25px;
            btnnCopy.BackgroundImageLayout = ImageLayout.Stretch;
            btnnCopy.Cursor = Cursors.Hand;
            btnnCopy.Dock = DockStyle.Left;
            btnnCopy.FlatAppearance.BorderSize = 0;
            btnnCopy.FlatStyle = FlatStyle.Flat;
            btnnCopy.Location = new Point(175, 0);
            btnnCopy.Name = "btnnCopy";
            btnnCopy.Size = new Size(25, 24);
            btnnCopy.TabIndex = 13;
            btnnCopy.TabStop = false;
            toolTip1.SetToolTip(btnnCopy, "Copy content (F12)");
            btnnCopy.UseVisualStyleBackColor = true;
            btnnCopy.Click += btnCopyContent_Click;
            // 
            // btnnReplace
            // 
            btnnReplace.BackgroundImage = Properties.Resources.reorder_25px;
            btnnReplace.BackgroundImageLayout = ImageLayout.Stretch;
            btnnReplace.Cursor = Cursors.Hand;
            btnnReplace.Dock = DockStyle.Left;
            btnnReplace.FlatAppearance.BorderSize = 0;
            btnnReplace.FlatStyle = FlatStyle.Flat;
            btnnReplace.Location = new Point(150, 0);
            btnnReplace.Name = "btnnReplace";
            btnnReplace.Size = new Size(25, 24);
            btnnReplace.TabIndex = 11;
            btnnReplace.TabStop = false;
            toolTip1.SetToolTip(btnnReplace, "Replace (Ctrl + H)");
            btnnReplace.UseVisualStyleBackColor = true;
            btnnReplace.Click += btnReplace_Click;
            // 
            // btnnAlignRight
            // 
            btnnAlignRight.BackgroundImage = Properties.Resources.align_cell_content_right_25px;
            btnnAlignRight.BackgroundImageLayout = ImageLayout.Stretch;
            btnnAlignRight.Cursor = Cursors.Hand;
            btnnAlignRight.Dock = DockStyle.Left;
            btnnAlignRight.FlatAppearance.BorderSize = 0;
            btnnAlignRight.FlatStyle = FlatStyle.Flat;
            btnnAlignRight.Location = new Point(125, 0);
            btnnAlignRight.Name = "btnnAlignRight";
            btnnAlignRight.Size = new Size(25, 24);
            btnnAlignRight.TabIndex = 8;
            btnnAlignRight.TabStop = false;
            toolTip1.SetToolTip(btnnAlignRight, "Align Right (Ctrl + R)");
            btnnAlignRight.UseVisualStyleBackColor = true;
            btnnAlignRight.Click += btnnAlignRight_Click;
            // 
            // btnnAlignCenter
            // 
            btnnAlignCenter.BackgroundImage = Properties.Resources.align_cell_content_center_25px;
            btnnAlignCenter.BackgroundImageLayout = ImageLayout.Stretch;
            btnnAlignCenter.Cursor = Cursors.Hand;
            btnnAlignCenter.Dock = DockStyle.Left;
            btnnAlignCenter.FlatAppearance.BorderSize = 0;
            btnnAlignCenter.FlatStyle = FlatStyle.Flat;
            btnnAlignCenter.Location = new Point(100, 0);
            btnnAlignCenter.Name = "btnnAlignCenter";
            btnnAlignCenter.Size = new Size(25, 24);
            btnnAlignCenter.TabIndex = 7;
            btnnAlignCenter.TabStop = false;
            toolTip1.SetToolTip(btnnAlignCenter, "Align Center (Ctrl + E)");
            btnnAlignCenter.UseVisualStyleBackColor = true;
            btnnAlignCenter.Click += btnnAlignCenter_Click;
            // 
            // btnnConfig
            // 
            btnnConfig.BackgroundImage = Properties.Resources.settings_25px;
            btnnConfig.BackgroundImageLayout = ImageLayout.Stretch;
            btnnConfig.Cursor = Cursors.Hand;
            btnnConfig.Dock = DockStyle.Right;
            btnnConfig.FlatAppearance.BorderSize = 0;
            btnnConfig.FlatStyle = FlatStyle.Flat;
            btnnConfig.Location = new Point(534, 0);
            btnnConfig.Name = "btnnConfig";
            btnnConfig.Size = new Size(25, 24);
            btnnConfig.TabIndex = 5;
            btnnConfig.TabStop = false;
            toolTip1.SetToolTip(btnnConfig, "Config (F10)");
            btnnConfig.UseVisualStyleBackColor = true;
            btnnConfig.Click += btnOpenConfigNow_Click;
            // 
            // btnnAlignLeft
            // 
            btnnAlignLeft.BackgroundImage = Properties.Resources.align_cell_content_left_25px;
            btnnAlignLeft.BackgroundImageLayout = ImageLayout.Stretch;
            btnnAlignLeft.Cursor = Cursors.Hand;
            btnnAlignLeft.Dock = DockStyle.Left;
            btnnAlignLeft.FlatAppearance.BorderSize = 0;
            btnnAlignLeft.FlatStyle = FlatStyle.Flat;
            btnnAlignLeft.Location = new Point(75, 0);
            btnnAlignLeft.Name = "btnnAlignLeft";
            btnnAlignLeft.Size = new Size(25, 24);
            btnnAlignLeft.TabIndex = 3;
            btnnAlignLeft.TabStop = false;
            toolTip1.SetToolTip(btnnAlignLeft, "Align Left (Ctrl + Q)");
            btnnAlignLeft.UseVisualStyleBackColor = true;
            btnnAlignLeft.Click += btnTextLeft_Click;
            // 
            // btnnSave
            // 
            btnnSave.BackgroundImage = Properties.Resources.save_25px;
            btnnSave.BackgroundImageLayout = ImageLayout.Stretch;
            btnnSave.Cursor = Cursors.Hand;
            btnnSave.Dock = DockStyle.Left;
            btnnSave.FlatAppearance.BorderSize = 0;
            btnnSave.FlatStyle = FlatStyle.Flat;
            btnnSave.Location = new Point(50, 0);
            btnnSave.Name = "btnnSave";
            btnnSave.Size = new Size(25, 24);
            btnnSave.TabIndex = 2;
            btnnSave.TabStop = false;
            toolTip1.SetToolTip(btnnSave, "Save (Ctrl + S)");
            btnnSave.UseVisualStyleBackColor = true;
            btnnSave.Click += btnSaveContent_Click;
            // 
            // btnnRename
            // 
            btnnRename.BackgroundImage = Properties.Resources.rename_25px;
            btnnRename.Cursor = Cursors.Hand;
            btnnRename.Dock = DockStyle.Left;
            btnnRename.FlatAppearance.BorderSize = 0;
            btnnRename.FlatStyle = FlatStyle.Flat;
            btnnRename.Location = new Point(25, 0);
            btnnRename.Name = "btnnRename";
            btnnRename.Size = new Size(25, 24);
            btnnRename.TabIndex = 1;
            btnnRename.TabStop = false;
            toolTip1.SetToolTip(btnnRename, "Rename (F2)");
            btnnRename.UseVisualStyleBackColor = true;
            btnnRename.Click += btnRename_Click;
            // 
            // btnnNewChapter
            // 
            btnnNewChapter.BackgroundImage = Properties.Resources.plus_math_25px;
            btnnNewChapter.BackgroundImageLayout = ImageLayout.Stretch;
            btnnNewChapter.Cursor = Cursors.Hand;
            btnnNewChapter.Dock = DockStyle.Left;
            btnnNewChapter.FlatAppearance.BorderSize = 0;
            btnnNewChapter.FlatStyle = FlatStyle.Flat;
            btnnNewChapter.Location = new Point(0, 0);
            btnnNewChapter.Name = "btnnNewChapter";
            btnnNewChapter.Size = new Size(25, 24);
            btnnNewChapter.TabIndex = 0;
            btnnNewChapter.TabStop = false;
            toolTip1.SetToolTip(btnnNewChapter, "Add new (Ctrl + N)");
            btnnNewChapter.UseVisualStyleBackColor = true;
            btnnNewChapter.Click += btnnNewChapter_Click;
            // 
            // rtxbMain
            // 
            rtxbMain.AcceptsTab = true;
            rtxbMain.BackColor = Color.FromArgb(40, 47, 41);
            rtxbMain.DetectUrls = false;
            rtxbMain.Dock = DockStyle.Fill;
            rtxbMain.Font = new Font("Noto Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            rtxbMain.ForeColor = Color.FromArgb(240, 240, 240);
            rtxbMain.Location = new Point(0, 24);
            rtxbMain.Name = "rtxbMain";
            rtxbMain.ReadOnly = true;
            rtxbMain.Size = new Size(559, 537);
            rtxbMain.TabIndex = 4;
            rtxbMain.Text = "";
            rtxbMain.SelectionChanged += rtxbMain_SelectionChanged;
            rtxbMain.VScroll += rtxbMain_VScroll;
            rtxbMain.TextChanged += rtxbMain_TextChanged;
            // 
            // timerConfigSystem
            // 
            timerConfigSystem.Enabled = true;
            timerConfigSystem.Interval = 1000;
            timerConfigSystem.Tick += timerConfigSystem_Tick;
            // 
            // fEditor
            // 
            AutoScaleDimensions = new SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(559, 586);
            Controls.Add(rtxbMain);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Controls.Add(menuStrip1);
            DoubleBuffered = true;
            Font = new Font("Times New Roman", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MainMenuStrip = menuStrip1;
            Margin = new Padding(4, 4, 4, 4);
            Name = "fEditor";
            Opacity = 0.98D;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Editor";
            FormClosing += fEditor_FormClosing;
            Load += fEditor_Load;
            SizeChanged += fEditor_SizeChanged;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)numFontSize).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnClose;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbNeed;
        private System.Windows.Forms.Label lbWords;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnSaveContent;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem btnRename;
        private System.Windows.Forms.ToolStripMenuItem btnReloadData;
        private System.Windows.Forms.ToolStripMenuItem menu2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnYellow;
        private System.Windows.Forms.ToolStripMenuItem btnWhite;
        private System.Windows.Forms.Label lbSelect;
        private System.Windows.Forms.ToolStripMenuItem btnCopyContent;
        private System.Windows.Forms.ToolStripMenuItem menu3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnClearBackColor;
        private System.Windows.Forms.ToolStripMenuItem btnReplace;
        private System.Windows.Forms.ToolStripMenuItem menu4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnGenNameItems;
        private System.Windows.Forms.ToolStripMenuItem btnConfigTime;
        private System.Windows.Forms.ToolStripMenuItem btnOpenBackupFolder;
        private System.Windows.Forms.ToolStripMenuItem btnTextLeft;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RichTextBox rtxbMain;
        private System.Windows.Forms.Button btnnNewChapter;
        private System.Windows.Forms.Button btnnConfig;
        private System.Windows.Forms.Button btnnAlignLeft;
        private System.Windows.Forms.Button btnnSave;
        private System.Windows.Forms.Button btnnRename;
        private System.Windows.Forms.Button btnnAlignRight;
        private System.Windows.Forms.Button btnnAlignCenter;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnnCopy;
        private System.Windows.Forms.Button btnnReplace;
        private System.Windows.Forms.Button btnnTimeSave;
        private System.Windows.Forms.Button btnPickColor;
        private System.Windows.Forms.Button btnnColorDialog;
        private System.Windows.Forms.ToolStripMenuItem btnAddNew;
        private System.Windows.Forms.ToolStripMenuItem btnSearch;
        private System.Windows.Forms.ToolStripMenuItem btnOpenConfigNow;
        private System.Windows.Forms.Timer timerConfigSystem;
        private System.Windows.Forms.ToolStripMenuItem btnOpenTextEditor;
        private System.Windows.Forms.ToolStripMenuItem mnsPrevChapter;
        private System.Windows.Forms.ToolStripMenuItem mnsNextChapter;
        private Button btnnPrevChapter;
        private Button btnnNextChapter;
        private NumericUpDown numFontSize;
        private ComboBox cmbFonts;
    }
}
