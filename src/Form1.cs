/*
 * Main MDI window that hosts every game and settings screen as a child form. On load it works out
 * the program folder and the database path, restores window size, position, panel colour, language
 * and picture-folder list from the current user's registry, shows the headpiece child, then
 * applies the language. Each toolbar or menu action goes through vFormClose before opening exactly
 * one new child, which receives this form so it can read the public localized strings,
 * objBackColorPane, vsrgDirImages and sCurDir. Language toggles and colour changes rewrite those
 * public fields and then resize each open child by a pixel so its resize handling runs again. On
 * close the geometry and colour are written back with iRegistry(1).
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Media;              //для проигрывания wav-файлов
using System.Diagnostics;        //для открытия файлов readme.html в браузере
using Microsoft.Win32;           // для работы с регистром
namespace bricks
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each localized text comes as three fields: the unsuffixed one that child forms read,
        /// plus E (English) and R (Russian) sources that vLanguage copies into it. The unsuffixed
        /// fields start in Russian and only change once vLanguage runs.
        /// </summary>
        public string sImageviev = "Рисунок";
        public string sImagevievE = "View Image";
        public string sImagevievR = "Рисунок";
        public string str1Settings = "Тема@Директория хранения рисунков";
        string str1SettingsE = "Theme@Directory of images";
        string str1SettingsR = "Тема@Директория хранения рисунков";
        public string str2Settings = "Введите пароль и очистите базу всех итогов игр";
        string str2SettingsE = "Enter password and clear the database of games results";
        string str2SettingsR = "Введите пароль и очистите базу всех итогов игр";
        public string str3Settings = "Введите пароль и сохраните изменения";
        string str3SettingsE = "Enter password and save changes";
        string str3SettingsR ="Введите пароль и сохраните изменения";
        public string sNameSettings = "Установки для всех игр";
        string sNameSettingsE = "Settings for all games";
        string sNameSettingsR = "Установки для всех игр";
        public string str1Reg = "Если Вы не зарегистрированы - введите ФИО (Логин) и Ваш пароль";
        string str1RegE = "If You are not registered - enter the name (or Login) and our password";
        string str1RegR = "Если Вы не зарегистрированы - введите ФИО (Логин) и Ваш пароль";
        public string str2Reg = "Логин (ФИО)";
        string str2RegE = "Login (Name)";
        string str2RegR = "Логин (ФИО)";
        public string strRegName = "Регистрация и вход";
        string strRegNameE = "Registration or Input";
        string strRegNameR = "Регистрация и вход";
        public string str3Reg = "Если Вы зарегестрированный пользователь - введите пароль";
        string str3RegE = "Enter the password - if You are a registered user";
        string str3RegR = "Если Вы зарегестрированный пользователь - введите пароль";
        public string str4Reg = "Войти в программу";
        string str4RegE = "Input in programm";
        string str4RegR = "Войти в программу";
        public string str5Reg = "Зарегистрироваться и войти в программу";
        string str5RegE = "Register and input in proramm";
        string str5RegR = "Зарегистрироваться и войти в программу";
        /// <summary>
        /// This field and str5Settings, strErrorWritingRegistry and strYesWritingRegistry have no
        /// E/R partners, so vLanguage never touches them and they read the same in both languages.
        /// </summary>
        public string strUnAcess = "Attempt unauthorized access";
        public string str5Settings = "The registration database and the results cleared!";
        public string sPassword = "Пароль";
        public string sPasswordE = "Password";
        public string sPasswordR = "Пароль";
        public string sPassword2 = "Повторите пароль";
        public string sPassword2E = "Repeat the password";
        public string sPassword2R = "Повторите пароль";
        public string strExit = "Выход";
        string strExitE = "Exit";
        string strExitR = "Выход";
        public string strTheme = "Выбрать тему";
        public string strThemeE = "Choose a theme";
        public string strThemeR = "Выбрать тему";
        public string strImage = "Выберите рисунок";
        string strImageE = "Choose a Image";
        string strImageR = "Выберите рисунок";
        public string strImageFrom = "Рисунок с диска";
        string strImageFromE = "Image from memory";
        string strImageFromR = "Рисунок с диска";

        public string strErrorWritingRegistry = "Error writing data in the Registry!!";
        public string strYesWritingRegistry = "The changes saved in the Registry!!";
        /// <summary>
        /// Filled in Form1_Load as mybd.db inside the application startup folder.
        /// </summary>
        public string sPath = String.Empty;
        /// <summary>
        /// Default theme entries use the form "title@relative folder", matching the layout of the
        /// str1Settings header. On first run, iRegistry writes them to name01..name07.
        /// </summary>
        string sName01 = "Для самых маленьких@Images\\01";
        string sName02 = "По сюжетам детских книг и сказок@Images\\02";
        string sName03 = "Иллюстрации к русским сказкам@Images\\03";
        string sName04 = "Из лучших мультфильмов@Images\\04";
        string sName05 = "Picture gallery(Картинная галерея)@Images\\05";
        string sName06 = "На различные темы@Images\\06";
        string sName07 = "For the very adults@Images\\07";
        string sSql = String.Empty;
        public string sGamer = "Obnoza";
        string s = String.Empty;
        public string sCurDir = String.Empty;
        /// <summary>
        /// Fifteen slots that iRegistry(0) fills from registry values name01..name15, slot j-1 for
        /// value j. Slots with no stored value stay null, and a first run fills only the first
        /// seven.
        /// </summary>
        public string[] vsrgDirImages = new string[15];
        public Form1()
        {
            InitializeComponent();
        }
        //#### Обработка события LOAD формы
        private void Form1_Load(object sender, EventArgs e)
        {
            //путь к файлу
            sPath = Path.Combine(Application.StartupPath, "mybd.db");
            // получить текущий каталог
            try
            {
                // A quoted command line such as "C:\Games\bricks.exe" loses its quotes to give
                // C:\Games\bricks.exe, and the text before the last backslash, C:\Games, becomes
                // sCurDir. If there is no backslash, LastIndexOf gives -1, Substring throws, and
                // the catch below falls back to the working directory.
                s = Environment.CommandLine;
                if (s.Contains("\""))
                {
                    s = s.Replace("\"", "");
                    s = s.Trim();
                    sCurDir = s.Substring(0, s.LastIndexOf("\\"));
                }
                else
                {
                    // An unquoted command line uses the process working directory, which is not
                    // necessarily the executable's folder.
                    sCurDir = Directory.GetCurrentDirectory();
                }
            }
            catch (Exception)
            {
                sCurDir = Directory.GetCurrentDirectory();
            }
            // Must run before vLanguage, because reading the registry sets enRu.Checked and
            // vLanguage chooses the language from it.
            iRegistry(0);
            vCreateHeadpiece();       
            vLanguage();         
            
            // The three game buttons start disabled. They are public so another form can enable
            // them; nothing in this file does.
            cub.Enabled = false;
        
            puzzl.Enabled = false;
            pazzround.Enabled = false;

        }
        //****
        public void vCreateHeadpiece()
        {
            // The headpiece gets a reference to this form and fills the client area as a maximized
            // MDI child.
            headpiece childFormHeadpiece = new headpiece(this);
            childFormHeadpiece.MdiParent = this;
            childFormHeadpiece.WindowState = FormWindowState.Maximized;
            childFormHeadpiece.Show();
            // Blocks the UI thread for 50 ms. The width change of one pixel and back then makes
            // the parent lay out its client area, and the maximized child within it, again.
            Thread.Sleep(50);  // задержка на 50 мсек 
            this.Width = this.Width + 1; this.Width = this.Width - 1; // интересные действия со свойствами
        }

        //****
        //***
        //####  Обработка события меню exit
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        /// <summary>
        /// Children are closed before the settings are saved, so their own close handling runs
        /// while this form is still intact.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            foreach (Form childForm in this.MdiChildren)
            {
                childForm.Close();
            }
            iRegistry(1); // при закрытии формы считываем все данные в Регистр
        }
        //****
        // Registry
        int iRegistry(int viI)
        {
            //Регистрация   
            // Определяем раздел реестра
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Draralin\\games1", true) ?? Registry.CurrentUser.CreateSubKey("Software\\Draralin\\games1");
            // If the subkey can neither be opened nor created, nothing is read or written and the
            // form keeps its designer values.
            if (key == null)
            {
                return 0;
            }

            String[] keyNames;
            int j;

            // 0 reads or seeds settings at load, 1 saves geometry and colour at close, and 2 saves
            // only the language flag. Every path returns 0, and no caller uses the result.
            switch (viI)
            {
                case 0:   // чтение при загрузке
                    // Определяем число параметров в разделе
                    keyNames = key.GetValueNames();
                    // Any stored value at all counts as "already initialised". Otherwise the
                    // first-run branch below writes the defaults.
                    if (keyNames.Length != 0)
                    {
                        foreach (String kn in keyNames)
                        {
                            switch (kn)     // чтение свойств формы
                            {
                                case "width":
                                    // Geometry values are written with int arguments, so they are
                                    // stored as DWORDs and come back boxed as int.
                                    this.Width = (int)key.GetValue("width");
                                    break;
                                case "height":
                                    this.Height = (int)key.GetValue("height");
                                    break;
                                case "top":
                                    this.Top = (int)key.GetValue("top");
                                    break;
                                case "left":
                                    this.Left = (int)key.GetValue("left");
                                    break;
                                case "objBackColorPaneR":
                                    // The colour is rebuilt only when the R value is present, and
                                    // G and B are read alongside it because case 1 always writes
                                    // all three together. With no stored colour, objBackColorPane
                                    // keeps its default Color value.
                                    objBackColorPane = Color.FromArgb((int)key.GetValue("objBackColorPaneR"), (int)key.GetValue("objBackColorPaneG"),
                                      (int)key.GetValue("objBackColorPaneB"));
                                    break;

                                case "enRu":
                                    // SetValue with a bool stores its string form ("True" or
                                    // "False"), and Convert.ToBoolean parses that text back.
                                    enRu.Checked = Convert.ToBoolean(key.GetValue("enRu"));
                                    break;
                            }
                        }
                        // чтение каталогов хранения картинок
                        for (j = 1; j < 16; j++)
                        {
                            
                            // j = 3 reads "name03" and j = 12 reads "name12". The zero pad covers
                            // only 1..9, and the value lands in vsrgDirImages[j - 1].
                            if (j <= 9)
                                s = (String)key.GetValue("name0" + j.ToString());
                            else s = (String)key.GetValue("name" + j.ToString());
                            // Missing or empty names leave the slot untouched, so gaps in the
                            // numbering stay null.
                            if (!String.IsNullOrEmpty(s))
                            {
                                vsrgDirImages[j - 1] = s.Trim();
                            }
                          
                        }
                        key.Close();   // меняем значения


                        // A saved size below the 800×600 minimum, for example 640 wide, resets the
                        // window to 800×600 at (200, 200).
                        if ((this.Width < 800) || (this.Height < 600))
                        {
                            this.Width = 800; this.Height = 600; this.Top = 200; this.Left = 200;
                        }
                        return 0;
                    }
                    //если параметров нет - то их надо создать
                    key.SetValue("width", this.Width);
                    key.SetValue("height", this.Height);
                    key.SetValue("top", this.Top);
                    key.SetValue("left", this.Left);
                    key.SetValue("name01", sName01);
                    vsrgDirImages[0] = sName01;
                    key.SetValue("name02", sName02);
                    vsrgDirImages[1] = sName02;
                    key.SetValue("name03", sName03);
                    vsrgDirImages[2] = sName03;
                    key.SetValue("name04", sName04);
                    vsrgDirImages[3] = sName04;
                    key.SetValue("name05", sName05);
                    vsrgDirImages[4] = sName05;
                    key.SetValue("name06", sName06);
                    vsrgDirImages[5] = sName06;
                    key.SetValue("name07", sName07);
                    vsrgDirImages[6] = sName07;
                    key.Close();   // меняем значения

                    return 0;

                case 1:    // записываем параметры если это необходимо            
                    {
                        // Geometry is kept only when strictly larger than 800×600 on both axes. An
                        // 800-wide window, for example, leaves the previously stored values in
                        // place.
                        if ((this.Width > 800) && (this.Height > 600))
                        {
                            key.SetValue("width", this.Width);
                            key.SetValue("height", this.Height);
                            key.SetValue("top", this.Top);
                            key.SetValue("left", this.Left);
                        }
                        //  запись цвета для панелей
                        key.SetValue("objBackColorPaneR", (int)objBackColorPane.R);
                        key.SetValue("objBackColorPaneG", (int)objBackColorPane.G);
                        key.SetValue("objBackColorPaneB", (int)objBackColorPane.B);
                    }
                    break;

                case 2:       // записываем параметр языка программы

                    // Stores the flag as text, which the case 0 branch converts back with
                    // Convert.ToBoolean.
                    key.SetValue("enRu", enRu.Checked);
                    break;

            }
            key.Close();   // меняем значения
            return 0;

        }
        //****
        //***
        //#### О программе
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal, so the main window cannot be used until the About box is dismissed.
            AboutBox1 c = new AboutBox1();
            c.ShowDialog();
        }
        //****
        //***
        //#### Для закрытия всех дочерних окон - нужно для регистрации и отображения фигур
        public void vFormClose()
        {
            // закрыть все дочерние формы
            foreach (Form childForm in this.MdiChildren)
            {
                childForm.Close();
            }
            // A closed child starts timer1 to bring the title back; the form being opened
            // instead must not be closed by it.
            timer1.Enabled = false;
        }  //### Конец 

        //####  Обработка события кнопки Registry - регистрация
        private void butReg_Click(object sender, EventArgs e)
        {
            // Like every launcher below, this clears existing children first so only one work form
            // is open at a time.
            vFormClose();
            Registration childForm = new Registration(this);
            childForm.MdiParent = this;
            childForm.WindowState = FormWindowState.Normal;
            childForm.Show();
        }

        //####  Обработка события таймера
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the timer acts once per start and cannot re-enter while the
            // headpiece is rebuilt.
            timer1.Enabled = false;
            vFormClose();      // закрываем все формы
            vCreateHeadpiece();  // заново вставляем картинку
        }
        // интересное звучание
        public void vSound()
        {
            // Plays yes.wav from the program folder when it exists. SoundPlayer.Play returns
            // immediately and does not wait for the sound to finish, and a missing file is
            // silently skipped.
            if (File.Exists(sCurDir + "\\yes.wav"))
            {
                SoundPlayer sp = new SoundPlayer();
                sp.SoundLocation = sCurDir + "\\yes.wav";
                sp.Play();
            }

        }
        /// <summary>
        /// Forwards the game number, result rows and the remaining values unchanged to a new
        /// Rezultats child, after closing whatever is currently open.
        /// </summary>
        public void CreateResultat(int game, DataRow[] drs, int viNumUr, string sRotate, int viTh, int viIm)
        {
            vFormClose();      // закрываем все формы
            Rezultats childForm = new Rezultats(game, drs, this, viNumUr, sRotate, viTh, viIm);

            childForm.MdiParent = this;
            childForm.WindowState = FormWindowState.Normal;
            childForm.Show();
        }


        //#### Обработка события Bricks - Кубики
        private void cub_Click(object sender, EventArgs e)
        {
            // The Bricks game window, created in its normal (not maximized) state.
            vFormClose();   // закрываем все формы
            Bricks childForm = new Bricks(this);
            childForm.MdiParent = this;
            childForm.WindowState = FormWindowState.Normal;
            childForm.Show();
        }

        //#### Обработка события Setting games
        private void settingsGameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            vFormClose();      // закрываем все формы
            // Game settings screen. The form reads the localized str*Settings fields from this
            // form.
            SettingsGames childForm = new SettingsGames(this);
            childForm.MdiParent = this;
            childForm.WindowState = FormWindowState.Normal;
            childForm.Show();
        }

        //*** 
        // обработка события Puzzle
        private void pazl_Click(object sender, EventArgs e)
        {
            vFormClose();      // закрываем все формы
            // Rectangular puzzle game.
            Puzzle childForm = new Puzzle(this);
            childForm.MdiParent = this;
            childForm.WindowState = FormWindowState.Normal;
            childForm.Show();
        }
        //*** 
        // обработка события Puzzle
        private void pazzround_Click(object sender, EventArgs e)
        {
            vFormClose();      // закрываем все формы
            // Figured puzzle game, reached from the pazzround button.
            Figures_Puzzle childForm = new Figures_Puzzle(this);
            childForm.MdiParent = this;
            childForm.WindowState = FormWindowState.Normal;
            childForm.Show();
        }


        // ### Обработка события вызова помощи

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {

            // The help page is opened through the shell, so it shows in whatever program is
            // associated with .html files. Mono cannot hand a document to the shell, so on Unix
            // xdg-open gives it to the desktop's viewer.
            if (File.Exists(sCurDir + "\\readme.html"))
            {

                Process p = new Process();
                p.StartInfo.FileName = sCurDir + "\\readme.html";
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // The full path is wrapped in quotes so a folder name containing spaces
                    // reaches xdg-open as a single argument.
                    p.StartInfo.Arguments = "\"" + Path.Combine(sCurDir, "readme.html") + "\"";
                    p.StartInfo.FileName = "xdg-open";
                    p.StartInfo.UseShellExecute = false;
                }
                p.EnableRaisingEvents = true;
                p.Start();


            }
        }

        private void setBackgroundColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // Nothing changes if the dialog is cancelled. On OK the new colour is stored here
                // and saved to the registry at close.
                objBackColorPane = colorDialog1.Color;
                FormWindowState o = this.WindowState;
                foreach (Form childForm in this.MdiChildren)
                {
                    // Each child's state is remembered, forced to Normal so the one-pixel width
                    // change applies to its real bounds, and then restored, so maximized children
                    // stay maximized.
                    o = childForm.WindowState;
                    childForm.WindowState = FormWindowState.Normal;
                    childForm.Width = childForm.Width - 1;
                    childForm.Width = childForm.Width + 1;
                    childForm.WindowState = o;
                }


            }

        }
        //#### Обработка события Setting games
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            vFormClose();      // закрываем все формы
            SettingsGames childForm = new SettingsGames(this);
            childForm.MdiParent = this;
            childForm.WindowState = FormWindowState.Normal;
            childForm.Show();

        }
        // если задействуется меню//
        private void enRu_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped enRu.Checked before Click is raised, so the new
            // choice is saved first and then applied.
            iRegistry(2);
            vLanguage();

        }
        /// <summary>
        /// A checked enRu means English and unchecked means Russian. The menu and tooltip texts are
        /// set directly, and the public strings are copied from their E or R source.
        /// </summary>
        private void vLanguage()
        {
            // выбираем значение меню 
            if (enRu.Checked)
            {
              
                this.Text = "Bricks - Games for all familie";
                pazzround.ToolTipText = "Figured puzzle";
                cub.ToolTipText = "Bricks";
                puzzl.ToolTipText = "Puzzle";
                bHelp.ToolTipText = "Help";
                bAbout.ToolTipText = "About";
                bExit.ToolTipText = "Exit";
                butReg.ToolTipText = "Logging";
                mi1.Text = "File";
                mi2.Text = "Settings";
                mi3.Text = "Language";
                mi4.Text = "Help";
                miExit.Text = "Exit";
                miSg.Text = "Settings Games";
                miBg.Text = "Set BackgroundColor";
                enRu.Text = "English/Russian";
                miHelp.Text = "Help";
                miAbout.Text = "About";

                sImageviev = sImagevievE;
                str1Settings = str1SettingsE;
                str2Settings =  str2SettingsE;
                str3Settings = str3SettingsE;
                sPassword = sPasswordE;
                strExit = strExitE;
                sNameSettings = sNameSettingsE;
                str1Reg = str1RegE;
                sPassword2 = sPassword2E;
                str2Reg = str2RegE;
                strRegName = strRegNameE;
                str3Reg = str3RegE;
                str4Reg = str4RegE;
                str5Reg = str5RegE;
                strTheme = strThemeE;
                strImage = strImageE;
                strImageFrom = strImageFromE;
                miRez.Text = "Database of games results";
                // imageList1 holds two images. Index 1 is the English registration button image
                // and index 0, set in the other branch, is the Russian one.
                butReg.Image = imageList1.Images[1];
            }
            else
            {
                // Russian branch. It mirrors the English assignments one for one, so a new
                // localized field needs a line in both branches.
                mi1.Text = "Файл";
                mi2.Text = "Установки";
                mi3.Text = "Язык программы";
                mi4.Text = "Помощь";
                this.Text = "Bricks - игры для всей семьи";
                pazzround.ToolTipText = "Паззлы фигурные";
                cub.ToolTipText = "Кубики";
                puzzl.ToolTipText = "Паззлы";
                bHelp.ToolTipText = "Помощь";
                bAbout.ToolTipText = "О программа";
                bExit.ToolTipText = "Выход из программы";
                butReg.ToolTipText = "Регистрация и Вход в программу";
                miExit.Text = "Выход из программы";
                miSg.Text = "Настройки игр";
                miBg.Text = "Установить цвет фона панелей";
                enRu.Text = "Английский/Русский";
                miHelp.Text = "Помощь";
                miAbout.Text = "О программе";

                sImageviev = sImagevievR;

                str1Settings = str1SettingsR;
                str2Settings = str2SettingsR;
                str3Settings = str3SettingsR;
                sPassword = sPasswordR;
                sPassword2 = sPassword2R;
                strExit = strExitR;
                sNameSettings = sNameSettingsR;
                str1Reg = str1RegR;
                str2Reg = str2RegR;
                strRegName = strRegNameR;
                str3Reg = str3RegR;
                str4Reg = str4RegR;
                str5Reg = str5RegR;
                strTheme = strThemeR;
                strImage = strImageR;
                strImageFrom = strImageFromR;
                miRez.Text = "База данных результатов игр";
                butReg.Image = imageList1.Images[0];
            }
            // Same one-pixel resize round trip as for the colour change, so open children run
            // their resize handling again and can pick up the new texts.
            FormWindowState o = this.WindowState;
            foreach (Form childForm in this.MdiChildren)
            {
                o = childForm.WindowState;
                childForm.WindowState = FormWindowState.Normal;
                childForm.Width = childForm.Width - 1;
                childForm.Width = childForm.Width + 1;
                childForm.WindowState = o;

            }

        }
        // если входим с кнопки 
        private void miRez_Click(object sender, EventArgs e)
        {
            vFormClose();   // закрываем все формы
           // Opens the results view directly from the menu, with game 1 and no result rows passed
           // in.
           Rezultats childForm = new Rezultats(1, null, this,1,"0",0,0);
            childForm.MdiParent = this;
            childForm.WindowState = FormWindowState.Normal;
            childForm.Show();
        }

      
    }
}
