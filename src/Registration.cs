/*
 * A login and registration dialog, opened by a Form1 instance and reporting back to it. The
 * register button checks the name and the two password fields, stores the name and a salted PBKDF2
 * hash in the reg table, and then closes. The sign-in button looks through every reg row for a
 * stored password that matches the typed one and then closes. On success, either button sets the
 * parent's sGamer and enables its cub, puzzl and pazzround controls. Every close, successful or
 * not, hands control back to the parent through FormClosing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;

namespace bricks
{
    public class Registration : Form
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label1;
        private Label label2;
        private TextBox tbPassword;
        private Label label5;
        private TextBox tbPassword2;
        private Label label4;
        private TextBox tbPassword1;
        private Label label3;
        private TextBox tbFio;
        private Button button2;
        private Button button1;
        private Timer timer1;

        /// <summary>
        /// The parent form, whose language flag, database path, colours and localized strings are
        /// all read here.
        /// </summary>
        Form1 fmParent;
        /// <summary>
        /// Scratch string shared by both button handlers; each handler overwrites it before use.
        /// </summary>
        string s = String.Empty;

        /// <summary>
        /// Load and every handler dereference fmParent, so the form has to be built through this
        /// constructor.
        /// </summary>
        public Registration(Form1 fmParnt)
        {
            fmParent = fmParnt;
            InitializeComponent();
        }

        public Registration()
        {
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

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Registration));
            tableLayoutPanel1 = new TableLayoutPanel();
            panel1 = new Panel();
            tableLayoutPanel2 = new TableLayoutPanel();
            button1 = new Button();
            label5 = new Label();
            tbPassword2 = new TextBox();
            label4 = new Label();
            tbPassword1 = new TextBox();
            label3 = new Label();
            tbFio = new TextBox();
            button2 = new Button();
            label2 = new Label();
            label1 = new Label();
            tbPassword = new TextBox();
            timer1 = new Timer(components);
            tableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();

            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 4;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 303F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 303F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(panel1, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 156F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 156F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new Size(700, 509);
            tableLayoutPanel1.TabIndex = 0;
            tableLayoutPanel1.Paint += new PaintEventHandler(tableLayoutPanel1_Paint);

            // panel1
            tableLayoutPanel1.SetColumnSpan(panel1, 2);
            panel1.Controls.Add(tableLayoutPanel2);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(50, 101);
            panel1.Name = "panel1";
            tableLayoutPanel1.SetRowSpan(panel1, 2);
            panel1.Size = new Size(600, 306);
            panel1.TabIndex = 0;

            // tableLayoutPanel2
            tableLayoutPanel2.BackColor = Color.FromArgb(224, 224, 224);
            tableLayoutPanel2.ColumnCount = 5;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel2.Controls.Add(button1, 0, 7);
            tableLayoutPanel2.Controls.Add(label5, 2, 6);
            tableLayoutPanel2.Controls.Add(tbPassword2, 4, 6);
            tableLayoutPanel2.Controls.Add(label4, 0, 6);
            tableLayoutPanel2.Controls.Add(tbPassword1, 1, 6);
            tableLayoutPanel2.Controls.Add(label3, 0, 5);
            tableLayoutPanel2.Controls.Add(tbFio, 1, 5);
            tableLayoutPanel2.Controls.Add(button2, 0, 2);
            tableLayoutPanel2.Controls.Add(label2, 0, 4);
            tableLayoutPanel2.Controls.Add(label1, 0, 0);
            tableLayoutPanel2.Controls.Add(tbPassword, 2, 1);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 8;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            tableLayoutPanel2.Size = new Size(600, 306);
            tableLayoutPanel2.TabIndex = 0;

            // button1
            tableLayoutPanel2.SetColumnSpan(button1, 5);
            button1.Dock = DockStyle.Fill;
            button1.FlatStyle = FlatStyle.System;
            button1.Font = new Font("Times New Roman", 12F, FontStyle.Bold);
            button1.ForeColor = Color.FromArgb(0, 0, 192);
            button1.Location = new Point(3, 269);
            button1.Name = "button1";
            button1.Size = new Size(594, 34);
            button1.TabIndex = 17;
            button1.Text = " Register and input in programm";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);

            // label5
            label5.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(label5, 2);
            label5.Dock = DockStyle.Bottom;
            label5.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label5.ForeColor = Color.FromArgb(0, 0, 192);
            label5.Location = new Point(243, 242);
            label5.Margin = new Padding(3, 0, 3, 5);
            label5.Name = "label5";
            label5.Size = new Size(234, 19);
            label5.TabIndex = 16;
            label5.Text = "Repeat the password";
            label5.TextAlign = ContentAlignment.BottomRight;

            // tbPassword2
            tbPassword2.Dock = DockStyle.Bottom;
            tbPassword2.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            tbPassword2.Location = new Point(483, 237);
            tbPassword2.Name = "tbPassword2";
            tbPassword2.Size = new Size(114, 26);
            tbPassword2.TabIndex = 15;

            // label4
            label4.AutoSize = true;
            label4.Dock = DockStyle.Bottom;
            label4.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label4.ForeColor = Color.FromArgb(0, 0, 192);
            label4.Location = new Point(3, 242);
            label4.Margin = new Padding(3, 0, 3, 5);
            label4.Name = "label4";
            label4.Size = new Size(114, 19);
            label4.TabIndex = 14;
            label4.Text = "Password   ";
            label4.TextAlign = ContentAlignment.MiddleRight;

            // tbPassword1
            tbPassword1.Dock = DockStyle.Bottom;
            tbPassword1.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            tbPassword1.Location = new Point(123, 237);
            tbPassword1.Name = "tbPassword1";
            tbPassword1.Size = new Size(114, 26);
            tbPassword1.TabIndex = 13;

            // label3
            label3.AutoSize = true;
            label3.Dock = DockStyle.Fill;
            label3.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label3.ForeColor = Color.FromArgb(0, 0, 192);
            label3.Location = new Point(3, 190);
            label3.Name = "label3";
            label3.Size = new Size(114, 38);
            label3.TabIndex = 12;
            label3.Text = "Login (Name)";
            label3.TextAlign = ContentAlignment.BottomCenter;

            // tbFio
            tableLayoutPanel2.SetColumnSpan(tbFio, 4);
            tbFio.Dock = DockStyle.Bottom;
            tbFio.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            tbFio.Location = new Point(123, 199);
            tbFio.Name = "tbFio";
            tbFio.Size = new Size(474, 26);
            tbFio.TabIndex = 11;

            // button2
            tableLayoutPanel2.SetColumnSpan(button2, 5);
            button2.Dock = DockStyle.Fill;
            button2.FlatStyle = FlatStyle.System;
            button2.Font = new Font("Times New Roman", 12F, FontStyle.Bold);
            button2.ForeColor = Color.Maroon;
            button2.Location = new Point(3, 79);
            button2.Name = "button2";
            button2.Size = new Size(594, 32);
            button2.TabIndex = 10;
            button2.Text = "Input in programm";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new EventHandler(button2_Click);

            // label2
            label2.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(label2, 5);
            label2.Dock = DockStyle.Bottom;
            label2.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label2.ForeColor = Color.FromArgb(0, 0, 192);
            label2.Location = new Point(3, 171);
            label2.Name = "label2";
            label2.Size = new Size(594, 19);
            label2.TabIndex = 2;
            label2.Text = "If You are not registered - enter the name (or Login) and our password";
            label2.TextAlign = ContentAlignment.BottomCenter;

            // label1
            label1.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(label1, 5);
            label1.Dock = DockStyle.Bottom;
            label1.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            label1.ForeColor = Color.Maroon;
            label1.Location = new Point(3, 19);
            label1.Name = "label1";
            label1.Size = new Size(594, 19);
            label1.TabIndex = 0;
            label1.Text = "Enter the password - if You are a registered user";
            label1.TextAlign = ContentAlignment.BottomCenter;

            // tbPassword
            tbPassword.Dock = DockStyle.Top;
            tbPassword.Font = new Font("Times New Roman", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            tbPassword.Location = new Point(243, 41);
            tbPassword.Name = "tbPassword";
            tbPassword.PasswordChar = '*';
            tbPassword.Size = new Size(114, 26);
            tbPassword.TabIndex = 1;

            // timer1
            timer1.Tick += new EventHandler(timer1_Tick);

            // Registration
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(700, 509);
            Controls.Add(tableLayoutPanel1);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "Registration";
            Text = "Registration";
            FormClosing += new FormClosingEventHandler(Registration_FormClosing);
            Load += new EventHandler(Registration_Load);
            tableLayoutPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
        }

        private void Registration_Load(object sender, EventArgs e)
        {
            // The timer's first tick maximizes the window, and vLanguage replaces the designer's
            // captions with the parent's localized strings.
            BackColor = fmParent.objBackColorPane;
            timer1.Enabled = true;            
            vLanguage(); // Вызываем процедуру, которая проверяет какой язык установлен в программе и  переводит Её
        }

        /// <summary>
        /// The checks run in a fixed order, and the first one that fails returns: a non-empty name,
        /// a name of at least 5 characters after trimming, two non-empty passwords, equal
        /// passwords, and then the insert.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            s = tbFio.Text.Trim();

            String p = String.Empty;
            String p1 = String.Empty;

            if (String.IsNullOrEmpty(s))
            {
                // fmParent.enRu.Checked chooses the English message; otherwise the Russian one is
                // shown.
                if (fmParent.enRu.Checked) MessageBox.Show("You have not entered the name (login) of the new user - minimum 5 Simbols!!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("Вы не ввели ваш ФИО (логин)  - минимум 5 символов!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return; 
            }

            s = s.Trim();

            // For example, "  Anna " trims to "Anna", which has length 4 and is rejected.
            if (s.Length < 5)
            {
                if (fmParent.enRu.Checked) MessageBox.Show("You have not entered the name (login) of the new user - minimum 5 Simbols!!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("Вы не ввели ваш ФИО (логин)  - минимум 5 символов!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return; 
            }

            p = tbPassword1.Text.Trim();
            p1 = tbPassword2.Text.Trim();

            if (!String.IsNullOrEmpty(p) && !String.IsNullOrEmpty(p1))
            {
                if (p.Trim() != p1.Trim())
                {
                    if (fmParent.enRu.Checked) MessageBox.Show("The passwords do not match!!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else MessageBox.Show("Введённые значения пароля не совпадают!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                sqliteclass objsqlite = new sqliteclass();
                String sPath = fmParent.sPath;
                // Single quotes are doubled so the values stay inside the SQL literals. The
                // password is lowercased before hashing, matching fPassword, which makes sign-in
                // case-insensitive. The empty second argument makes sHashPassword draw a new salt.
                // Any result other than 1 affected row counts as a failure.
                if (objsqlite.iExecuteNonQuery(sPath, 	"insert into reg (FIO,PASSWORD) values('" + tbFio.Text.Trim().Replace("'", "''") + "','" + sHashPassword(tbPassword1.Text.Trim().ToLower(), String.Empty).Replace("'", "''") + "')", 1) != 1)
                {
                    if (fmParent.enRu.Checked) MessageBox.Show(" Error adding new user in table base!!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else MessageBox.Show(" Ошибка добавления нового пользователя в базу данных!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The registered name becomes the current player, just as a successful sign-in
                // does.
                fmParent.sGamer = s;
                
                fmParent.cub.Enabled = true;
                fmParent.puzzl.Enabled = true;
                fmParent.pazzround.Enabled = true;

                if (fmParent.enRu.Checked)
                {
                    s = "Congratulate You " + s + "! You have successfully registered! Do not forget your password.";
                    MessageBox.Show(s, "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    s = "Поздравляем Вс=ас " + s + "! Вы зарегистрированы! Не забудьте свой пароль.";
                    MessageBox.Show(s, "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Close raises FormClosing, which resets and restarts the parent.
                Close();

            }
            else
            { 
                if (fmParent.enRu.Checked) MessageBox.Show("Not entered or incorrectly entered password!!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("Пароль не введён или некорректен!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only a blank or whitespace-only password is rejected here; otherwise p keeps its spaces,
        /// which fPassword trims.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Boolean b = true;
            String p = tbPassword.Text;
            String n = String.Empty;

            if (String.IsNullOrEmpty(p.Trim()))
            {
                p = p.Trim();
                if (String.IsNullOrEmpty(p))
                {
                    if (fmParent.enRu.Checked) MessageBox.Show("Enter our password!!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else MessageBox.Show("Введите Ваш пароль!!", "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            String sPath = fmParent.sPath;
            sqliteclass objsqlite = new sqliteclass();

            // Every registered row is loaded and checked in memory, because a salted hash can only
            // be compared by rehashing the typed password with each row's own salt.
            DataRow[] dr = objsqlite.drExecute(sPath, "select * from reg");

            if (dr != null && dr.Length > 0)
            {
                foreach (DataRow dr2 in dr)
                {
                    s = dr2["PASSWORD"].ToString().Trim();
                    s = s.Trim();

                    // The first matching row wins. If two users share a password, the earlier
                    // row's FIO becomes sGamer.
                    if (fPassword(s, p))
                    {
                        b = false;
                        n = dr2["FIO"].ToString().Trim();
                        fmParent.sGamer = n;
                        break;
                    }
                }
            }
            if (b)
            {
                if (fmParent.enRu.Checked) MessageBox.Show("The password is not found in the data base!!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else MessageBox.Show("Этого пароля нет в базе данных!!", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (!b)
            {
                if (fmParent.enRu.Checked)
                {
                    MessageBox.Show("Congratulate You " + n + "! The program is ready to work with You!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Поздравляю Вас " + n + "! Программа готова для работы с Вами!", "Информация!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                fmParent.cub.Enabled = true;
                fmParent.puzzl.Enabled = true;
                fmParent.pazzround.Enabled = true;
            }

            // The form closes whether or not a match was found. After a failed sign-in the game
            // controls stay disabled, but the parent still runs its closing steps.
            Close();

        }

        /// <summary>
        /// This runs on every way out, including the window's close box: it rebuilds the parent's
        /// heading, clears its size limits and restarts its timer.
        /// </summary>
        private void Registration_FormClosing(object sender, FormClosingEventArgs e)
        {
            fmParent.vCreateHeadpiece();
            fmParent.MaximumSize = new Size(0, 0);
            fmParent.MinimumSize = new Size(0, 0);
            fmParent.timer1.Enabled = true;
        }
        /// <summary>
        /// A one-shot timer; it disables itself so that the window is maximized only once after
        /// Load.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            WindowState = FormWindowState.Maximized; // Устанавливаем размер формы  максимальный
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
            // The localized captions are re-applied on every repaint of the outer panel.
            vLanguage();
        }

        /// <summary>
        /// Passwords are kept lower case as "PBKDF2:salt:hash" (base64), with the salt of
        /// sStored, or a new one when sStored holds none.
        /// </summary>
        public static String sHashPassword(String p, String sStored)
        {
            // An empty or plain-text stored value does not split into three parts, so a new random
            // 16-byte salt is used instead.
            String[] srg = sStored.Split(':');
            byte[] salt = new byte[16];
            // Reusing the stored salt lets the same password reproduce the same string. For
            // example, "PBKDF2:<salt>:<hash>" hashed again with the right password gives back an
            // identical value.
            if (srg.Length == 3 && srg[0] == "PBKDF2") salt = Convert.FromBase64String(srg[1]);
            else new RNGCryptoServiceProvider().GetBytes(salt);
            // PBKDF2 with 10000 iterations. This Rfc2898DeriveBytes constructor uses HMAC-SHA1.
            using (Rfc2898DeriveBytes k = new Rfc2898DeriveBytes(p, salt, 10000))
            {
                // The 16-byte salt encodes to 24 base64 characters and the 32-byte key to 44, so
                // the result is 76 characters long.
                return "PBKDF2:" + Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(k.GetBytes(32));
            }
        }

        /// <summary>
        /// True when the typed password is the stored one, hashed or, from earlier versions,
        /// plain. A plain one is lower case, so it never equals a hash with its upper-case mark.
        /// </summary>
        public static bool fPassword(String sStored, String p)
        {
            sStored = sStored.Trim();
            p = p.Trim().ToLower();
            // Plain text is compared first. When the stored value is plain, sHashPassword draws a
            // fresh salt, so the second comparison cannot succeed.
            return sStored == p || sStored == sHashPassword(p, sStored);
        }

        /// <summary>
        /// Copies the parent's current-language strings into the captions and title; it can be
        /// called any number of times.
        /// </summary>
        private void vLanguage() // Меняем язык
        {
            label2.Text = fmParent.str1Reg;
            label4.Text = fmParent.sPassword;
            label5.Text = fmParent.sPassword2;
            label3.Text = fmParent.str2Reg;
            Text = fmParent.strRegName;
            label1.Text = fmParent.str3Reg;
            button2.Text = fmParent.str4Reg;
            button1.Text = fmParent.str5Reg;
        }
   }
}
