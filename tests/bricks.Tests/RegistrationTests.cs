/*
 * Tests sign-up and sign-in through the Registration child that Form1's butReg_Click opens,
 * filling its text boxes through reflection and calling its button handlers directly. Message
 * boxes are answered by App, and their texts are collected in App.Messages. NewFolder empties that
 * list, so its indices count every box shown so far in a test. Success is read back from Form1,
 * where the three game items become enabled and sGamer holds the user's name. The reg table is
 * read through sqliteclass.
 */
using System.Windows.Forms;
using bricks;
using Xunit;

namespace bricks.Tests
{
    public class RegistrationTests
    {
        /// <summary>
        /// Clicks the main window's registration command and pumps so the child form exists.
        /// Returns null if no live Registration child is open.
        /// </summary>
        static Registration Open(Form1 f)
        {
            App.Click(f, "butReg_Click");
            App.Pump(100);
            return App.Child<Registration>(f);
        }

        [Fact]
        public void RegisteringEntersTheProgramAsTheNewUser()
        {
            App.Run(() =>
            {
                Form1 f = App.Start(App.NewFolder());
                Registration r = Open(f);
                App.Get<TextBox>(r, "tbFio").Text = "Tester One";
                App.Get<TextBox>(r, "tbPassword1").Text = "abc";
                App.Get<TextBox>(r, "tbPassword2").Text = "abc";
                App.Click(r, "button1_Click");
                Assert.StartsWith("Поздравляем", App.Messages[0]);
                Assert.True(f.cub.Enabled && f.puzzl.Enabled && f.pazzround.Enabled);
                Assert.Equal("Tester One", f.sGamer);
                // The stored password differs from the typed text, so registration keeps a
                // transformed form of it.
                Assert.NotEqual("abc", App.Rows(f, "select * from reg where FIO='Tester One'")[0]["PASSWORD"]);
                // Clearing the user leaves the following sign-in as the only step that can set
                // sGamer again.
                f.sGamer = null;
                r = Open(f);
                // Signing in with "ABC" after registering "abc" shows that the password is matched
                // without regard to case.
                App.Get<TextBox>(r, "tbPassword").Text = "ABC";
                App.Click(r, "button2_Click");
                Assert.Equal("Поздравляю Вас Tester One! Программа готова для работы с Вами!", App.Messages[1]);
                Assert.Equal("Tester One", f.sGamer);
            });
        }

        [Theory]
        [InlineData("", "abc", "abc", "Вы не ввели ваш ФИО (логин)  - минимум 5 символов!!")]
        [InlineData("Test", "abc", "abc", "Вы не ввели ваш ФИО (логин)  - минимум 5 символов!!")]
        [InlineData("Tester One", "abc", "abd", "Введённые значения пароля не совпадают!!")]
        [InlineData("Tester One", "", "", "Пароль не введён или некорректен!!")]
        public void BadInputShowsItsErrorAndRegistersNobody(string fio, string p1, string p2, string message)
        {
            App.Run(() =>
            {
                Form1 f = App.Start(App.NewFolder());
                Registration r = Open(f);
                App.Get<TextBox>(r, "tbFio").Text = fio;
                App.Get<TextBox>(r, "tbPassword1").Text = p1;
                App.Get<TextBox>(r, "tbPassword2").Text = p2;
                App.Click(r, "button1_Click");
                Assert.Equal(new[] { message }, App.Messages);
                Assert.Empty(App.Rows(f, "select * from reg"));
                Assert.False(f.cub.Enabled);
            });
        }

        [Fact]
        public void SigningInTakesThePasswordInAnyCase()
        {
            App.Run(() =>
            {
                Form1 f = App.Start(App.NewFolder());
                Registration r = Open(f);
                App.Get<TextBox>(r, "tbPassword").Text = "abc";
                App.Click(r, "button2_Click");
                Assert.Equal("Этого пароля нет в базе данных!!", App.Messages[0]);
                Assert.False(f.cub.Enabled);

                // The row goes in directly through sqliteclass, with the values bound to @p0 and
                // @p1 in order.
                new sqliteclass().iExecuteNonQuery(f.sPath, "insert into reg (FIO,PASSWORD) values(@p0,@p1)", 1, "Tester One", "abc");
                r = Open(f);
                // The password box is still empty here, so this click checks the empty-password
                // message. The same form is then used to try a wrong password.
                App.Click(r, "button2_Click");
                Assert.Equal("Введите Ваш пароль!!", App.Messages[1]);
                App.Get<TextBox>(r, "tbPassword").Text = "abd";
                App.Click(r, "button2_Click");
                Assert.Equal("Этого пароля нет в базе данных!!", App.Messages[2]);
                Assert.False(f.cub.Enabled);
                // The form is opened again before the right password is tried.
                r = Open(f);
                App.Get<TextBox>(r, "tbPassword").Text = "ABC";
                App.Click(r, "button2_Click");
                Assert.Equal("Поздравляю Вас Tester One! Программа готова для работы с Вами!", App.Messages[3]);
                Assert.Equal("Tester One", f.sGamer);
                Assert.True(f.cub.Enabled);
            });
        }

        [Fact]
        public void SqlFailuresGiveMinusOneAndNoRowsAndValuesAreBoundAsTheyAre()
        {
            App.Run(() =>
            {
                Form1 f = App.Start(App.NewFolder());
                sqliteclass sql = new sqliteclass();
                // A failing statement comes back as -1 and a failing query as an empty array, not
                // as an exception.
                Assert.Equal(-1, sql.iExecuteNonQuery(f.sPath, "insert into nothing values(1)", 1));
                Assert.Empty(sql.drExecute(f.sPath, "select * from nothing"));
                // Pasted into the SQL text, the apostrophe would end a quoted literal. Bound as a
                // parameter, it is stored and read back unchanged.
                Assert.Equal(1, sql.iExecuteNonQuery(f.sPath, "insert into reg (FIO,PASSWORD) values(@p0,@p1)", 1, "O'Neil Tester", "x"));
                Assert.Equal("O'Neil Tester", sql.drExecute(f.sPath, "select FIO from reg where PASSWORD=@p0", "x")[0]["FIO"]);
            });
        }
    }
}
