/*
 * UI tests for the three games, each run on a fresh main window in a new folder with a gamer name
 * set. A game is opened by calling a main-window handler by name. Before bStart_Click the pieces
 * lie at the places the cut gave them, which are their solved cells. The tests store those places,
 * start the game, which moves the pieces elsewhere, and drag each piece back. After that they
 * check the stored rows in rez, the Rezultats window, the level values kept in the registry, and
 * the messages shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using bricks;
using Microsoft.Win32;
using Xunit;

namespace bricks.Tests
{
    public class GamesTests
    {
        /// <summary>
        /// Gives the new main window a gamer name and enables the three game menu items, so games
        /// can be opened and their results stored under that name.
        /// </summary>
        static Form1 SignedIn()
        {
            Form1 f = App.Start(App.NewFolder());
            f.sGamer = "Tester One";
            f.cub.Enabled = f.puzzl.Enabled = f.pazzround.Enabled = true;
            return f;
        }

        /// <summary>
        /// Calls the named handler on the main window, waits, then returns the child of type T.
        /// </summary>
        static T Open<T>(Form1 f, string handler) where T : Form
        {
            App.Click(f, handler);
            App.Pump(2500);
            return App.Child<T>(f);
        }

        /// <summary>
        /// Sorting by Tag makes index i the piece whose tag is i. The cast requires that panel1
        /// holds only PictureBoxes.
        /// </summary>
        static List<PictureBox> Pieces(Form game)
        {
            List<PictureBox> l = new List<PictureBox>();
            foreach (Control c in App.Get<Panel>(game, "panel1").Controls) l.Add((PictureBox)c);
            l.Sort((a, b) => ((int)a.Tag).CompareTo((int)b.Tag));
            return l;
        }

        /// <summary>Drops every piece on the cell of its tag, at the place the cut gave it.</summary>
        static void Solve(Form game, List<PictureBox> pieces, Point[] home)
        {
            for (int i = 0; i < pieces.Count; i++) App.Drag(game, pieces[i], home[i].X, home[i].Y);
            App.Pump(300);
        }

        /// <summary>
        /// Read before bStart_Click, these locations are the solved cells.
        /// </summary>
        static Point[] Homes(List<PictureBox> pieces)
        {
            return pieces.ConvertAll(p => p.Location).ToArray();
        }

        /// <summary>
        /// The right mouse-down comes first so that the menu item then acts on this piece.
        /// </summary>
        static void Turn(Form game, PictureBox p, string item)
        {
            App.Call(game, "pictureBox1_MouseDown", p, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            App.Get<ToolStripMenuItem>(game, item).PerformClick();
            App.Pump(200);
        }

        /// <summary>Solves the game as if its picture had come from disk (bFromMemory sets fDisk).</summary>
        static void SolveFromDisk(Form game)
        {
            List<PictureBox> pieces = Pieces(game);
            Point[] home = Homes(pieces);
            // The flag is set after the picture is loaded and before the start.
            App.Set(game, "fDisk", true);
            App.Click(game, "bStart_Click");
            Solve(game, pieces, home);
            Assert.True(App.Get<ToolStripButton>(game, "bStart").Enabled);
            // The caller counts two messages for two games, so this drag, made after the game has
            // ended, must add none.
            App.Drag(game, pieces[0], home[0].X, home[0].Y);
        }

        [Fact]
        public void BricksCutsTheThemePictureAndASolvedGameRecordsGame1()
        {
            App.Run(() =>
            {
                Form1 f = SignedIn();
                Bricks b = Open<Bricks>(f, "cub_Click");
                Assert.Equal(FormWindowState.Maximized, b.WindowState);
                Assert.Equal("quarters.png", b.cbImage.Text);
                List<PictureBox> pieces = Pieces(b);
                Assert.Equal(16, pieces.Count);
                int half = App.Get<Panel>(b, "panel1").Width / 2;
                // Before the start every piece lies in the right half of panel1; bStart_Click
                // moves them all into the left half.
                Assert.All(pieces, p => Assert.True(p.Left >= half));
                Assert.All(pieces, p => Assert.Same(App.Get<ContextMenuStrip>(b, "contextMenuStrip1"), p.ContextMenuStrip));
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)pieces[0].Image).GetPixel(5, 5).ToArgb());
                Point[] home = Homes(pieces);

                App.Click(b, "bStart_Click");
                Assert.All(pieces, p => Assert.True(p.Left < half));
                App.Click(b, "bCheck_Click");
                // Checking before the pieces are in place shows the failure text in Russian, the
                // default language.
                Assert.Equal(" Задача не решена или решена не верно!!", App.Messages[0]);
                // Putting the last piece in place ends the game by itself; no bCheck_Click is
                // needed for the record.
                Solve(b, pieces, home);

                Assert.NotNull(App.Child<Rezultats>(f));
                // The row carries the defaults: level 1, no rotation, theme 0 and picture 0.
                Assert.Single(App.Rows(f, "select * from rez where game=1 and FIO='Tester One' and level=1 and Rotate=0 and Theme=0 and Img=0"));
            });
        }

        [Fact]
        public void BricksRotatesTheRightClickedTileDuringARotatingGame()
        {
            App.Run(() =>
            {
                Form1 f = SignedIn();
                Bricks b = Open<Bricks>(f, "cub_Click");
                List<PictureBox> pieces = Pieces(b);
                Point[] home = Homes(pieces);
                App.Get<CheckBox>(b, "cbRotate").Checked = true;
                App.Click(b, "bStart_Click");
                PictureBox p = pieces[0];
                // The only black pixel is at (0,9). A clockwise quarter turn maps (x,y) to
                // (9-y,x), which puts it at (0,0).
                Bitmap bm = new Bitmap(10, 10);
                bm.SetPixel(0, 9, Color.Black);
                p.Image = bm;
                Turn(b, p, "rightRotateToolStripMenuItem");
                Assert.Equal(Color.Black.ToArgb(), ((Bitmap)p.Image).GetPixel(0, 0).ToArgb());

                // in their cells but turned, the tiles are not yet solved; turned back, they are
                Solve(b, pieces, home);
                // Tiles that sit in their cells but are turned do not finish the game.
                Assert.Null(App.Child<Rezultats>(f));
                int[] turns = App.Get<int[]>(b, "virgRotate");
                string[] back = { null, "leftRotateToolStripMenuItem", "turnRotateToolStripMenuItem", "rightRotateToolStripMenuItem" };
                foreach (PictureBox t in pieces)
                {
                    // virgRotate, indexed by tag, counts right quarter turns. For a count of 3,
                    // one more right turn brings the tile back; 1 needs a left turn and 2 a half
                    // turn.
                    if (turns[(int)t.Tag] % 4 != 0) Turn(b, t, back[turns[(int)t.Tag] % 4]);
                }
                App.Click(b, "bCheck_Click");
                Assert.Single(App.Rows(f, "select * from rez where game=1 and Rotate=1"));
            });
        }

        [Fact]
        public void BricksLevelsCutFinerGridsAndTheChoiceComesBack()
        {
            App.Run(() =>
            {
                Form1 f = SignedIn();
                Bricks b = Open<Bricks>(f, "cub_Click");
                // Level 4 cannot be chosen at the start. Level 3 cuts 30 pieces, and reopening the
                // game keeps that choice.
                Assert.False(App.Get<ToolStripButton>(b, "rb4").Enabled);
                App.Get<ToolStripButton>(b, "rb3").PerformClick();
                App.Pump(500);
                Assert.Equal(30, Pieces(b).Count);
                b.Close();
                App.Pump(300);
                b = Open<Bricks>(f, "cub_Click");
                Assert.True(App.Get<ToolStripButton>(b, "rb3").Checked);
                Assert.Equal(30, Pieces(b).Count);
            });
        }

        [Fact]
        public void FiguredPuzzleShapesItsPiecesAndASolvedGameRecordsGame3()
        {
            App.Run(() =>
            {
                Form1 f = SignedIn();
                Figures_Puzzle g = Open<Figures_Puzzle>(f, "pazzround_Click");
                List<PictureBox> pieces = Pieces(g);
                Assert.Equal(16, pieces.Count);
                Assert.All(pieces, p => Assert.NotNull(p.Region));
                Point[] home = Homes(pieces);
                App.Click(g, "bStart_Click");
                // a piece taken from the board onto a taken cell goes back whole to its own cell
                App.Drag(g, pieces[1], home[1].X, home[1].Y);
                App.Drag(g, pieces[0], home[0].X, home[0].Y);
                App.Drag(g, pieces[0], home[1].X, home[1].Y);
                Assert.Equal(home[0], pieces[0].Location);
                for (int i = 1; i < pieces.Count; i++) App.Drag(g, pieces[i], home[i].X, home[i].Y);
                App.Pump(300);
                Assert.NotNull(App.Child<Rezultats>(f));
                Assert.Single(App.Rows(f, "select * from rez where game=3 and FIO='Tester One'"));
            });
        }

        [Fact]
        public void APictureFromDiskEndsItsGameWithoutARecord()
        {
            App.Run(() =>
            {
                Form1 f = SignedIn();
                // Every question box the games ask gets No for an answer.
                App.Answer = DialogResult.No;
                SolveFromDisk(Open<Bricks>(f, "cub_Click"));
                SolveFromDisk(Open<Figures_Puzzle>(f, "pazzround_Click"));
                Assert.Equal(2, App.Messages.Count);
                Assert.Empty(App.Rows(f, "select * from rez"));
            });
        }

        [Fact]
        public void AThemeFolderEmptyOrMissingOpensTheGamesWithNothingToCut()
        {
            App.Run(() =>
            {
                Form1 f = SignedIn();
                // With the picture gone the folder is empty. Then the folder itself is removed,
                // and every game still opens, with no pieces.
                File.Delete(Path.Combine(f.sCurDir, "Images", "01", "quarters.png"));
                Assert.Empty(Pieces(Open<Bricks>(f, "cub_Click")));
                Directory.Delete(Path.Combine(f.sCurDir, "Images", "01"));
                Assert.Empty(Pieces(Open<Figures_Puzzle>(f, "pazzround_Click")));
                Assert.Empty(Pieces(Open<Puzzle>(f, "pazl_Click")));
                Assert.Empty(Pieces(Open<Bricks>(f, "cub_Click")));
            });
        }

        [Fact]
        public void BitmapRegionLeavesOutThePixelsOfTheTransparentColour()
        {
            Bitmap bm = new Bitmap(10, 10);
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.Clear(Color.Blue);
                // The left half, x 0 to 4, is painted in the colour treated as transparent.
                g.FillRectangle(new SolidBrush(Color.FromArgb(225, 100, 1)), 0, 0, 5, 10);
            }
            Control c = new Control();
            BitmapRegion.CreateControlRegion(c, bm, Color.FromArgb(225, 100, 1));
            Assert.False(c.Region.IsVisible(2, 5));
            Assert.True(c.Region.IsVisible(7, 5));
            // y=10 lies past the 10-pixel bitmap, so the region does not reach it.
            Assert.False(c.Region.IsVisible(7, 10));
        }

        [Fact]
        public void PuzzleCutsPlainPiecesAndASolvedGameRecordsGame2()
        {
            App.Run(() =>
            {
                Form1 f = SignedIn();
                Puzzle p = Open<Puzzle>(f, "pazl_Click");
                Assert.Equal("Паззлы", p.Text);
                Assert.Equal(FormWindowState.Maximized, p.WindowState);
                List<PictureBox> pieces = Pieces(p);
                Assert.Equal(16, pieces.Count);
                // The last tile, tag 15, comes from the yellow part of the picture.
                Assert.Equal(Color.Yellow.ToArgb(), ((Bitmap)pieces[15].Image).GetPixel(5, 5).ToArgb());
                Point[] home = Homes(pieces);
                int half = App.Get<Panel>(p, "panel1").Width / 2;

                App.Click(p, "bStart_Click");
                Assert.All(pieces, x => Assert.True(x.Left < half));
                App.Click(p, "bCheck_Click");
                Assert.Equal(" Задача не решена или решена не верно!!", App.Messages[0]);
                // a piece dropped on an occupied cell goes back where it was taken
                App.Drag(p, pieces[0], home[0].X, home[0].Y);
                Point tray = pieces[1].Location;
                // Cell 0 is taken by piece 0, so piece 1 goes back to where it was picked up.
                App.Drag(p, pieces[1], home[0].X, home[0].Y);
                Assert.Equal(tray, pieces[1].Location);
                Solve(p, pieces, home);

                Rezultats r = App.Child<Rezultats>(f);
                // The gamer's time, the only one stored, heads the list.
                Assert.Contains("Tester One", (string)App.Get<ListBox>(r, "listBox1").Items[0]);
                Assert.Single(App.Rows(f, "select * from rez where game=2 and FIO='Tester One' and level=1 and Rotate=0 and Theme=0 and Img=0"));
            });
        }

        [Fact]
        public void PuzzleKeepsTheTenFastestAndItsOwnChoices()
        {
            App.Run(() =>
            {
                Form1 f = SignedIn();
                for (int i = 1; i <= 10; i++)
                {
                    // Ten game-2 rows at 1 to 10 minutes fill the table of best times.
                    new sqliteclass().iExecuteNonQuery(f.sPath, "insert into rez (game,FIO,level,Rotate,Theme,Img,mint,secd) values(2,@p0,1,0,0,0,@p1,0)", 1, "Player " + i, i);
                }
                Puzzle p = Open<Puzzle>(f, "pazl_Click");
                List<PictureBox> pieces = Pieces(p);
                Point[] home = Homes(pieces);
                App.Click(p, "bStart_Click");
                // Moving the start 20 minutes back makes this time slower than all ten, so it is
                // not stored.
                App.Set(p, "dt", DateTime.Now.AddMinutes(-20));
                App.Pump(200);
                Solve(p, pieces, home);
                Assert.Empty(App.Rows(f, "select * from rez where FIO='Tester One'"));

                p = Open<Puzzle>(f, "pazl_Click");
                pieces = Pieces(p);
                App.Click(p, "bStart_Click");
                // This quick solve pushes out the 10-minute row, and game 2 keeps exactly ten
                // rows. The cells stored at the first opening still hold, because the cut is the
                // same.
                Solve(p, pieces, home);
                Assert.Single(App.Rows(f, "select * from rez where FIO='Tester One'"));
                Assert.Empty(App.Rows(f, "select * from rez where FIO='Player 10'"));
                Assert.Equal(10, App.Rows(f, "select * from rez where game=2").Length);

                p = Open<Puzzle>(f, "pazl_Click");
                App.Click(p, "bItog_Click");
                p = Open<Puzzle>(f, "pazl_Click");
                // The second level button cuts 25 pieces.
                App.Get<ToolStripButton[]>(p, "rbrg")[1].PerformClick();
                App.Pump(500);
                Assert.Equal(25, Pieces(p).Count);
                p.Close();
                App.Pump(300);
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Draralin\games1");
                // Closing the puzzle stores its level under the puzzle's own value, and the values
                // for the other two games stay absent.
                Assert.Equal(2, key.GetValue("viNumUrPz"));
                Assert.Null(key.GetValue("viNumUrBr"));
                Assert.Null(key.GetValue("viNumUrPr"));
            });
        }
    }
}
