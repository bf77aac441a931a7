/*
 * Fills the reg and rez tables directly, then checks three things: the results list, the results
 * window handing control back to the main window, and the settings form that saves themes or
 * clears both tables. Settings actions need a password that matches a registered user. Open stores
 * one made by Registration.sHashPassword, plus one rez row so that clearing has something to
 * remove. Outcomes are read from the message texts App collects, the registry key, Form1's theme
 * array and the row counts in the database.
 */
using System.Drawing;
using System.Windows.Forms;
using bricks;
using Microsoft.Win32;
using Xunit;

namespace bricks.Tests
{
    public class ResultsAndSettingsTests
    {
        /// <summary>
        /// Every insert here must affect exactly one row. A failed statement would give -1 and stop
        /// the test at once.
        /// </summary>
        static void Insert(Form1 f, string sql, params object[] args)
        {
            Assert.Equal(1, new sqliteclass().iExecuteNonQuery(f.sPath, sql, 1, args));
        }

        [Fact]
        public void ResultsFromTheMenuListTheRowsFastestFirst()
        {
            App.Run(() =>
            {
                Form1 f = App.Start(App.NewFolder());
                Insert(f, "insert into rez (game,FIO,level,Rotate,Theme,Img,mint,secd) values(1,'Slow Tester',1,0,0,0,2,5)");
                Insert(f, "insert into rez (game,FIO,level,Rotate,Theme,Img,mint,secd) values(1,'Fast Tester',1,0,0,0,1,10)");
                // Game 3's row must not show up in game 1's list.
                Insert(f, "insert into rez (game,FIO,level,Rotate,Theme,Img,mint,secd) values(3,'Other Game',1,0,0,0,0,1)");
                App.Click(f, "miRez_Click");
                App.Pump(200);
                Rezultats r = App.Child<Rezultats>(f);
                ListBox l = App.Get<ListBox>(r, "listBox1");
                // Game 1's rows are ordered by total time. Fast Tester takes 1 min 10 s (70 s) and
                // Slow Tester 2 min 5 s (125 s), so Fast comes first even though its seconds field
                // is larger. Minutes and seconds are written with two digits.
                Assert.Equal(new object[] { "1.   Fast Tester   01м.10с.", "2.   Slow Tester   02м.05с." }, new System.Collections.ArrayList(l.Items).ToArray());
                Assert.Contains("Кубики", App.Get<Label>(r, "label1").Text);
                // The heading names the game and the theme of the rows. Theme 0 is the first
                // registry theme.
                Assert.Contains("Для самых маленьких", App.Get<Label>(r, "label1").Text);
            });
        }

        [Fact]
        public void ClosingResultsGivesTheMainWindowBack()
        {
            App.Run(() =>
            {
                Form1 f = App.Start(App.NewFolder());
                // Pinning both limits to the current size lets the asserts below see whether
                // closing the results clears them.
                f.MaximumSize = f.MinimumSize = f.Size;
                f.CreateResultat(2, new System.Data.DataRow[0], 1, "0", 0, 0);
                App.Pump(200);
                // While the results are shown, the title child is gone.
                Assert.Null(App.Child<headpiece>(f));
                App.Child<Rezultats>(f).Close();
                App.Pump(300);
                Assert.NotNull(App.Child<headpiece>(f));
                // Size.Empty means no limit, so the window can be resized again.
                Assert.Equal(Size.Empty, f.MaximumSize);
                Assert.Equal(Size.Empty, f.MinimumSize);
            });
        }

        static SettingsGames Open(Form1 f)
        {
            // The password is stored hashed, as registration would store it, so the settings form
            // can match it.
            Insert(f, "insert into reg (FIO,PASSWORD) values('Tester One',@p0)", Registration.sHashPassword("abc", ""));
            Insert(f, "insert into rez (game,FIO,level,Rotate,Theme,Img,mint,secd) values(1,'Tester One',1,0,0,0,2,5)");
            App.Click(f, "settingsGameToolStripMenuItem_Click");
            App.Pump(200);
            return App.Child<SettingsGames>(f);
        }

        [Fact]
        public void SavingThemesWithARegisteredPasswordWritesTheRegistry()
        {
            App.Run(() =>
            {
                Form1 f = App.Start(App.NewFolder());
                SettingsGames s = Open(f);
                TextBox t = App.Get<TextBox>(s, "textBox1");
                // There is one line per theme: the seven written at first start.
                Assert.Equal(7, t.Lines.Length);
                // An eighth theme pointing at Images\08 should become registry entry name08 and
                // array slot 7.
                t.Text = t.Text + "\r\nMy pictures@Images\\08\r\n";
                // Upper case is typed against the stored lower-case password.
                App.Get<TextBox>(s, "tbPassword1").Text = "ABC";
                App.Click(s, "button1_Click");
                Assert.Equal(new[] { f.strYesWritingRegistry }, App.Messages);
                Assert.Equal("My pictures@Images\\08", Registry.CurrentUser.OpenSubKey(@"Software\Draralin\games1").GetValue("name08"));
                Assert.Equal("My pictures@Images\\08", f.vsrgDirImages[7]);
            });
        }

        [Fact]
        public void AWrongPasswordChangesNothing()
        {
            App.Run(() =>
            {
                Form1 f = App.Start(App.NewFolder());
                SettingsGames s = Open(f);
                App.Get<TextBox>(s, "textBox1").Text = "Only@Images\\01";
                App.Get<TextBox>(s, "tbPassword1").Text = "abd";
                App.Click(s, "button1_Click");
                App.Click(s, "button2_Click");
                // Neither button acts on a wrong password. The shortened theme list leaves name07
                // in place, and both tables keep their row.
                Assert.Equal(new[] { "Attempt unauthorized access", "Attempt unauthorized access" }, App.Messages);
                Assert.NotNull(Registry.CurrentUser.OpenSubKey(@"Software\Draralin\games1").GetValue("name07"));
                Assert.Single(App.Rows(f, "select * from reg"));
                Assert.Single(App.Rows(f, "select * from rez"));
            });
        }

        [Fact]
        public void ClearingWithARegisteredPasswordEmptiesBothTables()
        {
            App.Run(() =>
            {
                Form1 f = App.Start(App.NewFolder());
                SettingsGames s = Open(f);
                // Clearing reads its password from the second box, not from the one used for
                // saving.
                App.Get<TextBox>(s, "tbPassword2").Text = "abc";
                App.Click(s, "button2_Click");
                Assert.Equal(new[] { f.str5Settings }, App.Messages);
                Assert.Empty(App.Rows(f, "select * from reg"));
                Assert.Empty(App.Rows(f, "select * from rez"));
            });
        }
    }
}
