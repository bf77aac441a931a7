/*
 * Runs the plain picture puzzle on one board. After the form loads and first paints, timer1
 * maximizes it; then the chosen picture is loaded, and timer3 cuts it into PictureBox pieces on
 * the right half of panel1. Start shuffles the pieces into a tray on the left half. Drags move
 * them into board cells, tracked in virgPlaceTempWork, and each drop checks for a solution. A
 * solved game records its time among the ten best in the results database and hands the main
 * window to the results view. Choices are read from the registry on load and written on close.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace bricks
{
    /// <summary>
    /// The plain puzzle (game 2): the picture is cut into rectangular pieces without tabs and
    /// without rotation, which are put together on the right half of the board. Its toolbars,
    /// flow and resources are those of Figures_Puzzle.
    /// </summary>
    public class Puzzle : Form
    {
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        public ToolStripComboBox cbTheme;
        public ToolStripComboBox cbImage;
        private ToolStripButton bFromMemory;
        private ToolStripLabel Label1;
        private ToolStrip toolStrip2;
        /// <summary>
        /// Level buttons 1 to 10: button i carries Tag i + 1, and its pictures are images 2i (off)
        /// and 2i + 1 (on) of imageList2.
        /// </summary>
        private ToolStripButton[] rbrg;
        private ToolStripButton bStart;
        private ToolStripButton bStop;
        private ToolStripButton bView;
        private ToolStripButton bCheck;
        private ToolStripButton bItog;
        private ToolStripButton toolStripButton1;
        private ImageList imageList2;
        private Panel panel1;
        /// <summary>
        /// timer1 drives the start-up maximize and first cut, timer2 (on from the start) updates
        /// the game clock, and timer3 cuts the loaded picture once per start.
        /// </summary>
        private Timer timer1;
        private Timer timer2;
        private Timer timer3;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;

        /// <summary>
        /// Main window: supplies the language switch, folders, pane colour, database path, player
        /// name and results view, and its size is held fixed while this game is open.
        /// </summary>
        Form1 fmParent;
        /// <summary>
        /// Picture being cut; when a disk picture is solved, this is what gets saved.
        /// </summary>
        Image image1;
        /// <summary>
        /// Path of the loaded picture, shown by the View button; its extension sets the save
        /// filter.
        /// </summary>
        string sTempFile = string.Empty;
        /// <summary>
        /// Folder where the disk-picture dialog opens; kept in the registry.
        /// </summary>
        string sDirFiles = @"C:\";
        /// <summary>
        /// Folder of each listed theme, indexed like cbTheme's items.
        /// </summary>
        string[] srgDirImage;
        /// <summary>
        /// Full paths of the chosen theme's pictures, indexed like cbImage's items.
        /// </summary>
        string[] srgFilesImage;
        /// <summary>
        /// fBlock makes the list handlers only store the choice; fStartPr, fIcon and fRepeat
        /// sequence the first paint, the maximize and the first cut; fDrag marks a drag in
        /// progress; fDisk marks a picture opened from disk; fBeginDragAlt marks a drag that
        /// started in a board cell.
        /// </summary>
        bool fIcon, fBlock, fRepeat, fStartPr, fDrag, fDisk, fBeginDragAlt;
        /// <summary>
        /// viNumUr is the level, from 1 to 10, and picks viX1 columns and viY1 rows; the start
        /// values are those of level 1.
        /// </summary>
        int viSelThemeIndPz, viSelImageIndPz, viNumUr = 1, viX1 = 4, viY1 = 4;
        /// <summary>
        /// viWidth and viHeight are the cell size in pixels, recomputed from the panel. viPosAltX/Y
        /// and viXAlt/viYAlt hold where a dragged piece started. viBlock set to 1 means the results
        /// view has taken the main window.
        /// </summary>
        int viWidth, viHeight, viPosAltX, viPosAltY, viXAlt, viYAlt, viBlock;
        /// <summary>
        /// Tray slot → tag after shuffling, and board cell → tag (-1 empty). Solved when cell i
        /// holds tag i.
        /// </summary>
        int[] virgPlaceTemp, virgPlaceTempWork;
        /// <summary>
        /// Where the pointer took the piece that is being dragged.
        /// </summary>
        Point point;
        /// <summary>
        /// Game start time; ts is the elapsed time that timer2 shows and vRez records.
        /// </summary>
        DateTime dt = DateTime.Now;
        TimeSpan ts = TimeSpan.Zero;
        /// <summary>
        /// Columns and rows of levels 1 to 10, as in the other games.
        /// </summary>
        static readonly int[] virgX = { 4, 5, 5, 6, 6, 7, 8, 8, 9, 10 };
        /// <summary>
        /// Both tables are indexed by viNumUr - 1, so the level must lie in 1 to 10; level 10 gives
        /// 10 x 10 = 100 pieces.
        /// </summary>
        static readonly int[] virgY = { 4, 5, 6, 6, 7, 7, 7, 8, 9, 10 };

        public Puzzle(Form1 fmParnt)
        {
            fmParent = fmParnt;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbars, board and timers. Button pictures, the level image list and the
        /// icon come from the resources of Figures_Puzzle, and all level buttons share one click
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            // картинки кнопок - общие с фигурными паззлами
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Figures_Puzzle));
            toolStrip1 = new ToolStrip();
            cbTheme = new ToolStripComboBox();
            cbImage = new ToolStripComboBox();
            bFromMemory = new ToolStripButton();
            Label1 = new ToolStripLabel();
            toolStrip2 = new ToolStrip();
            rbrg = new ToolStripButton[10];
            bStart = new ToolStripButton();
            bStop = new ToolStripButton();
            bView = new ToolStripButton();
            bCheck = new ToolStripButton();
            bItog = new ToolStripButton();
            toolStripButton1 = new ToolStripButton();
            imageList2 = new ImageList(components);
            panel1 = new Panel();
            timer1 = new Timer(components);
            timer2 = new Timer(components);
            timer3 = new Timer(components);
            openFileDialog1 = new OpenFileDialog();
            saveFileDialog1 = new SaveFileDialog();
            toolStrip1.SuspendLayout();
            toolStrip2.SuspendLayout();
            SuspendLayout();

            // imageList2
            imageList2.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            imageList2.TransparentColor = Color.Transparent;

            // toolStrip1
            toolStrip1.Items.AddRange(new ToolStripItem[] { cbTheme, cbImage, bFromMemory, Label1 });
            toolStrip1.Name = "toolStrip1";
            foreach (ToolStripComboBox cb in new ToolStripComboBox[] { cbTheme, cbImage })
            {
                cb.BackColor = Color.Teal;
                cb.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
                cb.ForeColor = Color.Yellow;
            }
            cbTheme.Name = "cbTheme";
            cbTheme.Size = new Size(300, 27);
            cbTheme.SelectedIndexChanged += new EventHandler(cbTheme_SelectedIndexChanged);
            cbImage.Name = "cbImage";
            cbImage.Size = new Size(200, 27);
            cbImage.SelectedIndexChanged += new EventHandler(cbImage_SelectedIndexChanged);
            bFromMemory.DisplayStyle = ToolStripItemDisplayStyle.Image;
            bFromMemory.Image = ((Image)(resources.GetObject("bFromMemory.Image")));
            bFromMemory.Name = "bFromMemory";
            bFromMemory.Click += new EventHandler(bFromMemory_Click);
            Label1.Font = new Font("Times New Roman", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            Label1.ForeColor = Color.FromArgb(0, 0, 192);
            Label1.Name = "Label1";
            Label1.Text = "0.0";

            // toolStrip2: уровни 1-10, затем кнопки игры
            toolStrip2.ImageScalingSize = new Size(28, 28);
            toolStrip2.Name = "toolStrip2";
            toolStrip2.Size = new Size(963, 35);
            for (int i = 0; i < rbrg.Length; i++)
            {
                rbrg[i] = new ToolStripButton();
                rbrg[i].AccessibleRole = AccessibleRole.RadioButton;
                rbrg[i].DisplayStyle = ToolStripItemDisplayStyle.Image;
                rbrg[i].Margin = new Padding(0);
                rbrg[i].Name = "rb" + (i + 1);
                rbrg[i].Size = new Size(32, 35);
                rbrg[i].Tag = i + 1;
                rbrg[i].Click += new EventHandler(rb1_Click);
                toolStrip2.Items.Add(rbrg[i]);
            }
            toolStrip2.Items.Add(new ToolStripSeparator());
            foreach (ToolStripButton b in new ToolStripButton[] { bStart, bStop, bView, bCheck, bItog, toolStripButton1 })
            {
                if (b == bView || b == bCheck || b == bItog || b == toolStripButton1)
                {
                    toolStrip2.Items.Add(new ToolStripSeparator());
                }
                b.DisplayStyle = ToolStripItemDisplayStyle.Image;
                b.ImageTransparentColor = Color.Magenta;
                b.Size = new Size(32, 32);
                toolStrip2.Items.Add(b);
            }
            bStart.Image = ((Image)(resources.GetObject("bStart.Image")));
            bStart.Name = "bStart";
            bStart.Click += new EventHandler(bStart_Click);
            bStop.Enabled = false;
            bStop.Image = ((Image)(resources.GetObject("bStop.Image")));
            bStop.Name = "bStop";
            bStop.Click += new EventHandler(bStop_Click);
            bView.Image = ((Image)(resources.GetObject("bView.Image")));
            bView.Name = "bView";
            bView.Click += new EventHandler(bView_Click);
            bCheck.Image = ((Image)(resources.GetObject("bCheck.Image")));
            bCheck.Name = "bCheck";
            bCheck.Click += new EventHandler(bCheck_Click);
            bItog.Image = ((Image)(resources.GetObject("bItog.Image")));
            bItog.Name = "bItog";
            bItog.Click += new EventHandler(bItog_Click);
            toolStripButton1.Image = ((Image)(resources.GetObject("toolStripButton1.Image")));
            toolStripButton1.ImageTransparentColor = Color.Red;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Click += new EventHandler(toolStripButton1_Click);

            // panel1
            panel1.BackColor = Color.FromArgb(0, 0, 192);
            panel1.Dock = DockStyle.Fill;
            panel1.Name = "panel1";
            panel1.Paint += new PaintEventHandler(panel1_Paint);

            timer1.Tick += new EventHandler(timer1_Tick);
            timer2.Enabled = true;
            timer2.Tick += new EventHandler(timer2_Tick);
            timer3.Tick += new EventHandler(timer3_Tick);

            // Puzzle
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(963, 527);
            Controls.Add(panel1);
            Controls.Add(toolStrip2);
            Controls.Add(toolStrip1);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "Puzzle";
            Text = "Puzzle";
            FormClosing += new FormClosingEventHandler(Puzzle_FormClosing);
            Load += new EventHandler(Puzzle_Load);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private void Puzzle_Load(object sender, EventArgs e)
        {
            // пока fBlock - выбор в списках только запоминается
            fBlock = true;
            // Only levels 1 to 3 can be chosen here; the buttons of levels 4 to 10 stay disabled.
            for (int i = 3; i < rbrg.Length; i++)
            {
                rbrg[i].Enabled = false;
            }

            // темы вида "название@папка"
            cbTheme.Items.Clear();
            // Valid entries are packed, the k-th going to slot k to match its position in cbTheme,
            // so trailing slots can stay null.
            srgDirImage = new string[fmParent.vsrgDirImages.Length];
            foreach (string ur in fmParent.vsrgDirImages)
            {
                if (ur != null && ur.Split('@').Length == 2)
                {
                    srgDirImage[cbTheme.Items.Count] = ur.Split('@')[1];
                    cbTheme.Items.Add(ur.Split('@')[0]);
                }
            }

            vRegistry(0);
            // A saved theme index outside the list leaves no theme selected, and vGetFiles then
            // shows the parent's placeholder texts.
            if (viSelThemeIndPz >= 0 && viSelThemeIndPz < cbTheme.Items.Count)
            {
                cbTheme.SelectedIndex = viSelThemeIndPz;
            }
            vChecked();
            // Because fBlock is still set, this lists and selects the saved picture without
            // loading it; the first cut waits for timer1.
            vGetFiles(0);

            // первая прорисовка панели запускает timer1: разворачиваем форму, затем режем рисунок
            fBlock = false;
            // The next paint of panel1 turns timer1 on: its first tick maximizes the form, and its
            // second loads and cuts the picture on the maximized panel.
            fStartPr = true;
            fIcon = true;
        }

        /// <summary>
        /// 0 reads the theme, picture, level and last folder; 1 writes the first three; 2 writes
        /// the folder. The names end in Pz, beside those of the other games.
        /// </summary>
        private void vRegistry(int viI)
        {
            // CreateSubKey opens the key or creates it. Numbers are read back with a cast to int,
            // so they must be stored as DWORD values; missing names fall back to the current field
            // values.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Draralin\games1");
            switch (viI)
            {
                case 0:
                    viSelThemeIndPz = (int)key.GetValue("viSelThemeIndPz", viSelThemeIndPz);
                    viSelImageIndPz = (int)key.GetValue("viSelImageIndPz", viSelImageIndPz);
                    viNumUr = (int)key.GetValue("viNumUrPz", viNumUr);
                    sDirFiles = (string)key.GetValue("sDirFilesPz", sDirFiles);
                    break;
                case 1:
                    key.SetValue("viSelThemeIndPz", viSelThemeIndPz);
                    key.SetValue("viSelImageIndPz", viSelImageIndPz);
                    key.SetValue("viNumUrPz", viNumUr);
                    break;
                case 2:
                    key.SetValue("sDirFilesPz", sDirFiles);
                    break;
            }
            key.Close();
        }

        /// <summary>
        /// Lists the pictures of the chosen theme. gde 0 selects the remembered picture and, after
        /// the load, cuts it; gde 1 (a new theme) leaves none selected.
        /// </summary>
        private void vGetFiles(int gde)
        {
            int viImage = viSelImageIndPz;
            cbImage.Items.Clear();
            // With no valid theme there is nothing to list.
            if (viSelThemeIndPz < 0 || viSelThemeIndPz >= cbTheme.Items.Count)
            {
                cbTheme.Text = fmParent.strTheme;
                cbImage.Text = fmParent.strImage;
                return;
            }
            // The theme folder is relative to the parent's current folder, with backslashes turned
            // into the platform separator.
            string sDir = Path.Combine(fmParent.sCurDir, srgDirImage[viSelThemeIndPz].Replace('\\', Path.DirectorySeparatorChar));
            // A missing directory is taken as an empty one.
            srgFilesImage = Directory.Exists(sDir) ? Directory.GetFiles(sDir) : new string[0];
            foreach (string ur in srgFilesImage)
            {
                cbImage.Items.Add(Path.GetFileName(ur));
            }
            // Only gde 0 with a saved index inside the new list selects a picture; otherwise the
            // list shows the parent's placeholder text.
            if (gde == 0 && viImage >= 0 && viImage < cbImage.Items.Count)
            {
                // выбор из кода не должен снова вызывать vStopGame
                bool fBlockOld = fBlock;
                // The selection made here must not reach vStopGame through cbImage's handler, or
                // the two would call each other.
                fBlock = true;
                cbImage.SelectedIndex = viImage;
                fBlock = fBlockOld;
                viSelImageIndPz = viImage;
                // During load fBlockOld is true, so nothing is loaded; from vStopGame it is false,
                // so the picture is loaded and cut.
                if (!fBlock)
                {
                    vLoadFiles(srgFilesImage[viImage]);
                }
            }
            else
            {
                cbImage.Text = fmParent.strImage;
            }
        }

        /// <summary>
        /// Loads the picture; timer3 cuts it once the caller has returned.
        /// </summary>
        private void vLoadFiles(string sFile)
        {
            sTempFile = sFile;
            image1 = Image.FromFile(sFile);
            // timer3 can be started twice before it ticks, as in bFromMemory_Click, where
            // vStopGame loads first; the tick cuts whatever image1 is then, so the last load wins.
            timer3.Enabled = true;
        }

        /// <summary>
        /// Cuts image1 into viX1 x viY1 pieces, laid in solved order on the right half of the
        /// board. The tag of a piece is the row-major index of its cell.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            timer3.Enabled = false;
            // Each cell takes half the panel width divided by the columns: a 1000 x 600 panel at
            // level 1 gives 1000 / 2 / 4 = 125 by 600 / 4 = 150 pixels.
            viWidth = panel1.Width / 2 / viX1;
            viHeight = panel1.Height / viY1;
            // Pieces of the previous cut are removed before new ones are added.
            panel1.Controls.Clear();
            for (int i = 0; i < viX1 * viY1; i++)
            {
                // Piece i is at column i % viX1 and row i / viX1; with 4 columns, i = 5 is column
                // 1, row 1.
                int x = i % viX1, y = i / viX1;
                Bitmap bm = new Bitmap(viWidth, viHeight);
                Graphics g = Graphics.FromImage(bm);
                // The source is the matching share of the full picture, scaled into the cell: for
                // an 800 x 600 picture and 4 x 4 pieces, piece 5 comes from (200, 150) with size
                // 200 x 150.
                g.DrawImage(image1, new Rectangle(0, 0, viWidth, viHeight),
                    new Rectangle(x * image1.Width / viX1, y * image1.Height / viY1, image1.Width / viX1, image1.Height / viY1), GraphicsUnit.Pixel);
                g.Dispose();

                PictureBox pb = new PictureBox();
                // Pieces start in solved order on the board; piece 5 above sits at (500 + 125,
                // 150).
                pb.SetBounds(panel1.Width / 2 + x * viWidth, y * viHeight, viWidth, viHeight);
                pb.Image = bm;
                // The tag is what vCheckRez compares with the cell index.
                pb.Tag = i;
                pb.MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
                pb.MouseMove += new MouseEventHandler(pictureBox1_MouseMove);
                pb.MouseUp += new MouseEventHandler(pictureBox1_MouseUp);
                panel1.Controls.Add(pb);
            }
            vGridPaint();
        }

        /// <summary>
        /// Checks the button of viNumUr, gives each level button its picture and sets the grid
        /// size of the level.
        /// </summary>
        private void vChecked()
        {
            for (int i = 0; i < rbrg.Length; i++)
            {
                rbrg[i].Checked = (i + 1 == viNumUr);
                // Image 2i is the off picture and 2i + 1 the on picture of level i + 1.
                rbrg[i].Image = imageList2.Images[rbrg[i].Checked ? 2 * i + 1 : 2 * i];
            }
            viX1 = virgX[viNumUr - 1];
            viY1 = virgY[viNumUr - 1];
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // Tooltips and the title follow the parent's language switch on every paint.
            bool fEn = fmParent.enRu.Checked;
            for (int i = 0; i < rbrg.Length - 1; i++)
            {
                rbrg[i].ToolTipText = (fEn ? "Level " : "Уровень ") + (i + 1);
            }
            rbrg[9].ToolTipText = fEn ? "Sport Level" : "Спорт-уровень";
            bStart.ToolTipText = fEn ? "Start" : "Старт";
            bStop.ToolTipText = fEn ? "Stop" : "Стоп";
            bView.ToolTipText = fEn ? "View Image" : "Посмотреть картинку";
            bCheck.ToolTipText = fEn ? "Check" : "Проверить";
            bItog.ToolTipText = fEn ? "Resume" : "Итоги";
            toolStripButton1.ToolTipText = fEn ? "Exit from game" : "Выход из игры";
            bFromMemory.ToolTipText = fmParent.strImageFrom;
            Text = fEn ? "Puzzle" : "Паззлы";
            // The grid is drawn through CreateGraphics, so it is not kept; each paint, drop, cut
            // and level change draws it again.
            vGridPaint();

            if (fStartPr)
            {
                // fStartPr is one-shot, so only the first paint after load starts timer1.
                fStartPr = false;
                fRepeat = true;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the board in the parent's pane colour and outlines the cells in red.
        /// </summary>
        private void vGridPaint()
        {
            Graphics g = panel1.CreateGraphics();
            g.Clear(fmParent.objBackColorPane);
            Pen pen = new Pen(Color.Red, 2);
            // Same cell size as timer3_Tick, so the grid and the pieces line up; each outline
            // starts one pixel lower.
            viWidth = panel1.Width / 2 / viX1;
            viHeight = panel1.Height / viY1;
            for (int i = 0; i < viX1 * viY1; i++)
            {
                g.DrawRectangle(pen, panel1.Width / 2 + (i % viX1) * viWidth, (i / viX1) * viHeight + 1, viWidth - 1, viHeight - 1);
            }
            pen.Dispose();
            g.Dispose();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (fIcon)
            {
                // Maximize only on this tick, so the next tick measures the maximized panel.
                fIcon = false;
                WindowState = FormWindowState.Maximized;
                return;
            }
            if (fRepeat)
            {
                // рисунок режется по развёрнутой панели; размер главного окна закрепляется
                fRepeat = false;
                timer1.Enabled = false;
                // The main window's width is changed and restored before its current size becomes
                // both minimum and maximum.
                fmParent.Width++;
                fmParent.Width--;
                // Nothing is cut when no picture is selected.
                if (cbImage.SelectedIndex >= 0)
                {
                    vLoadFiles(srgFilesImage[cbImage.SelectedIndex]);
                }
                fmParent.MaximumSize = new Size(fmParent.Width, fmParent.Height);
                fmParent.MinimumSize = new Size(fmParent.Width, fmParent.Height);
            }
        }

        #region Драг-н-дроп

        /// <summary>
        /// Pieces move only while a game runs (bStop enabled). A piece taken from the board
        /// remembers its cell.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Pieces exist before Start, but virgPlaceTempWork is only built by bStart_Click, so
            // drags are refused until a game runs.
            if (!bStop.Enabled)
            {
                return;
            }
            PictureBox pb = (PictureBox)sender;
            fDrag = true;
            // Offset of the pointer inside the piece; MouseMove shifts the piece by the pointer's
            // change from it.
            point = e.Location;
            // Brought to the front so the piece passes over the others while dragged.
            pb.BringToFront();
            viPosAltX = pb.Left;
            viPosAltY = pb.Top;
            // A left edge at or right of the board's edge, with 5 pixels of slack, counts as a
            // piece taken from the board.
            fBeginDragAlt = pb.Left >= panel1.Width / 2 - 5;
            if (fBeginDragAlt)
            {
                // Cell of the start position by integer division; a piece in a cell sits exactly
                // on the cell's corner.
                viXAlt = (pb.Left - panel1.Width / 2) / viWidth;
                viYAlt = pb.Top / viHeight;
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (fDrag)
            {
                PictureBox pb = (PictureBox)sender;
                // e is relative to the piece, which moves with the pointer, so adding the
                // difference keeps the grip point under the pointer.
                pb.Left += e.X - point.X;
                pb.Top += e.Y - point.Y;
            }
        }

        /// <summary>
        /// The cell is the one under the piece's centre. An empty cell takes it; a piece taken
        /// from the board and dropped left of it goes back to its tray slot; otherwise it goes
        /// back where it was taken.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (!fDrag)
            {
                return;
            }
            fDrag = false;
            PictureBox pb = (PictureBox)sender;
            int viTag = (int)pb.Tag;
            // Centre of the piece relative to the board's left edge; a negative x means it is over
            // the tray.
            int x = pb.Left + pb.Width / 2 - panel1.Width / 2;
            int y = pb.Top + pb.Height / 2;
            if (fBeginDragAlt)
            {
                // The start cell is freed first, so the piece can be dropped back into it.
                virgPlaceTempWork[viYAlt * viX1 + viXAlt] = -1;
            }
            // With 125 x 150 cells, a centre at x = 200, y = 200 gives column 1, row 1, cell 5.
            // The bounds test keeps the index inside the board, and the cell must be empty.
            if (x >= 0 && x < viX1 * viWidth && y >= 0 && y < viY1 * viHeight
                && virgPlaceTempWork[(y / viHeight) * viX1 + x / viWidth] == -1)
            {
                pb.Left = panel1.Width / 2 + (x / viWidth) * viWidth;
                pb.Top = (y / viHeight) * viHeight;
                virgPlaceTempWork[(y / viHeight) * viX1 + x / viWidth] = viTag;
            }
            else if (fBeginDragAlt && x < 0)
            {
                // Tray slot of this piece: the index whose shuffled value is its tag.
                int i = Array.IndexOf(virgPlaceTemp, viTag);
                pb.Left = (i % viX1) * viWidth;
                pb.Top = (i / viX1) * viHeight;
            }
            else
            {
                // Back to where the drag began: a board piece takes its cell again, and a tray
                // piece stays off the board.
                pb.Left = viPosAltX;
                pb.Top = viPosAltY;
                if (fBeginDragAlt)
                {
                    virgPlaceTempWork[viYAlt * viX1 + viXAlt] = viTag;
                }
            }
            vGridPaint();
            // Silent check after each drop; only a solution produces a message or a record.
            vCheckRez(0);
        }

        /// <summary>
        /// Solved when every cell holds its own piece. gde 1 (the Check button) says so when it
        /// is not.
        /// </summary>
        private void vCheckRez(int gde)
        {
            // Cell i must hold tag i, and an empty cell (-1) also fails; the first wrong cell ends
            // the check.
            for (int i = 0; i < virgPlaceTempWork.Length; i++)
            {
                if (virgPlaceTempWork[i] != i)
                {
                    if (gde == 1)
                    {
                        vMessage(" The task is not yet resolved or is not true!!", " Задача не решена или решена не верно!!", MessageBoxIcon.Error);
                    }
                    return;
                }
            }
            // Solved: the parent's sound plays, then the result is handled.
            fmParent.vSound();
            vRez();
        }

        #endregion Драг-н-дроп

        private void vMessage(string sEn, string sRu, MessageBoxIcon icon)
        {
            string sCaption = icon == MessageBoxIcon.Error ? "Error!" : "Information!";
            if (!fmParent.enRu.Checked)
            {
                sCaption = icon == MessageBoxIcon.Error ? "Ошибка!" : "Информация!";
            }
            MessageBox.Show(fmParent.enRu.Checked ? sEn : sRu, sCaption, MessageBoxButtons.OK, icon);
        }

        private void cbTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored even while blocked, so at load the saved theme is taken through
            // this handler.
            viSelThemeIndPz = cbTheme.SelectedIndex;
            if (fBlock)
            {
                return;
            }
            // A new theme clears the board and disables Start until a picture is chosen, which
            // calls vStopGame and enables it.
            panel1.Controls.Clear();
            bStart.Enabled = false;
            bStop.Enabled = false;
            vGetFiles(1);
        }

        private void cbImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared list reports index -1 and is ignored.
            if (fBlock || cbImage.SelectedIndex < 0)
            {
                return;
            }
            viSelImageIndPz = cbImage.SelectedIndex;
            vStopGame();
        }

        /// <summary>
        /// All ten level buttons; the level is the button's Tag.
        /// </summary>
        private void rb1_Click(object sender, EventArgs e)
        {
            viNumUr = (int)((ToolStripButton)sender).Tag;
            vChecked();
            // The grid is redrawn at once; outside load, the game stops and the picture is cut
            // again at the new size.
            vGridPaint();
            if (!fBlock)
            {
                vStopGame();
            }
        }

        private void bStart_Click(object sender, EventArgs e)
        {
            bStart.Enabled = false;
            bStop.Enabled = true;

            // перемешиваем кусочки и раскладываем их в лотке слева
            int n = viX1 * viY1;
            // virgPlaceTemp starts as the identity and is shuffled below; every board cell starts
            // empty.
            virgPlaceTemp = new int[n];
            virgPlaceTempWork = new int[n];
            for (int i = 0; i < n; i++)
            {
                virgPlaceTemp[i] = i;
                virgPlaceTempWork[i] = -1;
            }
            Random rr = new Random(DateTime.Now.Millisecond);
            // Fisher–Yates shuffle: each step swaps slot i with a random slot from 0 to i, so 16
            // pieces take 15 swaps.
            for (int i = n - 1; i > 0; i--)
            {
                int j = rr.Next(i + 1);
                int viTemp = virgPlaceTemp[i];
                virgPlaceTemp[i] = virgPlaceTemp[j];
                virgPlaceTemp[j] = viTemp;
            }
            // Each piece goes to the tray slot that holds its tag, on the left half, in the same
            // grid as the board.
            foreach (Control c in panel1.Controls)
            {
                int i = Array.IndexOf(virgPlaceTemp, (int)c.Tag);
                c.Left = (i % viX1) * viWidth;
                c.Top = (i / viX1) * viHeight;
            }
            vGridPaint();

            // The clock restarts; timer2 shows it while bStop is enabled.
            dt = DateTime.Now;
            ts = TimeSpan.Zero;
        }

        /// <summary>
        /// Ends the game and the disk-picture mode; the theme picture is cut again.
        /// </summary>
        private void vStopGame()
        {
            // fDisk is cleared here, so bFromMemory_Click must set it after calling this.
            fDisk = false;
            panel1.Controls.Clear();
            bStart.Enabled = true;
            bStop.Enabled = false;
            // Lists the theme again and, with fBlock clear, selects, loads and cuts the saved
            // picture.
            vGetFiles(0);
            Label1.Text = fmParent.enRu.Checked ? "Time of game: 00m.00s." : "Время игры: 00м.00с.";
        }

        private void bStop_Click(object sender, EventArgs e)
        {
            vStopGame();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            if (bStop.Enabled)
            {
                ts = DateTime.Now - dt;
                // Minutes are whole total minutes, so 75 minutes show as 75, not 1 hour 15.
                Label1.Text = (fmParent.enRu.Checked ? "Time of game: " : "Время игры: ") +
                    ((int)ts.TotalMinutes).ToString("00") + (fmParent.enRu.Checked ? "m." : "м.") +
                    ts.Seconds.ToString("00") + (fmParent.enRu.Checked ? "s." : "с.");
            }
        }

        private void bCheck_Click(object sender, EventArgs e)
        {
            if (bStop.Enabled)
            {
                vCheckRez(1);
            }
        }

        /// <summary>
        /// A picture from disk is not recorded: a copy may be saved instead. Otherwise the time
        /// joins the ten best of this level, theme and picture by the rule of the other games:
        /// under ten rows it is added; else it replaces the slowest time when it is faster.
        /// </summary>
        private void vRez()
        {
            bStart.Enabled = true;
            bStop.Enabled = false;
            // A disk picture is not recorded; the player may only save a copy.
            if (fDisk)
            {
                if (MessageBox.Show(fmParent.enRu.Checked
                    ? " The picture is completed!! The result is not fixed!! \n, For fixing the result of a need to save the picture to the installation directory of the Bank of images of the program. Save??"
                    : " Задача решена!! Результат не фиксируется!! \n, Для фиксации результата по данному рисунку необходимо сохранить картинку в директорию базы рисунков программы. Сохранить??",
                    fmParent.enRu.Checked ? "Question" : "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
                // The save filter keeps the loaded file's extension, such as *.png.
                saveFileDialog1.Filter = "Files *" + Path.GetExtension(sTempFile) + "|*" + Path.GetExtension(sTempFile);
                saveFileDialog1.InitialDirectory = Path.Combine(fmParent.sCurDir, "Images");
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    image1.Save(saveFileDialog1.FileName);
                }
                return;
            }

            // Times are compared in seconds: 3 min 20 s is 200.
            int viMin = (int)ts.TotalMinutes;
            int viSec = ts.Seconds;
            int viTheme = cbTheme.SelectedIndex, viImage = cbImage.SelectedIndex;
            string sWhere = " where game=2 and Rotate=0 and level=@p0 and Theme=@p1 and Img=@p2";
            sqliteclass objsqlite = new sqliteclass();
            // Ordered by minutes then seconds, so the last row is the slowest time of this level,
            // theme and picture.
            DataRow[] drs = objsqlite.drExecute(fmParent.sPath, "select * from rez" + sWhere + " order by mint,secd", viNumUr, viTheme, viImage);
            // Fewer than ten rows: the time is always added.
            bool fInsert = drs.Length < 10;
            if (!fInsert)
            {
                int viMax = Convert.ToInt32(drs[drs.Length - 1]["mint"]) * 60 + Convert.ToInt32(drs[drs.Length - 1]["secd"]);
                // Example: with a slowest time of 200 s and a new 125 s, the 200 s rows go and 125
                // s is added; a new time of 200 s or more is not recorded, and a slowest total of
                // 0 blocks any replacement.
                if (viMax != 0 && viMax > viMin * 60 + viSec)
                {
                    // Every row of this level, theme and picture with that total matches; at least
                    // one must be removed.
                    if (objsqlite.iExecuteNonQuery(fmParent.sPath, "delete from rez" + sWhere + " and (mint*60+secd)=@p3", 1, viNumUr, viTheme, viImage, viMax) < 1)
                    {
                        vMessage(" Error removing from the result table row with the minimum value!!", " Ошибка удаления из таблицы результатов строки с минимальным значением!!", MessageBoxIcon.Error);
                        return;
                    }
                    fInsert = true;
                }
            }
            if (fInsert && objsqlite.iExecuteNonQuery(fmParent.sPath,
                "insert into rez (game,FIO,level,Rotate,Theme,Img,mint,secd) values(2,@p0,@p1,0,@p2,@p3,@p4,@p5)", 1,
                fmParent.sGamer, viNumUr, viTheme, viImage, viMin, viSec) != 1)
            {
                vMessage(" Error adding in the results of Your record - he came in the top 10 best!!", " Ошибка добавления в таблицу результатов Вашего рекорда - он вошел в 10ку лучших!!", MessageBoxIcon.Error);
                return;
            }
            // The results view is shown whether or not the time was recorded.
            bItog_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Hands the main window to the results view of this level, theme and picture.
        /// </summary>
        private void bItog_Click(object sender, EventArgs e)
        {
            DataRow[] drs = new sqliteclass().drExecute(fmParent.sPath,
                "select * from rez where game=2 and Rotate=0 and level=@p0 and Theme=@p1 and Img=@p2 order by mint,secd",
                viNumUr, cbTheme.SelectedIndex, cbImage.SelectedIndex);
            // After the message, the empty result still goes to the results view.
            if (drs.Length < 1)
            {
                vMessage("In tables base not has resultat for this level and image or error reading results from base!!",
                    "В таблицах базы данных нет результатов для данного уровня и рисунка или ошибка чтения результатов из базы!!", MessageBoxIcon.Information);
            }
            // Tells Puzzle_FormClosing not to restore the main window, which the results view now
            // uses.
            viBlock = 1;
            fmParent.CreateResultat(2, drs, viNumUr, "0", cbTheme.SelectedIndex, cbImage.SelectedIndex);
        }

        private void bView_Click(object sender, EventArgs e)
        {
            // With no picture loaded, sTempFile is empty and the view opens empty.
            ImageView im = new ImageView(sTempFile, fmParent);
            im.ShowDialog();
        }

        private void bFromMemory_Click(object sender, EventArgs e)
        {
            openFileDialog1.InitialDirectory = sDirFiles;
            openFileDialog1.Filter = (fmParent.enRu.Checked ? "All Image Files" : "Все файлы рисунков") + "|*.bmp;*.jpeg;*.jpg;*.jfif;*.png;*.tif;*.tiff";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // результат по рисунку с диска не записывается
                vStopGame();
                // Set after vStopGame, which clears it, so the solved disk picture is offered for
                // saving instead of recorded.
                fDisk = true;
                // The folder is saved at once, not on close.
                sDirFiles = Path.GetDirectoryName(openFileDialog1.FileName);
                vRegistry(2);
                // image1 is replaced before timer3 ticks, so the disk picture, not the theme
                // picture reloaded by vStopGame, is cut.
                vLoadFiles(openFileDialog1.FileName);
                return;
            }
            // A cancelled dialog may still clear the board, and the game state is left as it was.
            if (MessageBox.Show(fmParent.enRu.Checked ? "You have not Selected a file.\n Clear working field?" : "Вы не выбрали файл.\n Очистить рабочее поле?",
                fmParent.enRu.Checked ? "Question" : "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                panel1.Controls.Clear();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves the choices. Unless the results view has the main window (viBlock), the title
        /// picture, the free size and timer1 come back.
        /// </summary>
        private void Puzzle_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Theme, picture and level are written on every close.
            vRegistry(1);
            if (viBlock != 1)
            {
                // Skipped when the results view has the main window, since viBlock is 1.
                fmParent.vCreateHeadpiece();
                fmParent.MaximumSize = new Size(0, 0);
                fmParent.MinimumSize = new Size(0, 0);
                fmParent.timer1.Enabled = true;
            }
        }
    }
}
