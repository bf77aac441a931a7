/*
 * Lets a user edit the theme list and empty the results and registration tables, each action
 * guarded by its own password box checked against the registered users. Load fills the text box
 * from the parent's vsrgDirImages, and saving writes the lines back both to the registry and to
 * that same array, so open games see the new themes without a restart. Every visible text is read
 * from the parent's strings and read again on each resize. Closing hands the main window back its
 * title picture, free size and timer1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace bricks
{
    /// <summary>
    /// Settings for all games: the theme lines "title@folder" (registry values name01..name15)
    /// and clearing of the database. Both need the password of a registered user.
    /// </summary>
    public class SettingsGames : Form
    {
        private Label label1;
        private TextBox textBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label2;
        /// <summary>
        /// Each password box guards only the button in its own row: tbPassword1 guards saving the
        /// themes, tbPassword2 guards clearing the database.
        /// </summary>
        private TextBox tbPassword1;
        private Button button1;
        private Label label3;
        private TextBox tbPassword2;
        private Button button2;
        private Button button3;

        /// <summary>
        /// Owner of the theme array, the database path and all localized strings; every handler
        /// here dereferences it.
        /// </summary>
        Form1 fmParent;

        public SettingsGames(Form1 fmParnt)
        {
            fmParent = fmParnt;
            InitializeComponent();
        }

        /// <summary>
        /// Docking goes from the last added control to the first, so the table takes the bottom,
        /// label1 the top, and textBox1, added first, fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            textBox1 = new TextBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            label2 = new Label();
            tbPassword1 = new TextBox();
            button1 = new Button();
            label3 = new Label();
            tbPassword2 = new TextBox();
            button2 = new Button();
            button3 = new Button();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            Font font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));

            // label1
            label1.Dock = DockStyle.Top;
            label1.Font = font;
            label1.ForeColor = Color.Maroon;
            label1.Size = new Size(700, 30);
            label1.TextAlign = ContentAlignment.BottomLeft;

            // textBox1
            textBox1.Dock = DockStyle.Fill;
            textBox1.Font = font;
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.ScrollBars = ScrollBars.Both;
            textBox1.WordWrap = false;

            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(label2, 0, 0);
            tableLayoutPanel1.Controls.Add(tbPassword1, 1, 0);
            tableLayoutPanel1.Controls.Add(button1, 2, 0);
            tableLayoutPanel1.Controls.Add(label3, 0, 1);
            tableLayoutPanel1.Controls.Add(tbPassword2, 1, 1);
            tableLayoutPanel1.Controls.Add(button2, 2, 1);
            tableLayoutPanel1.Controls.Add(button3, 0, 2);
            tableLayoutPanel1.SetColumnSpan(button3, 3);
            tableLayoutPanel1.Dock = DockStyle.Bottom;
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 38F));
            tableLayoutPanel1.Size = new Size(700, 118);

            foreach (Label l in new Label[] { label2, label3 })
            {
                l.Dock = DockStyle.Fill;
                l.Font = font;
                l.ForeColor = Color.FromArgb(0, 0, 192);
                l.TextAlign = ContentAlignment.MiddleRight;
            }
            foreach (TextBox t in new TextBox[] { tbPassword1, tbPassword2 })
            {
                t.Dock = DockStyle.Fill;
                t.Font = font;
                t.PasswordChar = '*';
            }
            foreach (Button b in new Button[] { button1, button2, button3 })
            {
                b.Dock = DockStyle.Fill;
                b.Font = font;
                b.ForeColor = Color.FromArgb(0, 0, 192);
            }
            tbPassword1.Name = "tbPassword1";
            tbPassword2.Name = "tbPassword2";
            button1.Name = "button1";
            button1.Click += new EventHandler(button1_Click);
            button2.Name = "button2";
            button2.ForeColor = Color.Maroon;
            button2.Click += new EventHandler(button2_Click);
            button3.Name = "button3";
            button3.Click += new EventHandler(button3_Click);

            // SettingsGames
            ClientSize = new Size(700, 509);
            Controls.Add(textBox1);
            Controls.Add(label1);
            Controls.Add(tableLayoutPanel1);
            Name = "SettingsGames";
            FormClosing += new FormClosingEventHandler(SettingsGames_FormClosing);
            Load += new EventHandler(SettingsGames_Load);
            Resize += new EventHandler(SettingsGames_Resize);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Null and empty slots are skipped, so a gap in the array closes up in the box, and the
        /// next save packs the lines from name01 on.
        /// </summary>
        private void SettingsGames_Load(object sender, EventArgs e)
        {
            BackColor = fmParent.objBackColorPane;
            // темы - по одной в строке
            List<string> srgLines = new List<string>();
            foreach (string ur in fmParent.vsrgDirImages)
            {
                if (!String.IsNullOrEmpty(ur))
                {
                    srgLines.Add(ur);
                }
            }
            // The lines are set before vLanguage, so the theme text is in place when the first
            // labels are written.
            textBox1.Lines = srgLines.ToArray();
            vLanguage();
        }

        private void SettingsGames_Resize(object sender, EventArgs e)
        {
            vLanguage();
        }

        /// <summary>
        /// Both password labels get the same prompt.
        /// </summary>
        private void vLanguage() // Меняем язык
        {
            Text = fmParent.sNameSettings;
            label1.Text = fmParent.str1Settings;
            label2.Text = fmParent.sPassword;
            label3.Text = fmParent.sPassword;
            button1.Text = fmParent.str3Settings;
            button2.Text = fmParent.str2Settings;
            button3.Text = fmParent.strExit;
        }

        /// <summary>
        /// True when the password belongs to a registered user; it is compared in lower case, as
        /// sign-in does.
        /// </summary>
        private bool fRegistered(string p)
        {
            // A blank or whitespace-only password becomes empty here and is refused without
            // opening the database.
            p = p.Trim().ToLower();
            if (String.IsNullOrEmpty(p))
            {
                return false;
            }
            // drExecute yields no rows when the query fails, so an unreadable database refuses
            // every password.
            foreach (DataRow dr in new sqliteclass().drExecute(fmParent.sPath, "select * from reg"))
            {
                if (Registration.fPassword(dr["PASSWORD"].ToString(), p))
                {
                    return true;
                }
            }
            return false;
        }

        // сохраняем темы в Регистре
        private void button1_Click(object sender, EventArgs e)
        {
            if (!fRegistered(tbPassword1.Text))
            {
                MessageBox.Show(fmParent.strUnAcess, fmParent.sNameSettings, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            List<string> srgLines = new List<string>();
            foreach (string ur in textBox1.Lines)
            {
                if (ur.Trim().Length > 0 && srgLines.Count < fmParent.vsrgDirImages.Length)
                {
                    srgLines.Add(ur.Trim());
                }
            }
            try
            {
                // Opens the key under the current user, creating it if absent.
                RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Draralin\\games1");
                for (int j = 0; j < fmParent.vsrgDirImages.Length; j++)
                {
                    // name01 ... name15; строки сверх введённых удаляются
                    string sName = "name" + (j + 1).ToString("00");
                    // With 3 lines saved, name01 to name03 get them and slots 0 to 2 of the
                    // parent's array match, while name04 onward are removed and the slots from 3
                    // on become null.
                    if (j < srgLines.Count)
                    {
                        key.SetValue(sName, srgLines[j]);
                        // The registry and the parent's array change in the same step, so an
                        // exception part way leaves earlier slots new and later ones old in both.
                        fmParent.vsrgDirImages[j] = srgLines[j];
                    }
                    else
                    {
                        // Passing false lets a value that does not exist be skipped without an
                        // exception.
                        key.DeleteValue(sName, false);
                        fmParent.vsrgDirImages[j] = null;
                    }
                }
                key.Close();
            }
            catch (Exception)
            {
                // Any failure while writing ends here, and the success message is not shown.
                MessageBox.Show(fmParent.strErrorWritingRegistry, fmParent.sNameSettings, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(fmParent.strYesWritingRegistry, fmParent.sNameSettings, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // очищаем базу итогов и регистрации
        private void button2_Click(object sender, EventArgs e)
        {
            if (!fRegistered(tbPassword2.Text))
            {
                MessageBox.Show(fmParent.strUnAcess, fmParent.sNameSettings, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            sqliteclass objsqlite = new sqliteclass();
            // Results go first, then registrations; once reg is empty, fRegistered refuses every
            // password, so neither button works again until someone registers.
            objsqlite.iExecuteNonQuery(fmParent.sPath, "delete from rez", 1);
            objsqlite.iExecuteNonQuery(fmParent.sPath, "delete from reg", 1);
            MessageBox.Show(fmParent.str5Settings, fmParent.sNameSettings, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sizes of 0 by 0 remove the parent's size limits, and the title picture and timer1 are
        /// brought back.
        /// </summary>
        private void SettingsGames_FormClosing(object sender, FormClosingEventArgs e)
        {
            fmParent.vCreateHeadpiece();
            fmParent.MaximumSize = new Size(0, 0);
            fmParent.MinimumSize = new Size(0, 0);
            fmParent.timer1.Enabled = true;
        }
    }
}
