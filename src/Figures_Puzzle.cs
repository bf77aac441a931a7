using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;

namespace bricks
{
    /// <summary>
    /// Jigsaw game form. The picture is scaled to the right half of panel1 and cut into a viX1 ×
    /// viY1 grid of pieces, with tabs between neighbours in a row. Start places the pieces in
    /// shuffled slots on the left half, and the player drags them into the red grid on the right.
    /// Solved times are stored in the rez table with game=3.
    /// </summary>
    public class Figures_Puzzle : Form
	{
		private string sTempFile = string.Empty;

		Form1 fmParent;
		
		Image image1;
		bool fIcon;

		Image[,] rgImg;
		int[,,] rgPosCenter;
		/// <summary>
		/// Per piece [column, row]: 0 is the left edge on the board, already shifted for any left
		/// tab; 1 is top, 2 is tag, 3 is column and 4 is row.
		/// </summary>
		int[,,] rgImageLeftTop;
		Bitmap[] rgBmp;

		sqliteclass sqliteclass1;

		/// <summary>
		/// Marks pixels cut away from a piece and fills the tab masks. Its red channel (225) is
		/// above 128 and color0's (1) is below, which is how mask pixels are told apart.
		/// </summary>
		private Color color = Color.FromArgb(225, 100, 1);
		private Color color0 = Color.FromArgb(1, 2, 3);
		int viTag;
		int viSelImageIndPr, viI, viJ;
		int viRotate;
		string sRotate = "0";
	    public string[] srgDirImage;
        string[] srg;
        
        /// <summary>
        /// While this is true, the combo box handlers only record the new index, so selections made
        /// during setup load nothing.
        /// </summary>
        bool fBlock;
		bool fRepeat, fRotate, fStartPr, fDrag, fDisk, fBeginDragAlt;
		int viSelThemeIndPr, viX, viY, viPosAltX, viPosAltY, viPosNewX, viPosNewY;
		int viB;
        int viHeight;
		int viWidth;
		int viXAlt, viYAlt;
		
		string[] srgFilesImage;
		PictureBox[,] pbrg;
        
		/// <summary>
		/// Board state: index row * viX1 + column holds the tag of the piece in that cell, or -1
		/// when the cell is empty.
		/// </summary>
		int[] virgPlaceTempWork;
		/// <summary>
		/// Shuffled layout: the piece whose tag is virgPlaceTemp[j] is put in left-half slot j.
		/// </summary>
		int[] virgPlaceTemp;
		/// <summary>
		/// Solution: virgPlaceStart[i] == i, since a piece's tag equals the index of its home cell.
		/// </summary>
		int[] virgPlaceStart;

		Point point;
		/// <summary>
		/// Set to 1 before handing over to the results view; FormClosing then leaves the parent
		/// alone.
		/// </summary>
		int viBlock;
		
		public string s = string.Empty;
		string sDirFiles = @"C:\";
        int viNumUr = 1;
        int viX1=4, viY1=4;
		object SenderTemp = 0;		
		DateTime dt = System.DateTime.Now;
		TimeSpan ts = System.DateTime.Now - System.DateTime.Now;

        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer2;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton rb1;
        private System.Windows.Forms.ToolStripButton rb2;
        private System.Windows.Forms.ToolStripButton rb3;
        private System.Windows.Forms.ToolStripButton rb4;
        private System.Windows.Forms.ToolStripButton rb5;
        private System.Windows.Forms.ToolStripButton rb6;
        private System.Windows.Forms.ToolStripButton rb7;
        private System.Windows.Forms.ToolStripButton rb8;
        private System.Windows.Forms.ToolStripButton rb9;
        private System.Windows.Forms.ToolStripButton rb10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bStart;
        private System.Windows.Forms.ToolStripButton bStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton bView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton bCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton bItog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripComboBox cbTheme;
        public System.Windows.Forms.ToolStripComboBox cbImage;
        private System.Windows.Forms.ToolStripButton bFromMemory;
        private System.Windows.Forms.ToolStripLabel Label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Timer timer3;

        public Figures_Puzzle(Form1 fmParnt)
		{
			fmParent = fmParnt;
			
            InitializeComponent();
        }
        internal void vClear()
        {
            // When enRu is checked the English text is used, otherwise the Russian; the same
            // switch recurs throughout.
            if (fmParent.enRu.Checked)
            {
                Label1.Text = "Times game 0m.0s.";
                return;
            }
            Label1.Text = "Время игры 0м.0с.";

        }
        /// <summary>
        /// This constructor leaves fmParent null. Load reads fmParent before any try block, so the
        /// form can only run when built with the Form1 constructor.
        /// </summary>
        public Figures_Puzzle()
        {
            InitializeComponent();
        }
        private void Figures_Puzzle_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Settings are saved on every close, including after handing over to the results view.
            iRegistry(1);
            // Unless results are being shown, the parent gets its free size back. A zero Size
            // means no limit, which undoes the lock from timer1_Tick.
            if (viBlock != 1)
            {
                fmParent.vCreateHeadpiece();
                fmParent.MaximumSize = new System.Drawing.Size(0, 0);
                fmParent.MinimumSize = new System.Drawing.Size(0, 0);

                fmParent.timer1.Enabled = true;
            }
		}
		private void Figures_Puzzle_Load(object sender, System.EventArgs e)
		{
			// Handlers are muted until setup ends. If anything in the outer try throws, this stays
			// true and fStartPr stays false, so no picture is loaded on the first paint.
			fBlock = true;
			
			// Only levels 1 to 3 can be chosen.
			rb4.Enabled = false;   
			rb5.Enabled = false;   
			rb6.Enabled = false;   
			rb7.Enabled = false;   
			rb8.Enabled = false;   
			rb9.Enabled = false;   
			rb10.Enabled = false;   

			cbTheme.Items.Clear();
			
            viI = 0;
            // Theme entries have the form 'name@directory', and others are skipped. At most 15
            // fit, and cbTheme index i maps to srgDirImage[i].
            srgDirImage = new string[15];
            for (int i = 0; i < fmParent.vsrgDirImages.Length; i++)
            {
                s = fmParent.vsrgDirImages[i];
                if (!String.IsNullOrEmpty(s) && s.Contains("@"))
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

            try
			{
                iRegistry(0);

				// If the saved theme index is out of range, nothing is selected and
				// fmParent.strTheme is shown.
				if (viSelThemeIndPr < cbTheme.Items.Count && viSelThemeIndPr >= 0)
				{
					cbTheme.SelectedIndex = viSelThemeIndPr;
				}
				else
				{
					cbTheme.Text = fmParent.strTheme;
				}
				// vSetNumUr must run before vChecked. The designer marks every level button
				// checked, and vChecked lets the last checked one win, which would give a 10 × 10
				// grid.
				vSetNumUr();
				vChecked();
				// A failure to list the theme's pictures does not stop the form from opening.
				try
				{
					vGetFiles(0);
				}
				catch (Exception)
				{
				}

				fBlock = false;

				// The first panel1 paint sees this and starts timer1, which loads the picture.
				fStartPr = true;

			}
			catch
			{
			}
            fIcon = true;		
		}

        /// <summary>
        /// viI 0 reads the saved selections, level and folder; 1 writes the theme, picture and
        /// level; 2 writes the folder. Always returns 0.
        /// </summary>
        private int iRegistry(int viI)
		{
			Microsoft.Win32.RegistryKey regkey;

			regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Draralin\games1", true);
			if (regkey == null)
			{
				regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Draralin\games1");
			}
			if (regkey != null)
			{
				string[] srgValNames;
				switch (viI)
				{
					case 0:
						srgValNames = regkey.GetValueNames();
						if (srgValNames.Length > 0)
						{
							foreach (string s in srgValNames)
							{
								switch (s)
								{
									case "viSelThemeIndPr":
										// Values are read as int, matching the DWORDs that
										// SetValue writes for int arguments.
										viSelThemeIndPr = (int)regkey.GetValue("viSelThemeIndPr");
										break;
									case "viSelImageIndPr":
										viSelImageIndPr = (int)regkey.GetValue("viSelImageIndPr");
										break;
									case "viNumUrPr":
										viNumUr = (int)regkey.GetValue("viNumUrPr");
										break;
									case "sDirFilesPr":
										sDirFiles = (string)regkey.GetValue("sDirFilesPr");
										break;
									default:
										break;
								}
							}
							regkey.Close();
							return (0);
						};
						break;
					case 1:
						//регистрия существует					
						regkey.SetValue("viSelThemeIndPr", viSelThemeIndPr);
						regkey.SetValue("viSelImageIndPr", viSelImageIndPr);
						regkey.SetValue("viNumUrPr", viNumUr);
						break;
					case 2:
						//регистрия существует					
						regkey.SetValue("sDirFilesPr", sDirFiles);
						break;
				}
				regkey.Close();
			}
			return (0);
        }
        /// <summary>
        /// Fills cbImage with the files in the selected theme's folder. gde 0 also restores the
        /// saved picture index; gde 1, used on a theme change, leaves no picture selected.
        /// </summary>
        private void vGetFiles(int gde)
		{
           viI=0;
			if (viSelThemeIndPr < srgDirImage.Length && viSelThemeIndPr >=0)
			{
				s = srgDirImage[viSelThemeIndPr];
				// The stored folder is relative to fmParent.sCurDir; backslashes become the
				// platform separator.
				s = Path.Combine(fmParent.sCurDir, s.Replace('\\', Path.DirectorySeparatorChar));
				// A missing directory is taken as an empty one.
				string[] srgFiles = System.IO.Directory.Exists(s) ? System.IO.Directory.GetFiles(s) : new string[0];
				cbImage.Items.Clear();
		        // число файлов в папке
               
				foreach (string file in srgFiles)
				{
					viI++;
				}
				
               
				// An empty folder returns here with cbImage left empty.
				if (viI == 0)
				{
                    return;
				}
               
				srgFilesImage = new string[viI];
               
				viI = 0;
               
				foreach (string file in srgFiles)
				{
					s = Path.GetFileName(file);
					cbImage.Items.Add(s);
					srgFilesImage[viI] = file;
					viI++;
                }
               
				// Selecting an index raises cbImage_SelectedIndexChanged. During Load, fBlock
				// makes that handler return, and the picture is loaded after the first paint
				// instead.
				if (viSelImageIndPr <= viI && gde == 0)
				{
					if (viSelImageIndPr < cbImage.Items.Count)
					{
						cbImage.SelectedIndex = viSelImageIndPr;
						if (fBlock)
						{
							return;
						}
						else
						{
							vLoadFiles(0, string.Empty);
						}
						return;
					}
					else
					{
						cbImage.SelectedIndex = -1;
						cbImage.Text = fmParent.strImage;
						
						return;
					}
				}
				else
				{
					cbImage.SelectedIndex = -1;
					cbImage.Text = fmParent.strImage;
					
					return;
				}
			}
			else
			{
                cbTheme.SelectedIndex = -1;
                cbTheme.Text = fmParent.strTheme;
                cbImage.SelectedIndex = -1;
				cbImage.Text = fmParent.strImage;
				fBlock = false;
				return;
			}
		}
		/// <summary>
		/// gde 0 loads the bank picture selected in cbImage; any other value loads the given file.
		/// The cutting is deferred to timer3.
		/// </summary>
		private void vLoadFiles(int gde, string file)
		{
            if (gde == 0)
			{
				if (srgFilesImage != null && viSelImageIndPr < srgFilesImage.Length && viSelImageIndPr >=0)
				{
					sTempFile = srgFilesImage[viSelImageIndPr];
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

			// Cutting runs on the next timer3 tick, after the current handler returns, and uses
			// panel1's size at that time.
			timer3.Enabled = true;  

			return;
		}

        /// <summary>
        /// Builds the pieces for the current grid. For example, panel1 at 960 × 465 on level 1 (4 ×
        /// 4) gives a 480-wide board and cells of 120 × 116, with one pixel row left over. The tabs
        /// have iDx = 20 and are cut from a 40-pixel strip.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer is switched off first, so the cut happens once per vLoadFiles
            // call.
            timer3.Enabled = false;  

            
            Rectangle rect = new Rectangle(0, 0, image1.Width, image1.Height);
			Rectangle rectTo = new Rectangle(0, 0, panel1.Width / 2, panel1.Height);
            Bitmap bitmapTemp = new Bitmap(panel1.Width / 2, panel1.Height);
            Graphics graphicsTemp = Graphics.FromImage(bitmapTemp);

			viHeight = panel1.Height / viY1;
			viWidth = panel1.Width / 2 / viX1;

            panel1.Controls.Clear();

            pbrg = new PictureBox[viX1, viY1];

			rgImg = new Image[viX1, viY1];

            // The whole picture is stretched to the board size, whatever its aspect ratio.
            graphicsTemp.DrawImage(image1, rectTo, rect, GraphicsUnit.Pixel);

            graphicsTemp.Dispose();

			rgPosCenter = new int[viX1, viY1, 3];
			rgImageLeftTop = new int[viX1, viY1, 5];

			// Home positions lie in the right half; pieces stay there until Start moves them.
			int viLeftInteg = panel1.Width / 2;
			viI = 0;
			for (int y0 = 0; y0 < viY1; y0++)
			{
				for (int x0 = 0; x0 < viX1; x0++)
				{

                    Bitmap bitmapTemp0 = new Bitmap(viWidth, viHeight);
                    Graphics graphicsTemp0 = Graphics.FromImage(bitmapTemp0);
					
					rect = new Rectangle(x0 * viWidth, y0 * viHeight, viWidth, viHeight);
					rectTo = new Rectangle(0, 0, viWidth, viHeight);
                    
					graphicsTemp0.DrawImage(bitmapTemp, rectTo, rect, GraphicsUnit.Pixel);
					
					rgImg[x0, y0] = bitmapTemp0;

					graphicsTemp0.Dispose();

					rgPosCenter[x0, y0, 0] = viWidth / 2;
					rgPosCenter[x0, y0, 1] = viHeight / 2;
					rgPosCenter[x0, y0, 2] = viI;

					rgImageLeftTop[x0, y0, 0] = viLeftInteg + x0 * viWidth;
					rgImageLeftTop[x0, y0, 1] = y0 * viHeight;
					// The tag is row × viX1 + column. For example, column 2, row 1 on a 4-wide
					// grid gives 6.
					rgImageLeftTop[x0, y0, 2] = viI;
					rgImageLeftTop[x0, y0, 3] = x0;
					rgImageLeftTop[x0, y0, 4] = y0;

					viI++;

				}
			}
			rgBmp = new Bitmap[4];

			int x, y;
			
			viI = 0;
			x = 0;
			y = 0;
			

			// Tab mask: a triangle from the left edge to the middle plus a circle, 2 × iDx wide
			// and one cell high, filled with color on color0.
			int iDx = viWidth / 6;
			Bitmap bmp  = new Bitmap(iDx * 2, viHeight);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(color0);
			
            int iy = viHeight / 2;
            GraphicsPath graphicsPath = new GraphicsPath();
            graphicsPath.AddLine(x, y, iDx, iy);
            graphicsPath.AddLine(iDx, iy, x, viHeight);
            graphicsPath.AddLine(x, viHeight, x, y);
            g.FillPath(new SolidBrush(color), graphicsPath);
            g.FillEllipse(new SolidBrush(color), x, iy - iDx, 2 * iDx, 2 * iDx);
			g.Dispose();
			
			rgBmp[0] = new Bitmap(bmp.Width, bmp.Height);
			Graphics gMask0 = Graphics.FromImage(rgBmp[0]);
			rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
			rectTo = new Rectangle(0, 0, bmp.Width, bmp.Height);
			gMask0.DrawImage(bmp, rectTo, rect, GraphicsUnit.Pixel);
			gMask0.Dispose();

			// rgBmp[1], the turned copy, is the mask for the row tabs below. Its shape touches the
			// strip's right edge.
			bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);

			rgBmp[1] = new Bitmap(bmp.Width, bmp.Height);
			Graphics gMask1 = Graphics.FromImage(rgBmp[1]);
			gMask1.DrawImage(bmp, rectTo, rect, GraphicsUnit.Pixel);
			gMask1.Dispose();

			
			Bitmap bmp1 = new Bitmap(viWidth, viHeight * 2 / 6);
            Graphics g1 = Graphics.FromImage(bmp1);
            g1.Clear(color0);
			
			int ix1 = viWidth / 2;
			int iy1 = viHeight / 6;
            GraphicsPath graphicsPath1 = new GraphicsPath();
            graphicsPath1.AddLine(x, y, ix1, iy1);
            graphicsPath1.AddLine(ix1, iy1, viWidth, y);
            graphicsPath1.AddLine(x, y, viWidth, y);
            g1.FillPath(new SolidBrush(color), graphicsPath1);
            g1.FillEllipse(new SolidBrush(color), ix1 - iy1, y, 2 * iy1, 2 * iy1);

			g1.Dispose();
			
			rgBmp[2] = new Bitmap(bmp1.Width, bmp1.Height);
			Graphics gMask2 = Graphics.FromImage(rgBmp[2]);
			rect = new Rectangle(0, 0, bmp1.Width, bmp1.Height);
			rectTo = new Rectangle(0, 0, bmp1.Width, bmp1.Height);
			gMask2.DrawImage(bmp1, rectTo, rect, GraphicsUnit.Pixel);
			gMask2.Dispose();
			
			bmp1.RotateFlip(RotateFlipType.Rotate180FlipNone);

			rgBmp[3] = new Bitmap(bmp1.Width, bmp1.Height);
			Graphics gTemp3 = Graphics.FromImage(rgBmp[3]);
			gTemp3.DrawImage(bmp1, rectTo, rect, GraphicsUnit.Pixel);
			gTemp3.Dispose();
			Color color1;
			
			viI = 0;
			Random rndVyrez = new Random(System.DateTime.Now.Millisecond);
			// For each pair of neighbours k, k+1 in a row, the 2 × iDx strip at their border is
			// split by the mask. The shape goes to piece k+1 and the rest to piece k. Pixels a
			// piece gives up are painted with color.
			for (int j = 0; j < viY1; j++)
			{
				for (int k = 0; k < viX1 - 1; k++)
				{
					// A random choice of where the strip is taken from: even takes it from k's
					// right edge, odd from k+1's left edge. Either way the shape ends up with k+1.
					viJ = rndVyrez.Next(0, 2);
					if (viJ % 2 == 0)
					{
						rect = new Rectangle(0, 0, rgImg[k, j].Width, viHeight);
						rectTo = new Rectangle(0, 0, rgImg[k, j].Width, viHeight);
                        Bitmap bmpTemp0 = new Bitmap(rgImg[k, j].Width, viHeight);
                        Bitmap bmpTemp1 = new Bitmap(rgImg[k, j].Width, viHeight);
						Graphics gTemp0 = Graphics.FromImage(bmpTemp0);
						gTemp0.DrawImage(rgImg[k, j], rectTo, rect, GraphicsUnit.Pixel);
						gTemp0.Dispose();
						Graphics gTemp1 = Graphics.FromImage(bmpTemp1);
						gTemp1.DrawImage(rgImg[k, j], rectTo, rect, GraphicsUnit.Pixel);
						gTemp1.Dispose();

						for (x = 0; x < viHeight; x++)
						{
							for (y = 0; y < 2 * iDx; y++)
							{
								color1 = rgBmp[1].GetPixel(y, x);
								// A red channel above 128 means the pixel is inside the mask
								// shape.
								if (color1.R > 128)
								{
									bmpTemp0.SetPixel(bmpTemp0.Width - 2 * iDx + y, x, color);
								}
							}
						}

						rgImg[k, j] = bmpTemp0;
						gTemp1.Dispose();

						// k+1 grows 2 × iDx to the left, and its home position moves left by as
						// much, so the strip lies over k's right edge.
						Bitmap bmpTemp2 = new Bitmap(rgImg[k + 1, j].Width + 2 * iDx, viHeight);
						rgImageLeftTop[k + 1, j, 0] = rgImageLeftTop[k + 1, j, 0] - 2 * iDx;
						
						Graphics gTemp2 = Graphics.FromImage(bmpTemp2);
						
						rect = new Rectangle(bmpTemp1.Width - 2 * iDx, 0, 2 * iDx, viHeight);
						rectTo = new Rectangle(0, 0, 2 * iDx, viHeight);
						gTemp2.DrawImage(bmpTemp1, rectTo, rect, GraphicsUnit.Pixel);
						
						rect = new Rectangle(0, 0, rgImg[k + 1, j].Width, viHeight);
						rectTo = new Rectangle(2 * iDx, 0, rgImg[k + 1, j].Width, viHeight);
						
						gTemp2.DrawImage(rgImg[k + 1, j], rectTo, rect, GraphicsUnit.Pixel);


						for (x = 0; x < viHeight; x++)
						{
							for (y = 0; y < 2 * iDx; y++)
							{
								color1 = rgBmp[1].GetPixel(y, x);
								if (color1.R < 128)
								{
									bmpTemp2.SetPixel(y, x, color);
								}
							}
						}
						gTemp2.Dispose();
						rgImg[k + 1, j] = bmpTemp2;
						
					}
					else
					{
						// k grows 2 × iDx to the right, over k+1's first columns; k+1 keeps its
						// size and position.
						Bitmap bmpTemp0 = new Bitmap(rgImg[k, j].Width + 2 * iDx, viHeight);
						Graphics gTemp0 = Graphics.FromImage(bmpTemp0);
						rect = new Rectangle(0, 0, rgImg[k, j].Width, viHeight);
						rectTo = new Rectangle(0, 0, rgImg[k, j].Width, viHeight);
						
						gTemp0.DrawImage(rgImg[k, j], rectTo, rect, GraphicsUnit.Pixel);
						rect = new Rectangle(0, 0, 2 * iDx, viHeight);
						rectTo = new Rectangle(rgImg[k, j].Width, 0, 2 * iDx, viHeight);
						gTemp0.DrawImage(rgImg[k + 1, j], rectTo, rect, GraphicsUnit.Pixel);

						for (x = 0; x < viHeight; x++)
						{
							for (y = 0; y < 2 * iDx; y++)
							{
								color1 = rgBmp[1].GetPixel(y, x);
								if (color1.R > 128)
								{
									bmpTemp0.SetPixel(bmpTemp0.Width - 2 * iDx + y, x, color);
								}
							}
						}

						gTemp0.Dispose();
						
						rgImg[k, j] = bmpTemp0;

						rect = new Rectangle(0, 0, rgImg[k + 1, j].Width, viHeight);
						rectTo = new Rectangle(0, 0, rgImg[k + 1, j].Width, viHeight);
                        Bitmap bmpTemp1 = new Bitmap(rgImg[k + 1, j].Width, viHeight);
						Graphics gTemp1 = Graphics.FromImage(bmpTemp1);
						gTemp1.DrawImage(rgImg[k + 1, j], rectTo, rect, GraphicsUnit.Pixel);
						gTemp1.Dispose();
						for (x = 0; x < viHeight; x++)
						{
							for (y = 0; y < 2 * iDx; y++)
							{
								color1 = rgBmp[1].GetPixel(y, x);
								if (color1.R < 128)
								{
									bmpTemp1.SetPixel(y, x, color);
								}
							}
						}

						rgImg[k + 1, j] = bmpTemp1;
						gTemp1.Dispose();
					}
				}
			}

			viI = 0;

			for (int y0 = 0; y0 < viY1; y0++)
			{
				for (int x0 = 0; x0 < viX1; x0++)
				{
					pbrg[x0, y0] = new PictureBox();
					pbrg[x0, y0].Width = rgImg[x0, y0].Width;
					pbrg[x0, y0].Height = rgImg[x0, y0].Height;
					pbrg[x0, y0].Left = rgImageLeftTop[x0, y0, 0];
					// Heights all stay viHeight, so this equals rgImageLeftTop[x0, y0, 1].
					pbrg[x0, y0].Top = y0 * rgImg[x0, y0].Height;
					pbrg[x0, y0].Tag = viI;
					pbrg[x0, y0].SizeMode = PictureBoxSizeMode.StretchImage;
					pbrg[x0, y0].MouseDown += new MouseEventHandler(pictureBox1_MouseDown);
					pbrg[x0, y0].MouseMove += new System.Windows.Forms.MouseEventHandler(pictureBox1_MouseMove);
					pbrg[x0, y0].MouseUp += new System.Windows.Forms.MouseEventHandler(pictureBox1_MouseUp);
					pbrg[x0, y0].Image = rgImg[x0, y0];

					// This is passed the same color that marks cut-away pixels.
					BitmapRegion.CreateControlRegion(pbrg[x0, y0], rgImg[x0, y0] as System.Drawing.Bitmap, color);

					viI++;

				}
			}

			for (int x0 = 0; x0 < viX1; x0++)
			{
				for (int y0 = 0; y0 < viY1; y0++)
				{
					panel1.Controls.Add(pbrg[x0, y0]);
				}
			}
			viB++;
        }

		/// <summary>
		/// Checks only the level button whose Tag equals viNumUr. Items without a Tag are skipped
		/// through the caught exception. A Tag that is not a number makes int.Parse throw out of
		/// this method.
		/// </summary>
		private void vSetNumUr()
		{
			string tss;
			int viI=0;
			for (int i = 0; i < toolStrip2.Items.Count; i++)
			{
				s = toolStrip2.Items[i].GetType().Name;
				try
				{
					tss = toolStrip2.Items[i].Tag.ToString();
				}
				catch (Exception)
				{
					tss = string.Empty;
				}
				if (s == "ToolStripButton" && !string.IsNullOrEmpty(tss))
				{
					viI = int.Parse(tss);
					if (viI >= 1 && viI <= 10)
					{
						if (viI == viNumUr)
						{
							((ToolStripButton)toolStrip2.Items[i]).Checked = true;
						}
						else
						{
							((ToolStripButton)toolStrip2.Items[i]).Checked = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Maps the checked level button to its grid and icon (columns × rows): 1 → 4×4, 2 → 5×5, 3
		/// → 5×6, 4 → 6×6, 5 → 6×7, 6 → 7×7, 7 → 8×7, 8 → 8×8, 9 → 9×9, 10 → 10×10. imageList2
		/// holds one pair per level: the even index is plain and the odd index is selected.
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
				viX1 = 9;
				viY1 = 9;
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
			if (viNumUr == 0)
			{
				rb1.Checked = true;
			}
		}

		/// <summary>
		/// Re-sets the tooltips and title and redraws the grid on every paint. The first paint
		/// after Load starts timer1, which loads the picture.
		/// </summary>
		private void panel1_Paint(object sender, PaintEventArgs e)
		{
			if (fmParent.enRu.Checked)
			{
				rb1.ToolTipText = "Level 1";
				rb2.ToolTipText = "Level 2";
				rb3.ToolTipText = "Level 3";
				rb4.ToolTipText = "Level 4";
				rb5.ToolTipText = "Level 5";
				rb6.ToolTipText = "Level 6";
				rb7.ToolTipText = "Level 7";
				rb8.ToolTipText = "Level 8";
				rb9.ToolTipText = "Level 9";
				rb10.ToolTipText = "Sport Level";
				bStart.ToolTipText = "Start";
				bStop.ToolTipText = "Stop";
				bView.ToolTipText = "View Image";
				bCheck.ToolTipText = "Check";
				bItog.ToolTipText = "Resume";
				toolStripButton1.ToolTipText = "Exit from game";
				this.Text = "Figured Puzzle";
			}
			else
			{
				rb1.ToolTipText = "Уровень 1";
				rb2.ToolTipText = "Уровень 2";
				rb3.ToolTipText = "Уровень 3";
				rb4.ToolTipText = "Уровень 4";
				rb5.ToolTipText = "Уровень 5";
				rb6.ToolTipText = "Уровень 6";
				rb7.ToolTipText = "Уровень 7";
				rb8.ToolTipText = "Уровень 8";
				rb9.ToolTipText = "Уровень 9";
				rb10.ToolTipText = "Спорт-уровень";
				bStart.ToolTipText = "Старт";
				bStop.ToolTipText = "Стоп";
				bView.ToolTipText = "Посмотреть картинку";
				bCheck.ToolTipText = "Проверить";
				bItog.ToolTipText = "Итоги";
				toolStripButton1.ToolTipText = "Выход из игры";
				this.Text = "Паззлы фигурные";

			}
			vGridPaint();

			if (fStartPr)
			{
				fStartPr = false;
				fRepeat = true;
				bFromMemory.ToolTipText = fmParent.strImageFrom;
				timer1.Enabled = true;
			}


        }

		/// <summary>
		/// Draws the red cell grid over the right half and recomputes viWidth and viHeight. Hit
		/// testing in the mouse handlers relies on these matching the cut in timer3_Tick.
		/// </summary>
		private void vGridPaint()
		{
            
			Graphics g = panel1.CreateGraphics();
			g.Clear(fmParent.objBackColorPane);

			Pen pen = new Pen(Color.Red, 2);
			viHeight = panel1.Height / viY1;
			viWidth = panel1.Width /2 / viX1;
			SolidBrush br = new SolidBrush(fmParent.objBackColorPane);
			g.FillRectangle(br, 0, 0, panel1.Width, panel1.Height);
			for (int x = 0; x < viX1; x++)
			{
				for (int y = 0; y < viY1; y++)
				{
					// The top row is drawn from y = 1 and the last column is one pixel narrower,
					// which pulls the outer edges of the 2-pixel border inward.
					if (y == 0 && x == viX1 - 1)
					{
						g.DrawRectangle(pen, panel1.Width / 2 + x * viWidth, 1, viWidth - 1, viHeight);
					}
					else if (x == viX1 - 1)
					{
						g.DrawRectangle(pen, panel1.Width / 2 + x * viWidth, y * viHeight, viWidth - 1, viHeight);
					}
					else if (y == 0)
					{
						g.DrawRectangle(pen, panel1.Width / 2 + x * viWidth, 1, viWidth, viHeight);
					}
					else
					{
						g.DrawRectangle(pen, panel1.Width / 2 + x * viWidth, y * viHeight, viWidth, viHeight);
					}
				}
			}
			br.Dispose();
			pen.Dispose();
			g.Dispose();
		}
		/// <summary>
		/// timer1 does three one-shot jobs: it maximises once after Load, locks the parent's size
		/// and loads the picture after the first paint, and applies a pending rotation.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			if (fIcon)
			{
				fIcon = false;
				WindowState = FormWindowState.Maximized;
			}
           if (fRepeat)
			{
				timer1.Enabled = false;
				// Changing the width and back makes the parent run its resize handling before its
				// size is locked to the current one.
				fmParent.Width++;
				fmParent.Width--;
				fRepeat = false;

                fmParent.MaximumSize = new System.Drawing.Size(fmParent.Width, fmParent.Height);
                fmParent.MinimumSize = new System.Drawing.Size(fmParent.Width, fmParent.Height);

                vLoadFiles(0, string.Empty);
			}
            
			if (fRotate)
			{
				fRotate = false;
				// SenderTemp is the piece last right-clicked. 1 turns it 270°, 2 turns it 90° and
				// 3 turns it 180°.
				switch (viRotate)
				{
					case 1:
						((PictureBox)(SenderTemp)).Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
						((PictureBox)(SenderTemp)).SizeMode = PictureBoxSizeMode.StretchImage;
						break;
					case 2:
						((PictureBox)(SenderTemp)).Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
						((PictureBox)(SenderTemp)).SizeMode = PictureBoxSizeMode.StretchImage;
						break;
					case 3:
						((PictureBox)(SenderTemp)).Image.RotateFlip(RotateFlipType.Rotate180FlipNone);
						((PictureBox)(SenderTemp)).SizeMode = PictureBoxSizeMode.StretchImage;
						break;
				}
				viRotate = 0;
				((PictureBox)(SenderTemp)).Invalidate();
				this.Invalidate();
			}
        }
		/// <summary>
		/// Pieces can only be dragged while a round runs; bStart.Enabled is true exactly when no
		/// round is running.
		/// </summary>
		private void pictureBox1_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				SenderTemp = sender;
			}
			if (bStart.Enabled)
			{
				return;
			}
			fDrag = true;
            ((PictureBox)(sender)).BringToFront();

			viTag = int.Parse(((PictureBox)(sender)).Tag.ToString());
			// A left edge no more than 5 pixels before the middle counts as a piece already on the
			// board. Its cell comes from its centre: with panel1 960 wide and cells 120 wide, Left
			// 600 and Width 120 give (660 − 480) / 120 = column 1.
			if (((PictureBox)(sender)).Left >= panel1.Width / 2 - 5)
			{
				viPosAltX = ((PictureBox)(sender)).Left;
				viPosAltY = ((PictureBox)(sender)).Top;
				viXAlt = ((viPosAltX + ((PictureBox)(sender)).Width / 2 - panel1.Width / 2)) / viWidth;
                viYAlt = (viPosAltY + ((PictureBox)(sender)).Height / 2) / viHeight;
				fBeginDragAlt = true;
			}
			else
			{
				// Otherwise remember the left-half slot to return to after an invalid drop.
				fBeginDragAlt = false;
				viPosAltX = 0;
				viPosAltY = 0;
				viPosNewX = ((PictureBox)(sender)).Left; 
				viPosNewY = ((PictureBox)(sender)).Top; 
			}
		}
		/// <summary>
		/// e is relative to the piece, so subtracting half its size keeps the piece's centre on the
		/// cursor, less point. The first move frees the board cell the piece held.
		/// </summary>
		private void pictureBox1_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!fDrag)
			{
				return;
			}
			PictureBox pb = (PictureBox)sender;
            viY = e.Y;
            viX = e.X;
            pb.Top = pb.Top + (e.Y - point.Y - pb.Height / 2);
            pb.Left = pb.Left + (e.X - point.X - pb.Width / 2);
			for (int i = 0; i < virgPlaceTempWork.Length; i++)
			{
				if (virgPlaceTempWork[i] == viTag)
				{
					virgPlaceTempWork[i] = -1;
					break;
				}
			}
		}

		/// <summary>
		/// Drops by the piece's centre. Outside the board the piece goes back to its left-half slot
		/// if it came from there or was dropped left of the middle; otherwise it goes back to its
		/// old cell. On an empty cell it snaps into place and is recorded. On an occupied cell it
		/// goes back the same way. The board is then redrawn and checked silently.
		/// </summary>
		private void pictureBox1_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if (!fDrag)
				{
                    return;
				}
                fDrag = false;
				int x, y, viCell, viX0, viY0, i, j, viIx, viIy, xx;
				bool fU;
                x = ((PictureBox)(sender)).Left + ((PictureBox)(sender)).Width / 2;
				y = ((PictureBox)(sender)).Top + ((PictureBox)(sender)).Height / 2;
				
				if ((x < panel1.Width / 2 || x >= panel1.Width / 2 + viX1 * viWidth || y < 0 || y >= viY1 * viHeight))
				{
                    

                    if (!fBeginDragAlt)
					{
                        ((PictureBox)(sender)).Top = viPosNewY;
                        ((PictureBox)(sender)).Left = viPosNewX;
                    }
					else
					{
						if (x < panel1.Width / 2 - 5)
						{
                            virgPlaceTempWork[viYAlt * viX1 + viXAlt] = -1;
                            viCell = int.Parse(((PictureBox)(sender)).Tag.ToString());
                            for (int i1 = 0; i1 < viX1 * viY1; i1++)
							{
								if (viCell == virgPlaceTemp[i1])
								{
									viY0 = i1 / viX1;
									viX0 = i1 - viY0 * viX1;
									((PictureBox)(sender)).Top = viY0 * viHeight;
									((PictureBox)(sender)).Left = viX0 * viWidth;
								}
							}
						}
						else
						{
                            ((PictureBox)(sender)).Top = viPosAltY;
                            ((PictureBox)(sender)).Left = viPosAltX;
                            virgPlaceTempWork[viYAlt * viX1 + viXAlt] = viTag;
                        }
						fBeginDragAlt = false;
					}
				}
				else
				{
                    // The cell index is viIy * viX1 + viIx, the same numbering as the tags.
                    viIx = (x - panel1.Width / 2) / viWidth;
					viIy = y / viHeight;
					if (virgPlaceTempWork[viIy * viX1 + viIx] == -1)
					{
						for (j = 0; j < virgPlaceTempWork.Length; j++)
						{
							if (virgPlaceTempWork[j] == viTag)
							{
								virgPlaceTempWork[j] = -1;
                                break;
							}
						}
						fU = false;
						for (int i2 = 0; i2 < viY1; i2++)
						{
							for (xx = 0; xx < viX1; xx++)
							{
								// Snaps to the stored position of the piece whose home is the drop
								// cell.
								if (rgImageLeftTop[xx, i2, 3] == viIx && 
                                    rgImageLeftTop[xx, i2, 4] == viIy)
								{
									((PictureBox)sender).Left = rgImageLeftTop[xx, i2, 0];
									((PictureBox)sender).Top = rgImageLeftTop[xx, i2, 1];
									fU = true;
								}
							}
							if (fU)
							{
								break;
							}
						}
						if (fBeginDragAlt)
						{
							for (j = 0; j < virgPlaceTempWork.Length; j++)
							{
								if (virgPlaceTempWork[j] == viTag)
								{
									virgPlaceTempWork[j] = -1;
                                    break;
								}

							}
							fBeginDragAlt = false;
						}
						//меняем позицию вырезанного квадратика...
						virgPlaceTempWork[viIy * viX1 + viIx] = int.Parse(((PictureBox)sender).Tag.ToString());
					}
					else
					{
						if (!fBeginDragAlt)
						{
                            ((PictureBox)(sender)).Top = viPosNewY;
                            ((PictureBox)(sender)).Left = viPosNewX;
                        }
						else
						{
                            ((PictureBox)(sender)).Top = viPosAltY;
                            ((PictureBox)(sender)).Left = viPosAltX;
                            virgPlaceTempWork[viYAlt * viX1 + viXAlt] = viTag;
							fBeginDragAlt = false;
						}
          
					}
				}
				this.vGridPaint();
              vCheckRez(0);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The puzzle is solved when every cell holds the piece whose tag equals the cell's index.
		/// gde 1 (the Check button) reports a failure; gde 0, used after each drop, stays silent.
		/// </summary>
		private void vCheckRez(int gde)
		{
			// Проверяем верность решения задачи
			bool fPr = true;
			for (int i = 0; i < viX1 * viY1; i++)
			{
				if (virgPlaceStart[i] != virgPlaceTempWork[i])
				{
					fPr = false;
					break;
				}
			}
			if (fPr)
			{
				fmParent.vSound();
				this.vRez();
			}
			else
			{
				if (gde == 1)
				{
					if (fmParent.enRu.Checked)
					{
						MessageBox.Show(" The task is not yet resolved or is not true!!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
					else
					{
                        MessageBox.Show(" Задача не решена или решена не верно!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }        
                }
			}
		}




        /// <summary>
        /// With fBlock set, only the index is stored. Otherwise the board is cleared and the new
        /// theme's pictures are listed with none selected, so Start stays off until a picture is
        /// chosen.
        /// </summary>
        private void cbTheme_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			viSelThemeIndPr = cbTheme.SelectedIndex;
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
		/// Any selection enables Start, even while fBlock holds back loading.
		/// </summary>
		private void cbImage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			bStart.Enabled = true;
			bStop.Enabled = false;
			viSelImageIndPr = cbImage.SelectedIndex;
			if (fBlock)
			{
				return;
			}
			vLoadFiles(0, string.Empty);
		}

		/// <summary>
		/// Shared Click handler for all ten level buttons; the button's Tag is the level. The grid
		/// size must be updated before the repaint and the new cut.
		/// </summary>
		private void rb1_Click(object sender, System.EventArgs e)
		{
			viNumUr = int.Parse(((ToolStripButton)sender).Tag.ToString());
			vSetNumUr();
			vChecked();
            vGridPaint();
            if (fBlock)
			{
				return;
			}
			vLoadFiles(0, string.Empty);
			vStopGame();
			bStart.Enabled = true;
		}

		/// <summary>
		/// Sets up a round: an empty board, the identity solution, a shuffled left-half layout and
		/// a reset clock.
		/// </summary>
		private void bStart_Click(object sender, System.EventArgs e)
		{
			bStart.Enabled = false;
			bStop.Enabled = true;
            
			virgPlaceStart = new int[viX1 * viY1];
			virgPlaceTemp = new int[viX1 * viY1];
			virgPlaceTempWork = new int[viX1 * viY1];

			viI = 0;
			for (int i = 0; i < viX1 * viY1; i++)
			{
				virgPlaceTempWork[i] = -1;
				virgPlaceStart[i] = viI;
				virgPlaceTemp[i] = viI;
				viI++;
            }
			Random rndRebus = new Random(System.DateTime.Now.Millisecond);
			viI = 0;
			// Makes viX1 × viY1 random swaps; drawing the same position twice skips that round.
			for (int i = 0; i < viX1 * viY1; i++)
			{
				int e1 = rndRebus.Next(0, viX1 * viY1);
				int e0 = rndRebus.Next(0, viX1 * viY1);
				if (e1 != e0)
				{
					int k = virgPlaceTemp[e1];
					virgPlaceTemp[e1] = virgPlaceTemp[e0];
					virgPlaceTemp[e0] = k;
				}
            }
			// Every control in panel1 is taken to be a piece PictureBox; any other control would
			// fail the cast.
			for (int i = 0; i < panel1.Controls.Count; i++)
			{
				int vy = int.Parse(((PictureBox)panel1.Controls[i]).Tag.ToString());
				for (int j = 0; j < viX1 * viY1; j++)
				{

					if (virgPlaceTemp[j] == vy)
					{
						int viY0 = j / viX1;
						int viX0 = j - viY0 * viX1;
                        // Left-half slots use the plain cell grid from x = 0, so widened pieces
                        // overlap their neighbours.
                        panel1.Controls[i].Top = viY0 * viHeight;
                        panel1.Controls[i].Left = viX0 * viWidth;
                        break;
                    }
				}
			}
			vGridPaint();

            // timer2 shows the time since dt while Start is disabled.
            dt = System.DateTime.Now;
            ts = System.DateTime.Now - System.DateTime.Now;
        }

        /// <summary>
        /// Ends the round: removes the pieces, re-lists the bank pictures (which reloads the
        /// selected one) and clears the from-disk flag.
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
        }
		private void bStop_Click(object sender, System.EventArgs e)
		{
			vStopGame();
   		}

        /// <summary>
        /// Minutes come from whole TotalMinutes, so they can pass 59. For example, 75 s shows as
        /// 01m.15s.
        /// </summary>
        private void timer2_Tick(object sender, System.EventArgs e)
        {
            if (!bStart.Enabled)
            {
                ts = System.DateTime.Now - dt;
                if (fmParent.enRu.Checked)
				{
					Label1.Text = "Time of game: " + 
						((int)ts.TotalMinutes).ToString("00") + "m." + 
						ts.Seconds.ToString("00") + "s.";
				}
				else
				{
					Label1.Text = "Время игры: " +
						((int)ts.TotalMinutes).ToString("00") + "м." +
						ts.Seconds.ToString("00") + "с.";
                }
			}

        }
		private void bCheck_Click(object sender, System.EventArgs e)
		{
			if (bStart.Enabled)
			{
				return;
			}
			vCheckRez(1);
		}

		/// <summary>
		/// A picture opened from disk (fDisk) is not scored; the player may save a copy into the
		/// picture bank instead. Otherwise the time goes into a best-10 table kept per game, level,
		/// rotation, theme and picture.
		/// </summary>
		private void vRez()
		{
			bStart.Enabled = true;
			bStop.Enabled = false;
			if (fDisk)
			{
				if (fmParent.enRu.Checked)
				{
					s = " The picture is completed!! The result is not fixed!! \n, For fixing the result of a need to save the picture to the installation directory of the Bank of images of the program. Save??";
					if (MessageBox.Show(s,
						"Question", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					{
						return;
					}
				}
				else
				{
					s = " Задача решена!! Результат не фиксируется!! \n, Для фиксации результата по данному рисунку необходимо сохранить картинку в директорию базы рисунков программы. Сохранить??";
					if (MessageBox.Show(s,
						"Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
					{
						return;
					}
				}
				// The filter keeps the source extension; for example, '.jpg' gives 'Files
				// *.jpg|*.jpg'.
				saveFileDialog1.Filter = "Files *" + Path.GetExtension(sTempFile) + "|*" + Path.GetExtension(sTempFile);
				saveFileDialog1.InitialDirectory = (fmParent.sCurDir + "\\Images");
				if (saveFileDialog1.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				using (Image img1 = Image.FromFile(sTempFile))
				{
					img1.Save(saveFileDialog1.FileName);
				}
			}
			else
			{
				int viMin = (int)ts.TotalMinutes;
				int viSec = ts.Seconds;
				// This is the total in seconds, e.g. 2 min 5 s is 125; the table ranks rows by
				// mint*60+secd.
				int viItog = viMin * 60 + viSec;
				// Recuts the picture; the new pieces sit in their home cells and show the whole
				// picture.
				vLoadFiles(0, string.Empty);

				// Write Rez
				string s;
                string[] srg;
				DataRow[] drgRows;
				// Single quotes are doubled so the player's name stays one SQL string literal.
				string sGamerSql = (fmParent.sGamer ?? string.Empty).Replace("'", "''");

				s = "Select * from rez where game=3 and Rotate=0 and level = " + 
					viNumUr.ToString() + " and theme=" + cbTheme.SelectedIndex + 
                    " and Img=" + cbImage.SelectedIndex + " order by mint,secd";

				sqliteclass1 = new sqliteclass();

				// With fewer than 10 stored times, the new one is always added.
				if (sqliteclass1.drExecute(fmParent.sPath, s).Length < 10)
				{
					s = "insert into rez (game,FIO,level,Rotate,Theme,Img,mint,secd) values(3,'" +
						sGamerSql + "'," + viNumUr + "," + sRotate + "," +
						cbTheme.SelectedIndex + "," + cbImage.SelectedIndex + "," + 
                        viMin + "," +  viSec + ")";
					
                    if (sqliteclass1.iExecuteNonQuery(fmParent.sPath, s, 1) != 1)
					{

						if (fmParent.enRu.Checked)
						{
							MessageBox.Show(" Error adding in the results of Your record - he came in the top 10 best!!", 
                                "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
						else
						{
							MessageBox.Show(" Ошибка добавления в таблицу результатов Вашего рекорда - он вошел в 10ку лучших!!", 
                                "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        sqliteclass1 = null;
						return;
					}
				}
				else
				{
					viI = 0;
					// With a full table, find the slowest stored total. If it is slower than this
					// round, every row with that total is removed and this round is added; for
					// example, slowest 95 s and this round 80 s. Ties at the slowest time remove
					// several rows at once.
					s = "Select max(mint*60+secd) as maxik from rez " +
						" where game=3 and level = " + viNumUr.ToString() + " and Rotate=" + sRotate + 
                        " and Img= " + cbImage.SelectedIndex + " and theme= " + cbTheme.SelectedIndex + 
                        " order by mint,secd";
					
                    drgRows = sqliteclass1.drExecute(fmParent.sPath, s);

					if (drgRows != null && drgRows.Length > 0)
					{
					foreach (DataRow drgRow in drgRows)
					{
						viI = int.Parse(drgRow["maxik"].ToString());
					}
					// A slowest total of 0 leaves the table as it is.
					if (viI != 0)
					{
						if (viI > viItog)
						{
							s = "Delete from rez " +
								" where game=3 and level = " + viNumUr.ToString() + 
								" and (mint*60+secd)= " + viI.ToString() + 
								" and Rotate=" + sRotate + 
                                " and Img= " + cbImage.SelectedIndex + 
                                " and theme= " + cbTheme.SelectedIndex;
							
                            if (sqliteclass1.iExecuteNonQuery(fmParent.sPath, s, 1) < 1)
							{
								if (fmParent.enRu.Checked)
								{
									MessageBox.Show(" Error removing from the result table row with the minimum value!!", 
                                        "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
								else
								{
									MessageBox.Show(" Ошибка удаления из таблицы результатов строки с минимальным значением!!", 
                                        "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                sqliteclass1 = null;
								return;
							}
							s = "insert into rez (game,FIO,level,Rotate,theme,Img,mint,secd) values(3,'" +
								sGamerSql + "'," + viNumUr + "," + sRotate + "," +
									cbTheme.SelectedIndex + "," + cbImage.SelectedIndex + "," + 
                                    viMin + "," +  viSec + ")";
							
							if (sqliteclass1.iExecuteNonQuery(fmParent.sPath, s, 1) < 1)
							{
								if (fmParent.enRu.Checked)
								{
									MessageBox.Show(" Error adding in the results of Your record - he came in the top 10 best!!", 
                                        "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
								else
								{
									MessageBox.Show(" Ошибка добавления в результаты вашего рекорда - он пришел в ТОП-10 лучших!!", 
                                        "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                sqliteclass1 = null;
								return;
							}
						}
					}
					}
				}
                s = "Select * from rez where game=3 and level = " +
                    viNumUr.ToString() + " and Rotate= " + sRotate + 
                    " and Img="  + cbImage.SelectedIndex.ToString() + 
                    " and Theme=" + cbTheme.SelectedIndex.ToString() + 
                    " order by mint,secd";

                drgRows = sqliteclass1.drExecute(fmParent.sPath, s);

                if (drgRows == null || drgRows.Length < 1)
				{
					if (fmParent.enRu.Checked)
					{
						MessageBox.Show(" Error reading results from table base!!", 
                            "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
					else
					{
						MessageBox.Show(" Ошибка чтения из таблиц базв данных!!", 
                            "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    sqliteclass1 = null;
					return;
				}
				// Hands over to the results view; FormClosing will then not restore the parent.
				viBlock = 1;
                
                fmParent.CreateResultat(3, drgRows, viNumUr, sRotate, 
                    cbTheme.SelectedIndex, cbImage.SelectedIndex);
            }
		}

		/// <summary>
		/// Shows the stored times for the current level, theme and picture.
		/// </summary>
		private void bItog_Click(object sender, System.EventArgs e)
		{
			string s;
			sqliteclass SQCreate = new sqliteclass();
            DataRow[] drgRows;
			
            s = "Select * from rez where game=3 and level = " + 
                viNumUr.ToString() + " and Rotate= " + sRotate + 
                " and Img=" + cbImage.SelectedIndex.ToString() + 
                " and Theme=" + cbTheme.SelectedIndex.ToString() + 
                " order by mint,secd";
                
			drgRows = SQCreate.drExecute(fmParent.sPath, s);
            
            if (drgRows == null || drgRows.Length < 1)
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
            SQCreate = null;
			viBlock = 1;

			fmParent.CreateResultat(3, drgRows, viNumUr, sRotate, 
                cbTheme.SelectedIndex, cbImage.SelectedIndex);
		}

		private void bView_Click(object sender, System.EventArgs e)
		{
			ImageView imageView1 = new ImageView(sTempFile, fmParent);
            imageView1.ShowDialog();
		}

        /// <summary>
        /// Opens a picture from any folder. It can be played but is not scored (fDisk), and its
        /// folder is remembered through iRegistry(2). Cancelling offers to clear the board.
        /// </summary>
        private void bFromMemory_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.InitialDirectory = sDirFiles;

            if (fmParent.enRu.Checked)
            {
                openFileDialog1.Filter = "All Image Files|*.bmp;*.jpeg;*.jpg;*.jfif;*.png;*.tif;*.tiff|Windows Bitmap (*.bmp)|*.bmp|JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg;*.jfif|Portable Network Graphics (*.png)|*.png|Tag Image File Format (*.tif)|*.tif;*.tiff";
            }
            else
            {
                openFileDialog1.Filter = "Все файлы рисунков|*.bmp;*.jpeg;*.jpg;*.jfif;*.png;*.tif;*.tiff|Windows bmp формат (*.bmp)|*.bmp|JPEG формат (*.jpg)|*.jpg;*.jpeg;*.jfif|PNG формат (*.png)|*.png|TIF Format (*.tif)|*.tif;*.tiff";
            }
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                sTempFile = openFileDialog1.FileName;
                fDisk = true;
                sDirFiles = Path.GetDirectoryName(sTempFile);
                iRegistry(2);
                vLoadFiles(1, openFileDialog1.FileName);
                return;
            }
            
            if (fmParent.enRu.Checked)
            {
                if (MessageBox.Show("You have not Selected a file.\n Clear working field?", 
                    "Guestion", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
            }
            else
            {
                if (MessageBox.Show("Вы не выбрали файл.\n Очистить рабочее поле?", 
                    "Вопрос", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
            }


            panel1.Controls.Clear();
        }

        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Figures_Puzzle));
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.rb1 = new System.Windows.Forms.ToolStripButton();
            this.rb2 = new System.Windows.Forms.ToolStripButton();
            this.rb3 = new System.Windows.Forms.ToolStripButton();
            this.rb4 = new System.Windows.Forms.ToolStripButton();
            this.rb5 = new System.Windows.Forms.ToolStripButton();
            this.rb6 = new System.Windows.Forms.ToolStripButton();
            this.rb7 = new System.Windows.Forms.ToolStripButton();
            this.rb8 = new System.Windows.Forms.ToolStripButton();
            this.rb9 = new System.Windows.Forms.ToolStripButton();
            this.rb10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bStart = new System.Windows.Forms.ToolStripButton();
            this.bStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bCheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bItog = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cbTheme = new System.Windows.Forms.ToolStripComboBox();
            this.cbImage = new System.Windows.Forms.ToolStripComboBox();
            this.bFromMemory = new System.Windows.Forms.ToolStripButton();
            this.Label1 = new System.Windows.Forms.ToolStripLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "b10.png");
            this.imageList2.Images.SetKeyName(1, "b1.png");
            this.imageList2.Images.SetKeyName(2, "b20.png");
            this.imageList2.Images.SetKeyName(3, "b2.png");
            this.imageList2.Images.SetKeyName(4, "b30.png");
            this.imageList2.Images.SetKeyName(5, "b3.png");
            this.imageList2.Images.SetKeyName(6, "b40.png");
            this.imageList2.Images.SetKeyName(7, "b4.png");
            this.imageList2.Images.SetKeyName(8, "b50.png");
            this.imageList2.Images.SetKeyName(9, "b5.png");
            this.imageList2.Images.SetKeyName(10, "b60.png");
            this.imageList2.Images.SetKeyName(11, "b6.png");
            this.imageList2.Images.SetKeyName(12, "b70.png");
            this.imageList2.Images.SetKeyName(13, "b7.png");
            this.imageList2.Images.SetKeyName(14, "b80.png");
            this.imageList2.Images.SetKeyName(15, "b8.png");
            this.imageList2.Images.SetKeyName(16, "b901.png");
            this.imageList2.Images.SetKeyName(17, "b90.png");
            this.imageList2.Images.SetKeyName(18, "bS0.png");
            this.imageList2.Images.SetKeyName(19, "bS.png");
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStrip2
            // 
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rb1,
            this.rb2,
            this.rb3,
            this.rb4,
            this.rb5,
            this.rb6,
            this.rb7,
            this.rb8,
            this.rb9,
            this.rb10,
            this.toolStripSeparator1,
            this.bStart,
            this.bStop,
            this.toolStripSeparator2,
            this.bView,
            this.toolStripSeparator3,
            this.bCheck,
            this.toolStripSeparator4,
            this.bItog,
            this.toolStripSeparator5,
            this.toolStripButton1});
            this.toolStrip2.Location = new System.Drawing.Point(0, 27);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(963, 35);
            this.toolStrip2.TabIndex = 4;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // rb1
            // 
            this.rb1.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb1.Checked = true;
            this.rb1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb1.Image = ((System.Drawing.Image)(resources.GetObject("rb1.Image")));
            this.rb1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb1.Margin = new System.Windows.Forms.Padding(0);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(32, 35);
            this.rb1.Tag = "1";
            this.rb1.ToolTipText = "Level 1";
            this.rb1.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb2
            // 
            this.rb2.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb2.Checked = true;
            this.rb2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb2.Image = ((System.Drawing.Image)(resources.GetObject("rb2.Image")));
            this.rb2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb2.Margin = new System.Windows.Forms.Padding(0);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(32, 35);
            this.rb2.Tag = "2";
            this.rb2.ToolTipText = "Level 2";
            this.rb2.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb3
            // 
            this.rb3.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb3.Checked = true;
            this.rb3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb3.Image = ((System.Drawing.Image)(resources.GetObject("rb3.Image")));
            this.rb3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb3.Margin = new System.Windows.Forms.Padding(0);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(32, 35);
            this.rb3.Tag = "3";
            this.rb3.ToolTipText = "Level 3";
            this.rb3.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb4
            // 
            this.rb4.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb4.Checked = true;
            this.rb4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb4.Image = ((System.Drawing.Image)(resources.GetObject("rb4.Image")));
            this.rb4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb4.Margin = new System.Windows.Forms.Padding(0);
            this.rb4.Name = "rb4";
            this.rb4.Size = new System.Drawing.Size(32, 35);
            this.rb4.Tag = "4";
            this.rb4.ToolTipText = "Level 4";
            this.rb4.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb5
            // 
            this.rb5.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb5.Checked = true;
            this.rb5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb5.Image = ((System.Drawing.Image)(resources.GetObject("rb5.Image")));
            this.rb5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb5.Margin = new System.Windows.Forms.Padding(0);
            this.rb5.Name = "rb5";
            this.rb5.Size = new System.Drawing.Size(32, 35);
            this.rb5.Tag = "5";
            this.rb5.ToolTipText = "Level 5";
            this.rb5.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb6
            // 
            this.rb6.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb6.Checked = true;
            this.rb6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb6.Image = ((System.Drawing.Image)(resources.GetObject("rb6.Image")));
            this.rb6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb6.Margin = new System.Windows.Forms.Padding(0);
            this.rb6.Name = "rb6";
            this.rb6.Size = new System.Drawing.Size(32, 35);
            this.rb6.Tag = "6";
            this.rb6.ToolTipText = "Level 6";
            this.rb6.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb7
            // 
            this.rb7.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb7.Checked = true;
            this.rb7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb7.Image = ((System.Drawing.Image)(resources.GetObject("rb7.Image")));
            this.rb7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb7.Margin = new System.Windows.Forms.Padding(0);
            this.rb7.Name = "rb7";
            this.rb7.Size = new System.Drawing.Size(32, 35);
            this.rb7.Tag = "7";
            this.rb7.ToolTipText = "Level 7";
            this.rb7.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb8
            // 
            this.rb8.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb8.Checked = true;
            this.rb8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb8.Image = ((System.Drawing.Image)(resources.GetObject("rb8.Image")));
            this.rb8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb8.Margin = new System.Windows.Forms.Padding(0);
            this.rb8.Name = "rb8";
            this.rb8.Size = new System.Drawing.Size(32, 35);
            this.rb8.Tag = "8";
            this.rb8.ToolTipText = "Level 8";
            this.rb8.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb9
            // 
            this.rb9.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb9.Checked = true;
            this.rb9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb9.Image = ((System.Drawing.Image)(resources.GetObject("rb9.Image")));
            this.rb9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb9.Margin = new System.Windows.Forms.Padding(0);
            this.rb9.Name = "rb9";
            this.rb9.Size = new System.Drawing.Size(32, 35);
            this.rb9.Tag = "9";
            this.rb9.ToolTipText = "Level 9";
            this.rb9.Click += new System.EventHandler(this.rb1_Click);
            // 
            // rb10
            // 
            this.rb10.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.rb10.Checked = true;
            this.rb10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rb10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rb10.Image = ((System.Drawing.Image)(resources.GetObject("rb10.Image")));
            this.rb10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rb10.Margin = new System.Windows.Forms.Padding(0);
            this.rb10.Name = "rb10";
            this.rb10.Size = new System.Drawing.Size(32, 35);
            this.rb10.Tag = "10";
            this.rb10.ToolTipText = "Sport Level";
            this.rb10.Click += new System.EventHandler(this.rb1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // bStart
            // 
            this.bStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bStart.Image = ((System.Drawing.Image)(resources.GetObject("bStart.Image")));
            this.bStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bStart.Name = "bStart";
            this.bStart.Size = new System.Drawing.Size(32, 32);
            this.bStart.ToolTipText = "Start";
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // bStop
            // 
            this.bStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bStop.Image = ((System.Drawing.Image)(resources.GetObject("bStop.Image")));
            this.bStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bStop.Name = "bStop";
            this.bStop.Size = new System.Drawing.Size(32, 32);
            this.bStop.ToolTipText = "Stop";
            this.bStop.Click += new System.EventHandler(this.bStop_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
            // 
            // bView
            // 
            this.bView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bView.Image = ((System.Drawing.Image)(resources.GetObject("bView.Image")));
            this.bView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bView.Name = "bView";
            this.bView.Size = new System.Drawing.Size(32, 32);
            this.bView.ToolTipText = "View Image";
            this.bView.Click += new System.EventHandler(this.bView_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 35);
            // 
            // bCheck
            // 
            this.bCheck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bCheck.Image = ((System.Drawing.Image)(resources.GetObject("bCheck.Image")));
            this.bCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bCheck.Name = "bCheck";
            this.bCheck.Size = new System.Drawing.Size(32, 32);
            this.bCheck.ToolTipText = "Check";
            this.bCheck.Click += new System.EventHandler(this.bCheck_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 35);
            // 
            // bItog
            // 
            this.bItog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bItog.Image = ((System.Drawing.Image)(resources.GetObject("bItog.Image")));
            this.bItog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bItog.Name = "bItog";
            this.bItog.Size = new System.Drawing.Size(32, 32);
            this.bItog.ToolTipText = "Resume";
            this.bItog.Click += new System.EventHandler(this.bItog_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 35);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Red;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(32, 32);
            this.toolStripButton1.ToolTipText = "Exit from game";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbTheme,
            this.cbImage,
            this.bFromMemory,
            this.Label1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(963, 27);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // cbTheme
            // 
            this.cbTheme.BackColor = System.Drawing.Color.Teal;
            this.cbTheme.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbTheme.ForeColor = System.Drawing.Color.Yellow;
            this.cbTheme.Name = "cbTheme";
            this.cbTheme.Size = new System.Drawing.Size(300, 27);
            this.cbTheme.Text = "Choise theme";
            this.cbTheme.SelectedIndexChanged += new System.EventHandler(this.cbTheme_SelectedIndexChanged);
            // 
            // cbImage
            // 
            this.cbImage.BackColor = System.Drawing.Color.Teal;
            this.cbImage.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            this.cbImage.ForeColor = System.Drawing.Color.Yellow;
            this.cbImage.Name = "cbImage";
            this.cbImage.Size = new System.Drawing.Size(200, 27);
            this.cbImage.Text = "Choise Image";
            this.cbImage.SelectedIndexChanged += new System.EventHandler(this.cbImage_SelectedIndexChanged);
            // 
            // bFromMemory
            // 
            this.bFromMemory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bFromMemory.Image = ((System.Drawing.Image)(resources.GetObject("bFromMemory.Image")));
            this.bFromMemory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bFromMemory.Name = "bFromMemory";
            this.bFromMemory.Size = new System.Drawing.Size(23, 24);
            this.bFromMemory.ToolTipText = "Image from memory";
            this.bFromMemory.Click += new System.EventHandler(this.bFromMemory_Click);
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(24, 24);
            this.Label1.Text = "0.0";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(963, 465);
            this.panel1.TabIndex = 12;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // timer3
            // 
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // Figures_Puzzle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(963, 527);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Figures_Puzzle";
            this.Text = "Figured Puzzles";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Figures_Puzzle_FormClosing);
            this.Load += new System.EventHandler(this.Figures_Puzzle_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
   
    }
}
