/*
 * Each test drives the main window on the shared forms' thread from a fresh program folder, with
 * the program's registry key removed first. It then checks state that must survive a restart: the
 * theme list, the language, the pane colour and the window size. Saved settings are observed by
 * closing Form1, pumping so its closing handlers run, and calling App.Start again on the same
 * folder. The About box is built on its own. The help command is checked through a script named by
 * the BROWSER variable.
 */
using System.Drawing;
using System.Windows.Forms;
using bricks;
using Microsoft.Win32;
using Xunit;

namespace bricks.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void FirstStartWritesTheSevenThemesShowsTheTitleAndKeepsGamesDisabled()
        {
            App.Run(() =>
            {
                Form1 f = App.Start(App.NewFolder());
                // The game items stay disabled until someone registers or signs in, as the
                // registration tests show.
                Assert.False(f.cub.Enabled || f.puzzl.Enabled || f.pazzround.Enabled);
                Assert.NotNull(App.Child<headpiece>(f));
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Draralin\games1");
                Assert.Equal("Для самых маленьких@Images\\01", key.GetValue("name01"));
                Assert.Equal("For the very adults@Images\\07", key.GetValue("name07"));
                // With no name08, exactly seven themes were written, name01 through name07.
                Assert.Null(key.GetValue("name08"));
                // The array is zero-based, so index 6 holds the seventh theme.
                Assert.Equal("For the very adults@Images\\07", f.vsrgDirImages[6]);
            });
        }

        [Fact]
        public void LanguageColourAndSizeComeBackAfterARestart()
        {
            App.Run(() =>
            {
                string dir = App.NewFolder();
                Form1 f = App.Start(dir);
                Assert.Equal("Файл", App.Get<ToolStripMenuItem>(f, "mi1").Text);
                f.enRu.PerformClick();
                Assert.Equal("File", App.Get<ToolStripMenuItem>(f, "mi1").Text);
                Assert.Equal("Exit", App.Get<ToolStripButton>(f, "bExit").ToolTipText);
                Assert.Equal("Bricks - Games for all familie", f.Text);
                // These are changed after the language switch, so the values written on close are
                // the ones checked after the restart.
                f.objBackColorPane = Color.FromArgb(10, 20, 30);
                f.Width = 1000;
                f.Height = 700;
                f.Close();
                // Pumping lets the close run to its end before the second Start reads the
                // registry.
                App.Pump(200);

                f = App.Start(dir);
                Assert.True(f.enRu.Checked);
                Assert.Equal("File", App.Get<ToolStripMenuItem>(f, "mi1").Text);
                // The colours are compared through ToArgb because Color equality also compares how
                // a colour was made, so a colour read back can differ from FromArgb's even when
                // its channels match.
                Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), f.objBackColorPane.ToArgb());
                Assert.Equal(new Size(1000, 700), f.Size);
                App.Click(f, "butReg_Click");
                App.Pump(200);
                // The registration child takes its back colour from the main window's pane colour.
                Assert.Equal(f.objBackColorPane.ToArgb(), App.Child<Registration>(f).BackColor.ToArgb());
            });
        }

        [Fact]
        public void ASizeOf800x600OrLessIsNotSaved()
        {
            App.Run(() =>
            {
                string dir = App.NewFolder();
                Form1 f = App.Start(dir);
                f.Width = 1000;
                f.Height = 700;
                f.Close();
                App.Pump(200);
                f = App.Start(dir);
                f.Width = 700;
                f.Height = 500;
                f.Close();
                App.Pump(200);
                // The first close stores 1000. The second window is 700x500, within 800x600, so
                // the width stays 1000. The expected value is a boxed int, so the entry must also
                // be stored as a 32-bit number.
                Assert.Equal(1000, Registry.CurrentUser.OpenSubKey(@"Software\Draralin\games1").GetValue("width"));
            });
        }

        [Fact]
        public void AboutShowsTheNameVersionAndCopyrightOfTheAssembly()
        {
            App.Run(() =>
            {
                AboutBox1 a = new AboutBox1();
                Assert.Equal("Bricks - Games for all families", App.Get<Label>(a, "labelProductName").Text);
                Assert.Equal("Version 1.0.0.0", App.Get<Label>(a, "labelVersion").Text);
                Assert.Contains("Copyright", App.Get<Label>(a, "labelCopyright").Text);
                a.Dispose();
            });
        }

        [Fact]
        public void HelpHandsReadmeToTheDesktopViewer()
        {
            App.Run(() =>
            {
                string dir = App.NewFolder();
                System.IO.File.Copy(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "readme.html"),
                    System.IO.Path.Combine(dir, "readme.html"));
                string seen = System.IO.Path.Combine(dir, "seen.txt");
                string browser = System.IO.Path.Combine(dir, "browser.sh");
                // The script writes its first argument into seen.txt, so the test can read back
                // what the help command launched.
                System.IO.File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > " + seen + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
                // The variable is set for the whole test process and stays set after this test.
                System.Environment.SetEnvironmentVariable("BROWSER", browser);
                Form1 f = App.Start(dir);
                App.Click(f, "toolStripMenuItem4_Click");
                // This polls up to 100 times at 50 ms, about five seconds, because the script runs
                // in a process of its own.
                for (int i = 0; i < 100 && !System.IO.File.Exists(seen); i++) App.Pump(50);
                Assert.Contains("readme.html", System.IO.File.ReadAllText(seen));
            });
        }
    }
}
