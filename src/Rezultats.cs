using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace bricks
{
    /// <summary>
    /// The ten best times of one game (1 Bricks, 2 Puzzle, 3 Figured puzzle) for one level,
    /// rotation, theme and picture. With drs null the rows are read from the database.
    /// </summary>
    public class Rezultats : Form
    {
        private Label label1;
        private ListBox listBox1;
        private Button button1;

        Form1 fmParent;
        DataRow[] drs;
        int game, viNumUr, viTh, viIm;
        string sRotate;

        public Rezultats(int game, DataRow[] drs, Form1 fmParnt, int viNumUr, string sRotate, int viTh, int viIm)
        {
            fmParent = fmParnt;
            this.game = game;
            this.viNumUr = viNumUr;
            this.sRotate = sRotate;
            this.viTh = viTh;
            this.viIm = viIm;
            if (drs == null)
            {
                // вход из меню - читаем итоги из базы сами
                drs = new sqliteclass().drExecute(fmParent.sPath,
                    "select * from rez where game=@p0 and level=@p1 and Rotate=@p2 and Theme=@p3 and Img=@p4 order by mint,secd",
                    game, viNumUr, int.Parse(sRotate), viTh, viIm);
            }
            this.drs = drs;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            listBox1 = new ListBox();
            button1 = new Button();
            SuspendLayout();

            // label1
            label1.Dock = DockStyle.Top;
            label1.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label1.ForeColor = Color.Maroon;
            label1.Name = "label1";
            label1.Size = new Size(600, 70);
            label1.TextAlign = ContentAlignment.MiddleCenter;

            // listBox1
            listBox1.Dock = DockStyle.Fill;
            listBox1.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            listBox1.ForeColor = Color.FromArgb(0, 0, 192);
            listBox1.IntegralHeight = false;
            listBox1.Name = "listBox1";

            // button1
            button1.Dock = DockStyle.Bottom;
            button1.Font = new Font("Times New Roman", 12F, FontStyle.Bold);
            button1.ForeColor = Color.FromArgb(0, 0, 192);
            button1.Name = "button1";
            button1.Size = new Size(600, 34);
            button1.Click += new EventHandler(button1_Click);

            // Rezultats
            ClientSize = new Size(600, 400);
            Controls.Add(listBox1);
            Controls.Add(label1);
            Controls.Add(button1);
            Name = "Rezultats";
            FormClosing += new FormClosingEventHandler(Rezultats_FormClosing);
            Load += new EventHandler(Rezultats_Load);
            Resize += new EventHandler(Rezultats_Load);
            ResumeLayout(false);
        }

        private void Rezultats_Load(object sender, EventArgs e)
        {
            BackColor = fmParent.objBackColorPane;
            vLanguage();
        }

        /// <summary>
        /// Writes the heading and one line a row in the current language; the parent's language
        /// switch resizes the open children, which calls this again.
        /// </summary>
        private void vLanguage()
        {
            bool fEn = fmParent.enRu.Checked;
            string[] srgGames = fEn ? new string[] { "Bricks", "Puzzle", "Figured puzzle" }
                                    : new string[] { "Кубики", "Паззлы", "Паззлы фигурные" };
            // название темы - по её месту среди тем вида "название@папка", как в играх
            string sTheme = string.Empty;
            int j = 0;
            foreach (string ur in fmParent.vsrgDirImages)
            {
                if (ur != null && ur.Split('@').Length == 2)
                {
                    if (j == viTh)
                    {
                        sTheme = ur.Split('@')[0];
                    }
                    j++;
                }
            }
            string sGame = (game >= 1 && game <= 3) ? srgGames[game - 1] : game.ToString();
            if (fEn)
            {
                Text = "Results of games";
                label1.Text = "The best results of the game \"" + sGame + "\"\nLevel " + viNumUr +
                    (sRotate == "1" ? ", with rotation" : ", without rotation") +
                    "\nTheme: " + sTheme + ", picture " + (viIm + 1);
            }
            else
            {
                Text = "Итоги игр";
                label1.Text = "Лучшие результаты игры \"" + sGame + "\"\nУровень " + viNumUr +
                    (sRotate == "1" ? ", с вращением" : ", без вращения") +
                    "\nТема: " + sTheme + ", рисунок " + (viIm + 1);
            }
            button1.Text = fmParent.strExit;

            listBox1.Items.Clear();
            for (int i = 0; drs != null && i < drs.Length && i < 10; i++)
            {
                listBox1.Items.Add((i + 1) + ".   " + drs[i]["FIO"].ToString().Trim() + "   " +
                    Convert.ToInt32(drs[i]["mint"]).ToString("00") + (fEn ? "m." : "м.") +
                    Convert.ToInt32(drs[i]["secd"]).ToString("00") + (fEn ? "s." : "с."));
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// A game that opened this view left the main window to it: the title picture, the free
        /// size and timer1 come back here, as the games' own closing would have done.
        /// </summary>
        private void Rezultats_FormClosing(object sender, FormClosingEventArgs e)
        {
            fmParent.vCreateHeadpiece();
            fmParent.MaximumSize = new Size(0, 0);
            fmParent.MinimumSize = new Size(0, 0);
            fmParent.timer1.Enabled = true;
        }
    }
}
