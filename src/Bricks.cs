/*
 * Runs a picture puzzle in a form. A picture from a theme folder or from disk is cut into a grid
 * of PictureBox tiles, Start scatters them over the left half of panel1, and the player drags them
 * into the red grid on the right half, optionally turning them from a context menu. Four integer
 * arrays indexed by cell or Tag hold the solved layout, the scattered layout, the board's
 * occupancy and each tile's quarter turns, and vCheckRez compares them after each drop. A disabled
 * Start button marks a game in progress for most handlers. Loading is deferred through timers
 * (Load, first paint, timer1, vLoadFiles, timer3), settings live in the current user's registry,
 * and solved times go to a SQLite table holding the ten best per level, rotation mode, theme and
 * picture.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Media;
using System.Drawing.Text;


namespace bricks
{
    public partial class Bricks : Form
    {
        /// <summary>
        /// The launching form; it supplies the language flag (enRu), the theme list, paths,
        /// colours, sound and the results display, and is handed control back when this form
        /// closes.
        /// </summary>
        private Form1 fmParent;
        /// <summary>
        /// Source picture currently being played; replaced by vLoadFiles and cut into tiles by
        /// timer3_Tick.
        /// </summary>
        private Image image1;
        /// <summary>
        /// Set at the end of Load so that the first timer1 tick does nothing but maximize the
        /// window.
        /// </summary>
        private bool fIcon = false;

        /// <summary>
        /// Created anew for each result save in vRez and set back to null afterwards.
        /// </summary>
        sqliteclass SQLiteClass1;
        /// <summary>
        /// Index of the chosen picture in cbImage and srgFilesImage; restored from and saved to the
        /// registry.
        /// </summary>
        int viSelImageIndBr = 0;

        /// <summary>
        /// Scratch counter shared by several methods (theme filling, file counting, tile numbering,
        /// shuffling); each of them resets it before use.
        /// </summary>
        private int viI = 0;
        /// <summary>
        /// Pending context-menu rotation: 1 a quarter turn counterclockwise, 2 a quarter turn
        /// clockwise, 3 a half turn; timer1_Tick applies it and sets it back to 0.
        /// </summary>
        private int viRotate = 0;

        /// <summary>
        /// Path of the picture being played, from the theme folder or picked from disk; bView and
        /// vRez open this file again.
        /// </summary>
        private string sTempFile=string.Empty;

        /// <summary>
        /// Theme folders in the same order as the cbTheme items, taken from the part after '@' of
        /// each parent entry; there is room for 15.
        /// </summary>
        public string[] srgDirImage = null;
        /// <summary>
        /// Scratch string reused for paths, type names and message texts.
        /// </summary>
        public string s=string.Empty;
        /// <summary>
        /// Folder the open dialog starts in; stored under its own registry value whenever a file is
        /// picked.
        /// </summary>
        private string sDirFiles = @"C:\";
        private string[] srg = null;
        /// <summary>
        /// While true, the theme, image and level handlers record the choice but skip reloading;
        /// Load holds it during setup.
        /// </summary>
        private bool fBlock = false;
        /// <summary>
        /// Tells the next timer1 tick to do the first picture load, once the form has painted.
        /// </summary>
        private bool fRepeat = false;
        /// <summary>
        /// Chosen level, 1 to 10, matching the Tag of the level buttons; vChecked derives the grid
        /// size from the checked button.
        /// </summary>
        private int viNumUr = 1;
        /// <summary>
        /// Tells timer1_Tick that a context-menu rotation is waiting.
        /// </summary>
        private bool fRotate = false;
        /// <summary>
        /// Set by Load so that only the first panel1_Paint starts the delayed first load.
        /// </summary>
        private bool fStartPr = false;

               // переменные драг-н-дропа
        private bool fDrag = false;
        /// <summary>
        /// Offset inside the dragged box that MouseMove keeps under the cursor.
        /// </summary>
        private System.Drawing.Point point = new Point();
        /// <summary>
        /// Tiles indexed [column, row]; each box's Tag is its row-major index y * viX1 + x, which
        /// is also the board cell it must end in.
        /// </summary>
        private PictureBox[,] pbrg;
        /// <summary>
        /// Board occupancy: cell index (row * viX1 + column) to the Tag of the tile in it, or -1
        /// when empty; filled with -1 by bStart_Click.
        /// </summary>
        private int[] virgPlaceTempWork = null;
        /// <summary>
        /// Shuffled tray layout: tray cell index to tile Tag; used to place tiles at Start and to
        /// send a tile back to its tray cell.
        /// </summary>
        private int[] virgPlaceTemp = null;
        /// <summary>
        /// Solved layout: cell i expects Tag i.
        /// </summary>
        private int[] virgPlaceStart = null;
        /// <summary>
        /// Tag → quarter turns clockwise the tile has had in this game; upright when a multiple of 4.
        /// </summary>
        private int[] virgRotate = null;
        /// <summary>
        /// Grid columns and rows; vChecked sets them together with the level, from 4x4 up to 10x10.
        /// </summary>
        private int viX1 = 4;
        private int viY1 = 4;
        /// <summary>
        /// True when the picture came from disk through bFromMemory; a solve of such a picture is
        /// not scored.
        /// </summary>
        private bool fDisk = false;
        /// <summary>
        /// True while the current drag started from a board cell rather than from the tray.
        /// </summary>
        private bool fBeginDragAlt = false;

        /// <summary>
        /// Index of the chosen theme in cbTheme and srgDirImage; restored from and saved to the
        /// registry.
        /// </summary>
        private int viSelThemeIndBr = 0;

        /// <summary>
        /// Last cursor position seen by MouseMove, in the dragged box's own coordinates.
        /// </summary>
        private int viX = 0;
        private int viY = 0;
        /// <summary>
        /// Board position of a tile when a drag from the board began, used to put it back.
        /// </summary>
        private int viPosAltX;
        private int viPosAltY;
        /// <summary>
        /// Tray position of a tile when a drag from the tray began, used to put it back.
        /// </summary>
        private int viPosNewX;
        private int viPosNewY;
        /// <summary>
        /// Counts how many times timer3_Tick has built the tiles.
        /// </summary>
        private int viB = 0;
        /// <summary>
        /// Cell height and width in pixels; timer3_Tick and vGridPaint recompute them from the
        /// panel size.
        /// </summary>
        private int viHeight = 0;
        private int viWidth = 0;
        /// <summary>
        /// Board cell (column, row) that a drag from the board started in; its occupancy entry is
        /// cleared when the tile lands elsewhere.
        /// </summary>
        private int viXAlt = 0;
        private int viYAlt = 0;
        /// <summary>
        /// Tile last pressed with the right mouse button; the context-menu rotation acts on it.
        /// </summary>
        private object SenderTemp = 0;
        /// <summary>
        /// Game start time and elapsed time; timer2 refreshes ts and vRez scores from it.
        /// </summary>
        private DateTime dt = DateTime.Now;
        private TimeSpan ts = DateTime.Now - DateTime.Now;
        /// <summary>
        /// "1" when rotation mode is on, otherwise "0"; spliced into the results SQL as the Rotate
        /// column.
        /// </summary>
        private string sRotate = "0";
        /// <summary>
        /// Full paths of the theme folder's files, parallel to the cbImage items.
        /// </summary>
        private string[] srgFilesImage = null;
        /// <summary>
        /// Set to 1 once results have been passed to fmParent.CreateResultat; FormClosing then
        /// skips handing control back to the parent.
        /// </summary>
        int viBlock = 0;

        /// <summary>
        /// Stores the parent before InitializeComponent, because the handlers wired there read
        /// fmParent.
        /// </summary>
        public Bricks(Form1 fmParnt)
        {
            fmParent = fmParnt;
            InitializeComponent();
        }

        /// <summary>
        /// Resets the game-time label to zero in the language chosen on the parent; enRu checked
        /// means English.
        /// </summary>
        internal void vClear()
        {
            // отчищаем рабочее поле
            if (fmParent.enRu.Checked)
            {
                this.Label1.Text = "Times game 0m.0s.";
            }
            else
            {
                this.Label1.Text = "Время игры 0м.0с.";
            }
        }

        /// <summary>
        /// Leaves fmParent null, while Load, Paint, FormClosing and most handlers read members of
        /// it.
        /// </summary>
        public Bricks()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saves theme, image and level to the registry when the form closes.
        /// </summary>
        private void Bricks_FormClosing(object sender, FormClosingEventArgs e)
        {
            // запоминаем
            iRegistry(1);

            // Unless the results view has been opened (viBlock 1), the parent is brought back:
            // vCreateHeadpiece is called, the size lock set in timer1_Tick is lifted (Size(0,0)
            // means no limit), and the parent's timer1 is restarted.
            if (viBlock != 1)
            {
                fmParent.vCreateHeadpiece();
                fmParent.MaximumSize = new Size(0, 0);
                fmParent.MinimumSize = new Size(0, 0);
                fmParent.timer1.Enabled = true;
            }
        }

        private void Bricks_Load(object sender, EventArgs e)
        {
            // fBlock keeps the selection handlers fired during setup from loading a picture before
            // the form is ready.
            fBlock = true;            
            // Only levels 1 to 3 can be picked on this form; rb4 to rb10 stay disabled.
            this.rb4.Enabled = false;
            this.rb5.Enabled = false;
            this.rb6.Enabled = false;
            this.rb7.Enabled = false;
            this.rb8.Enabled = false;
            this.rb9.Enabled = false;
            this.rb10.Enabled = false;


            // заполняем настройки
            cbTheme.Items.Clear();
            // viI counts the accepted themes, and srgDirImage has 15 slots for them.
            viI = 0;
            srgDirImage = new string[15];

            // Each parent entry of the form name@folder becomes a cbTheme item and a srgDirImage
            // slot at the same index; entries without exactly one '@' are skipped.
            foreach (string ur in fmParent.vsrgDirImages)
            {
                s = ur;
                if (s != null && s.Contains("@"))
                {
                    srg = s.Split('@');
                    if (srg.Length == 2)
                    {
                        cbTheme.Items.Add(srg[0]);
                        srgDirImage[viI] = srg[1];
                        viI++;
                    }
                }
            }

            // Errors during the restore are swallowed; fBlock then stays true and fStartPr false,
            // so no picture is loaded automatically.
            try
            {
                // Reads the saved theme, image, level and folder before they are applied below.
                iRegistry(0);
                // устанавливаем выбранную тему
                if (cbTheme.Items.Count > viSelThemeIndBr && viSelThemeIndBr >= 0)
                {
                    // Setting SelectedIndex raises cbTheme_SelectedIndexChanged, which only
                    // records the index while fBlock is set.
                    cbTheme.SelectedIndex = viSelThemeIndBr;
                }
                else
                {
                    // A saved theme index outside the list shows the parent's placeholder text
                    // instead.
                    cbTheme.Text = fmParent.strTheme;
                }

                // vSetNumUr checks the button for the saved level first, because vChecked reads
                // the Checked states to set the button pictures and the grid size.
                vSetNumUr();
                vChecked();

                // устанавливаем список всех файлов в директории темы
                {
                    try
                    {
                        // Fills cbImage and selects the saved picture; with fBlock set, nothing is
                        // loaded yet.
                        this.vGetFiles(0);
                    }
                    catch (Exception)
                    {
                    }
                }
                // From here on, selections load pictures, and the next paint starts the delayed
                // first load.
                fBlock = false;
                fStartPr = true;
            }
            catch (Exception)
            {
            }

            // Makes the first timer1 tick maximize the form.
            fIcon = true;
        }

        /// <summary>
        /// The argument picks the action: 0 reads theme, image, level and folder, 1 writes theme,
        /// image and level, 2 writes the folder. The per-user key is opened writable and created
        /// when missing. The parameter hides the viI field, and every path returns 0.
        /// </summary>
        private int iRegistry(int viI)
        {
            // работа с Реестром
            RegistryKey currentUserKey = Registry.CurrentUser;
            // открываем папку с параметрами
            RegistryKey objParams = currentUserKey.OpenSubKey(@"Software\Draralin\games1", true);

            // проверяем - открылась ли папка
            if (objParams == null)
            {
                // создаем папку
                objParams = currentUserKey.CreateSubKey(@"Software\Draralin\games1");
            }


            if (objParams != null)
            {
                switch (viI)
                {
                    case 0:
                        // читаем имеющиеся параметры
                        string[] srgPar = objParams.GetValueNames();
                        if (srgPar.Length != 0)
                        {
                            foreach (string ur in srgPar)
                            {
                                switch (ur)
                                {
                                    case "viSelThemeIndBr":
                                        // Values are cast directly, so each one must hold the type
                                        // modes 1 and 2 write: integers for the indices and level,
                                        // a string for the folder.
                                        viSelThemeIndBr = (int)objParams.GetValue("viSelThemeIndBr");
                                        break;
                                    case "viSelImageIndBr":
                                        viSelImageIndBr = (int)objParams.GetValue("viSelImageIndBr");
                                        break;
                                    case "viNumUrBr":
                                        viNumUr = (int)objParams.GetValue("viNumUrBr");
                                        break;

                                    case "sDirFilesBr":
                                        sDirFiles = (string)objParams.GetValue("sDirFilesBr");
                                        break;
                                }
                            }
                            objParams.Close();
                            return 0;
                        }
                        else
                        {
                            objParams.Close();
                            return 0;
                        }

                    case 1:
                        // запись параметров
                        objParams.SetValue("viSelThemeIndBr", viSelThemeIndBr);
                        objParams.SetValue("viSelImageIndBr", viSelImageIndBr);
                        objParams.SetValue("viNumUrBr", viNumUr);
                        objParams.Close();
                        return 0;

                    case 2:
                        // запись директории открытия файла
                        objParams.SetValue("sDirFilesBr", sDirFiles);
                        objParams.Close();
                        return 0;
                }
                // Reached only for a mode other than 0, 1 or 2.
                objParams.Close();
            }
            return 0;
        }

        /// <summary>
        /// Lists the files of the selected theme folder in cbImage and keeps their full paths in
        /// srgFilesImage. With gde 0, the saved picture is selected again; any other gde (a theme
        /// change) leaves no picture selected. The folder is resolved under fmParent.sCurDir, with
        /// backslashes turned into the platform separator.
        /// </summary>
        private void vGetFiles(int gde)
        {
            viI = 0;
            // The theme index must fall inside srgDirImage; otherwise both combo boxes are reset
            // to the parent's placeholders.
            if (srgDirImage.Length > viSelThemeIndBr && viSelThemeIndBr>=0)
            { 
                // делаем список имеющихся файлов выбранной темы
                s = srgDirImage[viSelThemeIndBr];            
                s = Path.Combine(fmParent.sCurDir, s.Replace('\\', Path.DirectorySeparatorChar));
                // A missing directory is taken as an empty one.
                string[] srgFiles = Directory.Exists(s) ? Directory.GetFiles(s) : new string[0];

                // заполняем список файлов
                cbImage.Items.Clear();
                // The first pass only counts files to size srgFilesImage; an empty folder returns
                // with cbImage cleared and srgFilesImage unchanged.
                foreach (string ur in srgFiles)
                {
                    viI++;
                }

                if (viI == 0)
                {
                    // выход
                    return;
                }

                srgFilesImage = new string[viI];
                viI = 0;

                // The second pass puts bare file names in cbImage and full paths in srgFilesImage
                // at the same index.
                foreach (string ur in srgFiles)
                {
                    s = Path.GetFileName(ur);
                    cbImage.Items.Add(s);
                    srgFilesImage[viI] = ur;
                    viI++;
                }

                // Only the gde 0 path (Load and stopping a game) restores the saved picture
                // selection.
                if ((viSelImageIndBr <= viI) && (gde == 0))
                {
                    if (cbImage.Items.Count > viSelImageIndBr)
                    {
                        // Selecting raises cbImage_SelectedIndexChanged, which enables Start and
                        // loads the picture itself when fBlock is clear.
                        cbImage.SelectedIndex = viSelImageIndBr;
                        if (fBlock)
                        {
                            return;
                        }
                        // Loads the selected picture into tiles; the selection handler above may
                        // already have loaded it once if the index changed.
                        vLoadFiles(0,string.Empty);
                    }
                    else
                    {
                        // A saved index beyond this folder's files shows the placeholder and loads
                        // nothing.
                        cbImage.SelectedIndex = -1;
                        cbImage.Text = fmParent.strImage;
                        return;
                    }
                }
                else
                {
                    // After a theme change, nothing is loaded until the player picks a picture.
                    cbImage.SelectedIndex = -1;
                    cbImage.Text = fmParent.strTheme;
                }
            }
            else
            {
                // A theme index out of range shows both placeholders and clears fBlock.
                cbTheme.SelectedIndex = -1;
                cbTheme.Text = fmParent.strTheme;
                cbImage.SelectedIndex = -1;
                cbImage.Text = fmParent.strImage;
                fBlock = false;
            }
        }

        /// <summary>
        /// Sets image1 and starts timer3, whose tick cuts the picture into tiles. gde 0 takes the
        /// picture at viSelImageIndBr from srgFilesImage and records its path in sTempFile; any
        /// other gde loads the given path, which bFromMemory has already stored in sTempFile.
        /// </summary>
        private void vLoadFiles(int gde,string file)
        {
            if (gde == 0)
            {
                // An index outside srgFilesImage clears both selections and loads nothing.
                if (srgFilesImage != null && srgFilesImage.Length > viSelImageIndBr && viSelImageIndBr>=0)
                {
                    // формируем путь
                    sTempFile = srgFilesImage[viSelImageIndBr];
                    image1 = Image.FromFile(sTempFile);
                }
                else
                {
                    cbTheme.SelectedIndex = -1;
                    cbTheme.Text = fmParent.strTheme;
                    cbImage.SelectedIndex = -1;
                    cbImage.Text = fmParent.strImage;
                    return;
                }
            }
            else
            {
                image1 = Image.FromFile(file);                
            }

            // запускаем рисование
            timer3.Enabled = true;
        }

       

        /// <summary>
        /// Cuts image1 into viX1 by viY1 equal pieces, stretches each into a cell-sized bitmap, and
        /// shows it as a PictureBox in its solved board cell, replacing earlier tiles. Integer
        /// division drops leftover pixels: an 803x600 picture at 4x4 uses 200x150 source pieces, so
        /// its last 3 pixel columns are left out.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // прорисовка чертежа
            timer3.Enabled = false;

            // высчитываем высоту и ширину каждого эелемента 
            int viHeightImage = image1.Height / viY1;
            int viWidthImage = image1.Width / viX1;

            // Cell size comes from the right half of the panel: a 980x505 panel at 4x4 gives
            // 122x126 cells starting at x=490. vGridPaint and the drag code use the same formula,
            // so tiles, outlines and hit tests line up.
            viHeight = panel1.Height / viY1;
            viWidth = panel1.Width / 2 / viX1;

            // Old tiles are taken off the panel before the new set is built.
            panel1.Controls.Clear();

            pbrg = new PictureBox[viX1, viY1];

            viI = 0;
            for (int y = 0; y < viY1; y++)
            {
                for (int x = 0; x < viX1; x++)
                {
                    pbrg[x, y] = new PictureBox();
                    pbrg[x, y].Width = viWidth;
                    pbrg[x, y].Height = viHeight;
                    pbrg[x, y].Left = panel1.Width / 2 + x * viWidth;
                    pbrg[x, y].Top = y * viHeight;
                    // The Tag is the row-major index; for example, column 2 of row 1 at 4x4 gets
                    // 1*4+2 = 6, the board cell vCheckRez expects that tile in.
                    pbrg[x, y].Tag = viI;
                    pbrg[x, y].SizeMode = PictureBoxSizeMode.StretchImage;

                    
                    // Every tile shares the same three drag handlers and the rotation context
                    // menu.
                    pbrg[x,y].MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
                    pbrg[x, y].MouseMove += new MouseEventHandler(pictureBox1_MouseMove);
                    pbrg[x, y].MouseUp += new MouseEventHandler(pictureBox1_MouseUp);
                    pbrg[x, y].ContextMenuStrip = contextMenuStrip1;


                    // формируем вырезку
                    Bitmap bm = new Bitmap(viWidth, viHeight);
                    // Draws source piece (x, y) stretched over the whole cell-sized bitmap.
                    Graphics g = Graphics.FromImage(bm);
                    Rectangle rect1 = new Rectangle(0, 0, viWidth, viHeight);
                    Rectangle rect2 = new Rectangle((x * viWidthImage), (y * viHeightImage), viWidthImage, viHeightImage);
                    g.DrawImage(image1, rect1, rect2, GraphicsUnit.Pixel);
                    pbrg[x, y].Image = bm;
                    g.Dispose();
                    viI++;
                }
            }
            // размещаем
            for (int x = 0; x < viX1; x++)
            {
                // Tiles join panel1.Controls column by column, so the Controls order differs from
                // the Tag order; code that walks Controls reads each Tag instead.
                for (int y = 0; y < viY1; y++)
                {
                    panel1.Controls.Add(pbrg[x, y]);
                }
            }

            // рисуем клетки
            vGridPaint();
            viB++;
        }

        /// <summary>
        /// Checks the level button whose Tag equals viNumUr and unchecks the other level buttons.
        /// Items without a Tag, such as Start, Stop and the separators, throw on Tag.ToString() and
        /// are treated as untagged, so only ToolStripButtons tagged 1 to 10 are touched.
        /// </summary>
        private void vSetNumUr()
        {
            // устанавливаем чекбоксы
            string s1;
            int viNumUrTemp = 0;
            for (int i = 0; i < this.toolStrip2.Items.Count; i++)
            {
                s = this.toolStrip2.Items[i].GetType().Name;
                try
                {
                    s1 = this.toolStrip2.Items[i].Tag.ToString();
                }
                catch (Exception)
                {
                    s1 = string.Empty;
                }
                if (s == "ToolStripButton" && !string.IsNullOrEmpty(s1))
                {
                    // читаем уровень набора уровней
                    viNumUrTemp = int.Parse(s1);
                    if (viNumUrTemp >= 1 && viNumUrTemp <= 10)
                    {
                        if (viNumUrTemp == viNumUr)
                        {
                            ((ToolStripButton)this.toolStrip2.Items[i]).Checked = true;
                        }
                        else
                        {
                            ((ToolStripButton)this.toolStrip2.Items[i]).Checked = false;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Turns the level buttons' Checked states into their pictures and the grid size. For level
        /// n, imageList2 holds the checked picture at index 2n-1 and the unchecked one at 2n-2. If
        /// several buttons are checked, the last one in order sets viNumUr, viX1 and viY1;
        /// vSetNumUr leaves only one checked.
        /// </summary>
        private void vChecked()
        {
            if (rb1.Checked)
            {
                rb1.Image = imageList2.Images[1];
                viNumUr = 1;
                viX1 = 4;
                viY1 = 4;            
            }
            else
            {
                rb1.Image = imageList2.Images[0];
            }

            if (rb2.Checked)
            {
                rb2.Image = imageList2.Images[3];
                viNumUr = 2;
                viX1 = 5;
                viY1 = 5;
            }
            else
            {
                rb2.Image = imageList2.Images[2];
            }

            if (rb3.Checked)
            {
                // Sizes are columns by rows, so some levels are not square: 5x6 here, and 8x7 at
                // level 7.
                rb3.Image = imageList2.Images[5];
                viNumUr = 3;
                viX1 = 5;
                viY1 = 6;
            }
            else
            {
                rb3.Image = imageList2.Images[4];
            }

            if (rb4.Checked)
            {
                rb4.Image = imageList2.Images[7];
                viNumUr = 4;
                viX1 = 6;
                viY1 = 6;
            }
            else
            {
                rb4.Image = imageList2.Images[6];
            }
            

            if (rb5.Checked)
            {
                rb5.Image = imageList2.Images[9];
                viNumUr = 5;
                viX1 = 6;
                viY1 = 7;
            }
            else
            {
                rb5.Image = imageList2.Images[8];
            }

            if (rb6.Checked)
            {
                rb6.Image = imageList2.Images[11];
                viNumUr = 6;
                viX1 = 7;
                viY1 = 7;
            }
            else
            {
                rb6.Image = imageList2.Images[10];
            }

            if (rb7.Checked)
            {
                rb7.Image = imageList2.Images[13];
                viNumUr = 7;
                viX1 = 8;
                viY1 = 7;
            }
            else
            {
                rb7.Image = imageList2.Images[12];
            }

            if (rb8.Checked)
            {
                rb8.Image = imageList2.Images[15];
                viNumUr = 8;
                viX1 = 8;
                viY1 = 8;
            }
            else
            {
                rb8.Image = imageList2.Images[14];
            }

            if (rb9.Checked)
            {
                rb9.Image = imageList2.Images[17];
                viNumUr = 9;
                viX1=9;
                viY1=9;
            }
            else
            {
                rb9.Image = imageList2.Images[16];
            }

            if (rb10.Checked)
            {
                rb10.Image = imageList2.Images[19];
                viNumUr = 10;
                viX1 = 10;
                viY1 = 10;
            }
            else
            {
                rb10.Image = imageList2.Images[18];
            }

            // Only reached when no button is checked and viNumUr was already 0, for example from
            // the registry; rb1 is then checked.
            if (viNumUr == 0)
            {
                rb1.Checked = true;
            }
        }

        /// <summary>
        /// Every repaint reapplies the texts in the parent's chosen language (enRu checked means
        /// English) and redraws the grid. The first paint after Load also starts timer1 for the
        /// delayed first load.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            // рисуем
            if (fmParent.enRu.Checked)
            {
                this.rb1.ToolTipText = "Level 1";
                this.rb2.ToolTipText = "Level 2";
                this.rb3.ToolTipText = "Level 3";
                this.rb4.ToolTipText = "Level 4";
                this.rb5.ToolTipText = "Level 5";
                this.rb6.ToolTipText = "Level 6";
                this.rb7.ToolTipText = "Level 7";
                this.rb8.ToolTipText = "Level 8";
                this.rb9.ToolTipText = "Level 9";
                this.rb10.ToolTipText = "Sport Level";
                this.bStart.ToolTipText = "Start";
                this.bStop.ToolTipText = "Stop";
                this.bView.ToolTipText = "View Image";
                this.bCheck.ToolTipText = "Check";
                this.bItog.ToolTipText = "Resume";
                this.toolStripButton1.ToolTipText = "Exit from game";
                this.cbRotate.Text = "Mit Rotate";
                this.toolTip1.SetToolTip(this.cbRotate, "Use rotate image in frames");
                this.leftRotateToolStripMenuItem.Text = "Rotate 90g. counterclockwise";
                this.rightRotateToolStripMenuItem.Text = "Rotate 90g. clockwise";
                this.turnRotateToolStripMenuItem.Text = "Rotate 180gr.";
                this.Text = "Bricks";
            }
            else
            {
                this.rb1.ToolTipText = "Уровень 1";
                this.rb2.ToolTipText = "Уровень 2";
                this.rb3.ToolTipText = "Уровень 3";
                this.rb4.ToolTipText = "Уровень 4";
                this.rb5.ToolTipText = "Уровень 5";
                this.rb6.ToolTipText = "Уровень 6";
                this.rb7.ToolTipText = "Уровень 7";
                this.rb8.ToolTipText = "Уровень 8";
                this.rb9.ToolTipText = "Уровень 9";
                this.rb10.ToolTipText = "Спорт-уровень";
                this.bStart.ToolTipText = "Старт";
                this.bStop.ToolTipText = "Стоп";
                this.bView.ToolTipText = "Посмотреть картинку";
                this.bCheck.ToolTipText = "Проверить";
                this.bItog.ToolTipText = "Итоги";
                this.toolStripButton1.ToolTipText = "Выход из игры";
                this.cbRotate.Text = "С вращением";
                this.toolTip1.SetToolTip(this.cbRotate, "Использовать вращение кубиков");
                this.leftRotateToolStripMenuItem.Text = "Повернуть на 90гр. против часовой";
                this.rightRotateToolStripMenuItem.Text = "Повернуть на 90гр. по часовой";
                this.turnRotateToolStripMenuItem.Text = "Повернуть на 180гр. ";
                this.Text = "Кубики";
            }
            // vGridPaint draws through its own Graphics rather than the paint event's, so the grid
            // is redone on every paint.
            vGridPaint();

            // fRepeat makes the timer1 tick after the maximizing one (fIcon) load the picture.
            if (fStartPr)
            {
                fStartPr = false;
                fRepeat = true;
                bFromMemory.ToolTipText = fmParent.strImageFrom;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Clears the panel to the parent's background colour, recomputes the cell size, and draws
        /// the board grid as 2-pixel red rectangles on the right half. The drawing is not kept by
        /// the panel, so a repaint of the panel removes it until this runs again.
        /// </summary>
        private void vGridPaint()
        {
            // отчищаем клетки
            Graphics grgr = panel1.CreateGraphics();
            grgr.Clear(fmParent.objBackColorPane);

            Pen rPen = new Pen(Color.Red, 2);
            viHeight = panel1.Height / viY1;
            viWidth = panel1.Width / 2 / viX1;

           // отчищаем рабочее поле
            SolidBrush sol = new SolidBrush(fmParent.objBackColorPane);
            grgr.FillRectangle(sol, 0, 0, panel1.Width, panel1.Height);

            for (int y = 0; y < viY1; y++)
            {
                for (int x = 0; x < viX1; x++)
                {
                    // The branches differ only in shifting top-row rectangles down to y=1 and
                    // making last-column rectangles one pixel narrower, keeping their outer lines
                    // a pixel further inside the panel.
                    if (y == 0 && x == viX1 - 1)
                    {
                        grgr.DrawRectangle(rPen, panel1.Width / 2 + x * viWidth, 1, viWidth - 1, viHeight);
                    }
                    else if (x == viX1 - 1)
                    {
                        grgr.DrawRectangle(rPen, panel1.Width / 2 + x * viWidth, y * viHeight, viWidth - 1, viHeight);
                    }
                    else if (y == 0)
                    {
                        grgr.DrawRectangle(rPen, panel1.Width / 2 + x * viWidth, 1, viWidth, viHeight);
                    }
                    else
                    {
                        grgr.DrawRectangle(rPen, panel1.Width / 2 + x * viWidth, y * viHeight, viWidth, viHeight);
                    }
                }
            }
            sol.Dispose();
            rPen.Dispose();
            grgr.Dispose();
        }

        /// <summary>
        /// Handles three jobs on separate ticks. The first tick after Load maximizes the form. The
        /// tick after the first paint stops the timer, loads the picture and locks the parent's
        /// size. A tick after a menu rotation turns the right-clicked tile.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (fIcon)
            {
                fIcon = false;
                   this.WindowState = FormWindowState.Maximized;
                return;
            }

            if (fRepeat)
            {
                // Widening and narrowing the parent by one pixel puts it through a resize without
                // changing its final size.
                fmParent.Width++;
                fmParent.Width--;
                fRepeat = false;
                this.timer1.Enabled = false;
                vLoadFiles(0, string.Empty);
                // Pins the parent at its current size; FormClosing lifts this with Size(0,0).
                fmParent.MaximumSize = new Size(fmParent.Width, fmParent.Height);
                fmParent.MinimumSize = new Size(fmParent.Width, fmParent.Height);
            }
            if (fRotate)
            {
                fRotate = false;
                switch (viRotate)
                {
                    // Case 1 turns the bitmap 270 degrees clockwise (a quarter turn
                    // counterclockwise) and counts 3 quarter turns; case 2 counts 1 and case 3
                    // counts 2. For example, a tile shuffled with 1 turn and then rotated with
                    // case 1 reaches 4, and 4 % 4 = 0 marks it upright.
                    case 1:
                        ((PictureBox)SenderTemp).Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                        ((PictureBox)SenderTemp).SizeMode = PictureBoxSizeMode.StretchImage;
                        virgRotate[int.Parse(((PictureBox)SenderTemp).Tag.ToString())] += 3;
                        break;
                    case 2:
                        ((PictureBox)SenderTemp).Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        ((PictureBox)SenderTemp).SizeMode = PictureBoxSizeMode.StretchImage;
                        virgRotate[int.Parse(((PictureBox)SenderTemp).Tag.ToString())] += 1;
                        break;
                    case 3:
                        ((PictureBox)SenderTemp).Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                        ((PictureBox)SenderTemp).SizeMode = PictureBoxSizeMode.StretchImage;
                        virgRotate[int.Parse(((PictureBox)SenderTemp).Tag.ToString())] += 2;
                        break;
                }
                // RotateFlip changes the bitmap in place, which is why the box is invalidated
                // below to show the new picture.
                viRotate = 0;
                ((PictureBox)SenderTemp).Invalidate();
                Invalidate();
            }
        }

        #region Драг-н-дроп

        /// <summary>
        /// A right press records the tile for the context menu. While a game runs (Start disabled),
        /// any button starts a drag and records where the tile came from. A tile at or right of
        /// five pixels left of the panel middle counts as on the board; anything else counts as in
        /// the tray.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                SenderTemp = sender;
            }
            if (!bStart.Enabled)
            {
                fDrag = true;
                ((PictureBox)sender).BringToFront();
                if (((PictureBox)sender).Left >= panel1.Width / 2 - 5)
                {
                    // картинка уже на поле - запоминаем ее расположение, иначе она истает
                    // и нет возможности ее переместить
                    viPosAltX = ((PictureBox)sender).Left;
                    viPosAltY = ((PictureBox)sender).Top;

                    // перепроверяем координаты чтобы не было смещения
                    viXAlt = (viPosAltX - panel1.Width / 2) / viWidth;
                    viYAlt = viPosAltY / viHeight;
                    fBeginDragAlt = true;
                }
                else
                {
                    fBeginDragAlt = false;
                    viPosAltX = 0;
                    viPosAltY = 0;
                    viPosNewX = ((PictureBox)sender).Left;
                    viPosNewY = ((PictureBox)sender).Top;
                }
            }
        }

        /// <summary>
        /// Moves the box by the cursor's offset from point, so it follows the mouse while fDrag is
        /// set.
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (fDrag)
            {
                PictureBox pb = (PictureBox)sender;
                viY = e.Y;
                viX = e.X;
                pb.Top += e.Y - point.Y;
                pb.Left += e.X - point.X;
            }
        }

        /// <summary>
        /// Ends a drag by snapping the tile into an empty board cell or sending it back, then
        /// redraws the grid and quietly checks for a solution. The board spans x from the panel
        /// middle to middle + viX1 * viWidth and y from 0 to viY1 * viHeight, tested on the tile's
        /// top-left corner.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (fDrag)
            {
                fDrag = false;
                int viNewX, viNewY;
                // смотрим куда попал кубик - в рабочее поле или послать в обратку
                viNewX = ((PictureBox)sender).Left;
                viNewY = ((PictureBox)sender).Top;

                // условие выхода за границы - назад в прошлое
                if (viNewX < panel1.Width / 2 || viNewX >= panel1.Width / 2 + viX1 * viWidth
                    || viNewY < 0 || viNewY >= viY1 * viHeight)
                {
                    // надо вернуть на место
                    if (fBeginDragAlt == false)
                    {
                        ((PictureBox)sender).Top = viPosNewY;
                        ((PictureBox)sender).Left = viPosNewX;

                    }
                    else
                    {
                        // A board tile dropped more than five pixels left of the middle leaves the
                        // board. Its cell is cleared and it returns to its shuffled tray cell,
                        // found by searching virgPlaceTemp for its Tag. Any other drop outside the
                        // board returns it to its board cell.
                        if (viNewX < panel1.Width / 2 - 5)
                        {
                            // убираем запись из таблицы
                            virgPlaceTempWork[(viYAlt * viX1) + viXAlt] = -1;

                            // возвращаем совпадающую картинку на место
                            int viTag = int.Parse(((PictureBox)sender).Tag.ToString());
                            int y, x;
                            for (int i = 0; i < (viX1 * viY1); i++)
                            {
                                if (viTag == virgPlaceTemp[i])
                                {
                                    // Turns the tray cell index into column and row: index 9 at
                                    // 4x4 gives row 2 and column 1, so Left 122 and Top 252.
                                    y = i / viX1;
                                    x = i - (y * viX1);
                                    ((PictureBox)sender).Top = y * viHeight;
                                    ((PictureBox)sender).Left = x * viWidth;
                                }
                            }
                        }
                        else
                        {
                            ((PictureBox)sender).Top = viPosAltY;
                            ((PictureBox)sender).Left = viPosAltX;
                        }
                        fBeginDragAlt = false;
                    }
                }
                else
                {
                    int viIx, viIy;
                    // On a 980x505 panel at 4x4, a corner at (700, 300) gives column (700-490)/122
                    // = 1 and row 300/126 = 2, so cell 2*4+1 = 9, and the tile snaps to (612,
                    // 252).
                    viIx = (viNewX - panel1.Width / 2) / viWidth;
                    viIy = viNewY / viHeight;
                    // Only an empty cell takes the tile; a drop on an occupied cell, including the
                    // tile's own starting cell, sends it back.
                    if (virgPlaceTempWork[(viIy * viX1) + viIx] == -1)
                    {
                        ((PictureBox)sender).Top = viIy * viHeight;
                        ((PictureBox)sender).Left = (panel1.Width / 2) + viIx * viWidth;
                        virgPlaceTempWork[(viIy * viX1) + viIx] = int.Parse(((PictureBox)sender).Tag.ToString());
                        // A tile moved between board cells frees its old cell after taking the new
                        // one.
                        if (fBeginDragAlt)
                        {
                            virgPlaceTempWork[(viYAlt * viX1) + viXAlt] = -1;
                            fBeginDragAlt = false;
                        }
                    }
                    else
                    {
                        // уже занято - возвращаем на старое место
                        if (fBeginDragAlt == false)
                        {
                            ((PictureBox)sender).Top = viPosNewY;
                            ((PictureBox)sender).Left = viPosNewX;

                        }
                        else
                        {
                            ((PictureBox)sender).Top = viPosAltY;
                            ((PictureBox)sender).Left = viPosAltX;
                            fBeginDragAlt = false;

                        }
                    }
                }

                // заного прорисовываем поле
                vGridPaint();
                // With gde 0, a solved puzzle ends the game and an unsolved one stays silent.
                vCheckRez(0);
            }
        }

        /// <summary>
        /// The puzzle counts as solved when every board cell holds the tag equal to its index and
        /// every tile is upright. With gde 0 (after each drop) a mismatch is silent. With gde 1
        /// (Check button) a message is shown.
        /// </summary>
        private void vCheckRez(int gde)
        {
            // проверяем конец задачи
            // идем по таблице первоначальной и смотрим совпадает ли ее значение затем со значением в
            // таблице рабочей
            bool fChecked = true;
            // virgRotate is indexed by Tag, but once cell i holds Tag i the same index also checks
            // the turns of the tile in that cell.
            for (int i = 0; i < viX1 * viY1; i++)
            {
                if (virgPlaceStart[i] != virgPlaceTempWork[i] || virgRotate[i] % 4 != 0)
                {
                    fChecked = false;
                    break;
                }
            }
            // A solve plays the parent's sound and moves on to scoring in vRez.
            if (fChecked)
            {
                // отработали - выпускаем рисунок
                fmParent.vSound();
                vRez();
            }
            else
            {
                if (gde == 1)
                {
                    if (fmParent.enRu.Checked)
                    {
                        MessageBox.Show(" The task is not yet resolved or is not true!!", "Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(" Задача не решена или решена не верно!!", "Ошибка!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        #endregion Драг-н-дроп



        /// <summary>
        /// Records the theme. Unless fBlock is set, it also removes the tiles, relists files with
        /// gde 1 (no picture chosen), and disables Start and Stop until a picture is picked.
        /// </summary>
        private void cbTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            // выбрали нужную тему
            viSelThemeIndBr = cbTheme.SelectedIndex;
            if (fBlock)
            {
                return;
            }
            panel1.Controls.Clear();
            vGetFiles(1);
            bStart.Enabled = false;
            bStop.Enabled = false;
        }

        /// <summary>
        /// Picking a picture readies Start and loads the picture, except while fBlock is set.
        /// </summary>
        private void cbImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // тыркнули на картинку
            bStart.Enabled = true;
            bStop.Enabled = false;
            viSelImageIndBr = cbImage.SelectedIndex;
            if (fBlock)
            {
                return;
            }
            vLoadFiles(0, string.Empty);
        }

        /// <summary>
        /// Shared Click handler of all ten level buttons, taking the level from the button's Tag.
        /// vSetNumUr followed by vChecked makes the buttons act as one group and sets the new grid
        /// size.
        /// </summary>
        private void rb1_Click(object sender, EventArgs e)
        {
            // смотрим какую кнопку нажали
            viNumUr = int.Parse(((ToolStripButton)sender).Tag.ToString());
            vSetNumUr();
            vChecked();

            // перерисовываем
            vGridPaint();
            // Outside setup, the picture is cut again for the new grid and any running game is
            // ended.
            if (!fBlock)
            {
                // прорисовываем поле
                vLoadFiles(0, string.Empty);
                vStopGame();

                // видим старт
                bStart.Enabled = true;
            }
        }

        /// <summary>
        /// Starts a game: builds the layout arrays for the current grid, shuffles the tray layout,
        /// and moves every tile to its tray cell on the left half. With rotation on, it also turns
        /// tiles at random. It then resets the clock. The disabled Start button marks the game as
        /// running for the other handlers.
        /// </summary>
        private void bStart_Click(object sender, EventArgs e)
        {
            // начали игру
            bStart.Enabled = false;
            bStop.Enabled = true;

            // запрещаем вращение
            cbRotate.Enabled = false;

            // формируем массив размещения кубиков
            virgPlaceStart = new int[viX1 * viY1];
            virgPlaceTemp = new int[viX1 * viY1];
            virgPlaceTempWork = new int[viX1 * viY1];
            virgRotate = new int[viX1 * viY1];

            viI = 0;
            int i;
            // Solved and tray layouts both start as identity (cell i holds Tag i), and every board
            // cell starts empty with -1.
            for (i = 0; i < (viX1 * viY1); i++)
            {
                virgPlaceTempWork[i] = -1;
                virgPlaceStart[i] = viI;
                virgPlaceTemp[i] = viI;
                viI++;
            }

            // перемешиваем порядок
            Random rr = new Random(DateTime.Now.Millisecond);
            viI = 0;

            int viPosTemp, viPosTemp1;
            int viTemp;
            // Makes viX1 * viY1 swaps of two random cells; a draw of the same cell twice is
            // skipped, so some tiles may keep their solved tray cell.
            for (i = 0; i < (viX1 * viY1); i++)
            {
                viPosTemp = rr.Next(0, viX1 * viY1);
                viPosTemp1 = rr.Next(0, viX1 * viY1);
                if (viPosTemp != viPosTemp1)
                {
                    viTemp = virgPlaceTemp[viPosTemp];
                    virgPlaceTemp[viPosTemp] = virgPlaceTemp[viPosTemp1];
                    virgPlaceTemp[viPosTemp1] = viTemp;
                }
            }

            // размещаем кубики на рабочем поле
            int iii;
            int viTag;
            int y, x;
            // Each tile is placed by finding its Tag in the shuffled layout; the tray uses the
            // board's cell grid but starts at x=0. At 4x4, if virgPlaceTemp[5] is 9, tile 9 goes
            // to row 1, column 1, at (122, 126).
            for (iii = 0; iii < panel1.Controls.Count; iii++)
            {
                viTag = int.Parse(((PictureBox)panel1.Controls[iii]).Tag.ToString());
                for (int ii = 0; ii < (viX1 * viY1); ii++)
                {
                    if (virgPlaceTemp[ii] == viTag)
                    {
                        y = ii / viX1;
                        x = ii - (y * viX1);

                        if (cbRotate.Checked)
                        {
                            // With rotation on, a random 0 to 3 turns the bitmap and records its
                            // quarter turns clockwise (270 degrees as 3, 180 as 2, 90 as 1); a 3
                            // leaves the tile upright.
                            switch (rr.Next(0, 4))
                            {
                                case 0:
                                    ((PictureBox)panel1.Controls[iii]).Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                    virgRotate[viTag] = 3;
                                    break;
                                case 1:
                                    ((PictureBox)panel1.Controls[iii]).Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
                                    virgRotate[viTag] = 2;
                                    break;
                                case 2:
                                    ((PictureBox)panel1.Controls[iii]).Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                    virgRotate[viTag] = 1;
                                    break;
                            }

                        }
                        panel1.Controls[iii].Top = y * viHeight;
                        panel1.Controls[iii].Left = x * viWidth;
                        break;
                    }
                }
            }

            // Each tile then gets viX1 * viY1 more quarter turns clockwise, each counted in
            // virgRotate, so upright still means a multiple of 4. At 4x4 that is 16 turns with no
            // net change; at 5x5 it is 25, one extra quarter turn.
            if (cbRotate.Checked)
            {
                for (int itr2 = 0; itr2 < panel1.Controls.Count; itr2++)
                {
                    for (int itr3 = 0; itr3 < viX1 * viY1; itr3++)
                    {
                        ((PictureBox)panel1.Controls[itr2]).SizeMode = PictureBoxSizeMode.Zoom;
                        ((PictureBox)panel1.Controls[itr2]).Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        ((PictureBox)panel1.Controls[itr2]).SizeMode = PictureBoxSizeMode.StretchImage;
                        virgRotate[int.Parse(panel1.Controls[itr2].Tag.ToString())]++;
                    }
                }
            }

            vGridPaint();

            // dt marks the start that timer2 and vRez measure elapsed time from.
            dt = DateTime.Now;
            ts = DateTime.Now - DateTime.Now;
        }

        /// <summary>
        /// Ends a game without scoring: clears the disk flag and removes the tiles. It then relists
        /// the theme with gde 0, which reloads the saved picture into fresh tiles in their solved
        /// cells when fBlock is clear. Finally it resets the clock label and re-enables Start and
        /// the rotation checkbox.
        /// </summary>
        private void vStopGame()
        {
            fDisk = false;
            panel1.Controls.Clear();
            bStart.Enabled = true;
            bStop.Enabled = false;
            vGetFiles(0);
            if (fmParent.enRu.Checked)
            {
                Label1.Text = "Playing time 0м.0с.";
            }
            else
            {
                Label1.Text = "Время изры 0м.0с.";
            }
            bStart.Enabled = true;
            cbRotate.Enabled = true;
        }

        private void bStop_Click(object sender, EventArgs e)
        {
            vStopGame();
        }

        /// <summary>
        /// Acts only during a game with rotation on; the turn itself is done by the next timer1
        /// tick, on the tile stored by the right press.
        /// </summary>
        private void leftRotateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bStart.Enabled || !cbRotate.Checked)
            {
                return;
            }
            fRotate = true;
            viRotate = 1;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Same as the counterclockwise item, with code 2 for a clockwise quarter turn.
        /// </summary>
        private void rightRotateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bStart.Enabled || !cbRotate.Checked)
            {
                return;
            }
            fRotate = true;
            viRotate = 2;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Same as the counterclockwise item, with code 3 for a half turn.
        /// </summary>
        private void turnRotateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bStart.Enabled || !cbRotate.Checked)
            {
                return;
            }
            fRotate = true;
            viRotate = 3;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Runs all the time; while a game runs it shows elapsed whole minutes and seconds, so 125
        /// seconds shows as 02 and 05.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (!bStart.Enabled)
            {
                this.ts = DateTime.Now - this.dt;
                if (fmParent.enRu.Checked)
                {
                    this.Label1.Text = "Time of game: " + ((int)ts.TotalMinutes).ToString("00") + "m." +
                    ts.Seconds.ToString("00") + "s.";
                }
                else
                {
                    this.Label1.Text = "Время игры: " + ((int)ts.TotalMinutes).ToString("00") + "м." +
                    ts.Seconds.ToString("00") + "с.";
                }
            }
        }

        /// <summary>
        /// Acts only during a game and reports a mismatch with a message (gde 1).
        /// </summary>
        private void bCheck_Click(object sender, EventArgs e)
        {
            // проверка задачи
            if (!bStart.Enabled)
            {
                vCheckRez(1);
            }            
        }

        /// <summary>
        /// Ends a solved game. A picture from disk is not scored, and the player may copy it into
        /// the program's Images folder instead. Otherwise the time is compared with the ten best
        /// for this level, rotation mode, theme and picture in the rez table. It is added when
        /// fewer than ten rows exist, or replaces the slowest when faster, and the resulting list
        /// goes to fmParent.CreateResultat.
        /// </summary>
        private void vRez()
        {
            // рисуем изображение
            bStart.Enabled = true;
            cbRotate.Enabled = true;
            bStop.Enabled = false;
            if (fDisk)
            {
                if (fmParent.enRu.Checked)
                {
                    this.s = " The picture is completed!! The result is not fixed!! \n, For fixing the result of a need to save the picture to the installation directory of the Bank of images of the program. Save??";
                    if (MessageBox.Show(this.s, "Question",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                else
                {
                    this.s = " Задача решена!! Результат не фиксируется!! \n, Для фиксации результата по данному рисунку необходимо сохранить картинку в директорию базы рисунков программы. Сохранить??";
                    if (MessageBox.Show(this.s, "Вопрос",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                // The save dialog offers only the source file's extension; for example, ".jpg"
                // gives "Files *.jpg|*.jpg".
                this.saveFileDialog1.Filter = "Files *" + Path.GetExtension(sTempFile) + "|*" + Path.GetExtension(sTempFile);
                this.saveFileDialog1.InitialDirectory = fmParent.sCurDir + @"\Images";
                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The source file is opened again and written under the chosen name.
                    using (Image im = Image.FromFile(sTempFile))
                    {
                        im.Save(saveFileDialog1.FileName);
                    }
                }
                return;
            }

            // вычисляем время отработки
            int viMin = (int)ts.TotalMinutes;
            int viSec = ts.Seconds;
            // The score is in seconds, so 2 min 5 s is 125; the table keeps minutes and seconds
            // apart, and the queries compare mint*60+secd.
            int viItog = viMin * 60 + viSec;

            // возвращаем картинку на экран
            this.vLoadFiles(0, string.Empty);

            string sLevel = string.Empty, s;
            DataRow[] drrTemp, drrTemp1;
            int viSt = 0;
            // Apostrophes are doubled for the SQL string literal, so a'b becomes a''b; a null name
            // becomes empty.
            string sGamer = (fmParent.sGamer ?? string.Empty).Replace("'", "''");

            // формируем значение поворота
            if (cbRotate.Checked)
            {
                // Selects rows for this level, theme and picture in the current rotation mode,
                // fastest first.
                s = "Select * from rez where game=1 and Rotate=1 and level = " + this.viNumUr +
                    " and theme=" + cbTheme.SelectedIndex + " and Img=" + cbImage.SelectedIndex + " order by mint,secd";
                sRotate = "1";
            }
            else
            {
                // sRotate is not set here; cbRotate_CheckedChanged keeps it at "0" while the box
                // is unchecked.
                s = "Select * from rez where game=1 and Rotate=0 and level = " + this.viNumUr +
                    " and theme=" + cbTheme.SelectedIndex + " and Img=" + cbImage.SelectedIndex + " order by mint,secd";
            }
            
            
            SQLiteClass1 = new sqliteclass();

            // With fewer than ten stored rows, the time is inserted without comparison.
            if (SQLiteClass1.drExecute(fmParent.sPath, s).Length < 10)
            {
                // заполняем запись
                sLevel = "insert into rez (game,FIO,level,Rotate,Theme,Img,mint,secd) values(1,'" +
                    sGamer + "'," + this.viNumUr + "," + sRotate + "," +
                    cbTheme.SelectedIndex + "," + cbImage.SelectedIndex + "," +
                    viMin + "," + viSec + ")";
                // Any return other than 1 is reported as a failure and ends the method.
                if (SQLiteClass1.iExecuteNonQuery(fmParent.sPath, sLevel, 1) != 1)
                {
                    if (fmParent.enRu.Checked)
                    {
                        MessageBox.Show(" Error adding in the results of Your record - he came in the top 10 best!!", "Error!",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(" Ошибка добавления в таблицу результатов Вашего рекорда - он вошел в 10ку лучших!!", "Ошибка!",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    SQLiteClass1 = null;
                    return;
                }
            }
            else
            {
                // смотрим есть ли эта запись в базе
                s = "Select max(mint*60+secd) as maxik from rez  where game=1 and level = " +
                    viNumUr + " and Rotate=" + sRotate + " and Img= " + cbImage.SelectedIndex + " and theme= " + cbTheme.SelectedIndex + " order by mint,secd";
                // Slowest stored time in seconds; only the first row is read.
                drrTemp = SQLiteClass1.drExecute(fmParent.sPath, s);
                if (drrTemp != null && drrTemp.Length > 0)
                {
                    foreach (DataRow row in drrTemp)
                    {
                        viSt = int.Parse(row["maxik"].ToString());
                        break;
                    }

                    // Only a strictly faster time replaces it: with the slowest at 300 s and a new
                    // 125 s, the rows at 300 s are deleted (all of them if several share it) and
                    // 125 is inserted.
                    if (viSt != 0 && viSt > viItog)
                    {
                        sLevel = "Delete from rez  where game=1 and level = " + this.viNumUr +
                            " and (mint*60+secd)= " + viSt + " and Rotate=" + sRotate + " and Img= " + cbImage.SelectedIndex + " and theme= " + cbTheme.SelectedIndex;
                        if (SQLiteClass1.iExecuteNonQuery(fmParent.sPath, sLevel, 1) < 1)
                        {
                            if (fmParent.enRu.Checked)
                            {
                                MessageBox.Show(" Error removing from the result table row with the minimum value!!", "Error!",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(" Ошибка удаления из таблицы результатов строки с минимальным значением!!", "Ошибка!",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            SQLiteClass1 = null;
                            return;
                        }

                        // идем дальше заносим новый рекорд
                        sLevel = "insert into rez (game,FIO,level,Rotate,theme,Img,mint,secd) values(1,'" +
                            sGamer + "'," + this.viNumUr + "," + sRotate + "," +
                            cbTheme.SelectedIndex + "," + cbImage.SelectedIndex + "," + viMin + "," + viSec + ")";                        
                        if (SQLiteClass1.iExecuteNonQuery(fmParent.sPath, sLevel, 1) < 1)
                        {
                            if (fmParent.enRu.Checked)
                            {
                                MessageBox.Show(" Error adding in the results of Your record - he came in the top 10 best!!", "Error!",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                MessageBox.Show(" Ошибка добавления в результаты вашего рекорда - он пришел в ТОП-10 лучших!!", "Ошибка!",
                                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            SQLiteClass1 = null;
                            return;
                        }
                    }
                }
            }

            // Reads the list back, fastest first, for display.
            s = "Select * from rez where game=1 and level = " + this.viNumUr +
                " and Rotate= " + sRotate + " and Img=" + cbImage.SelectedIndex + " and Theme=" + cbTheme.SelectedIndex + " order by mint,secd";
            drrTemp1 = SQLiteClass1.drExecute(fmParent.sPath, s);
            if (drrTemp1 == null || drrTemp1.Length < 1)
            {                
                if (fmParent.enRu.Checked)
                {
                    MessageBox.Show(" Error reading results from table base!!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(" Ошибка чтения из таблиц базв данных!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // прорисовываем результаты
                // отключаем кнопку
                viBlock = 1;
                // viBlock 1 makes FormClosing skip handing control back to the parent.
                fmParent.CreateResultat(1, drrTemp1, viNumUr, sRotate, this.cbTheme.SelectedIndex, cbImage.SelectedIndex);
            }
            SQLiteClass1 = null;
        }

        /// <summary>
        /// Shows the stored results for the current level, rotation mode, theme and picture. When
        /// none are found a message is shown, and the rows go to fmParent.CreateResultat either
        /// way.
        /// </summary>
        private void bItog_Click(object sender, EventArgs e)
        {
            // прорисовываем результаты
            sqliteclass SQLiteClass1 = new sqliteclass();
            string s = "Select * from rez where game=1 and level = " + this.viNumUr +
                " and Rotate= " + sRotate + " and Img=" + cbImage.SelectedIndex + " and Theme=" + cbTheme.SelectedIndex + " order by mint,secd";
            DataRow[] drrTemp = SQLiteClass1.drExecute(fmParent.sPath, s);
            if (drrTemp == null || drrTemp.Length < 1)
            {
                if (fmParent.enRu.Checked)
                {
                    MessageBox.Show("In tables base not has resultat for this level and image or error reading results from base!!",
                                        "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("В таблицах базы данных нет результатов для данного уровня и рисунка или ошибка чтения результатов из базы!!",
                                        "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            SQLiteClass1 = null;

            // отключаем кнопку
            viBlock = 1;
            fmParent.CreateResultat(1, drrTemp, this.viNumUr, sRotate, cbTheme.SelectedIndex, cbImage.SelectedIndex);
        }

        /// <summary>
        /// Keeps sRotate in step with the checkbox for the queries in vRez and bItog; the checkbox
        /// is disabled during a game, so the mode cannot change mid-game.
        /// </summary>
        private void cbRotate_CheckedChanged(object sender, EventArgs e)
        {
            // использовать вращения или нет
            if (cbRotate.Checked)
            {
                sRotate = "1";
            }
            else
            {
                sRotate = "0";
            }
        }

        /// <summary>
        /// Shows the current picture file uncut in a modal ImageView.
        /// </summary>
        private void bView_Click(object sender, EventArgs e)
        {
            // посмотреть картинку в ее натуральном ввиде
            ImageView im = new ImageView(this.sTempFile, fmParent);
            im.ShowDialog();
        }

        /// <summary>
        /// Lets the player use a picture from any folder: remembers the folder in the registry,
        /// marks the game as unscored (fDisk) and loads the file. Cancelling instead asks whether
        /// to clear the tiles from the panel.
        /// </summary>
        private void bFromMemory_Click(object sender, EventArgs e)
        {
            // открытие рисунка с жесткого диска
            this.openFileDialog1.InitialDirectory = sDirFiles;
            if (fmParent.enRu.Checked)
            {
                this.openFileDialog1.Filter = "All Image Files|*.bmp;*.jpeg;*.jpg;*.jfif;*.png;*.tif;*.tiff" +
               "|Windows Bitmap (*.bmp)|*.bmp" +
               "|JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg;*.jfif" +
               "|Portable Network Graphics (*.png)|*.png" +
               "|Tag Image File Format (*.tif)|*.tif;*.tiff";
            }
            else
            {
                this.openFileDialog1.Filter = "Все файлы рисунков|*.bmp;*.jpeg;*.jpg;*.jfif;*.png;*.tif;*.tiff" +
               "|Windows bmp формат (*.bmp)|*.bmp" +
               "|JPEG формат (*.jpg)|*.jpg;*.jpeg;*.jfif" +
               "|PNG формат (*.png)|*.png" +
               "|TIF Format (*.tif)|*.tif;*.tiff";
            }
            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sTempFile = this.openFileDialog1.FileName;
                fDisk = true;
                sDirFiles = Path.GetDirectoryName(sTempFile);
                iRegistry(2);
                vLoadFiles(1, this.openFileDialog1.FileName);
            }
            else
            {
                // ничего не выбрали вопрос с возвращением старого - перерисовкой старого или ставим пустое поле
                if (fmParent.enRu.Checked)
                {
                    if (MessageBox.Show("You have not Selected a file.\n Clear working field?", "Guestion",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return;
                    }
                }
                else
                {
                    if (MessageBox.Show("Вы не выбрали файл.\n Очистить рабочее поле?", "Вопрос",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        return;
                    }
                }

                this.panel1.Controls.Clear();
            }
        }

        /// <summary>
        /// Closing runs Bricks_FormClosing, which saves settings and may hand control back to the
        /// parent.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
