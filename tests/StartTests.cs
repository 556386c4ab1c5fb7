/*
 * End-to-end tests of program start-up and the login window, each run against the tables and files
 * that Ui.Reset restores. Most tests reach the windows through Ui.Answer. Its timer answers
 * message boxes with OK and passes every other newly visible form to a callback, so a test fills
 * the login form from inside that callback while the program's own code is still running.
 * Assertions then check window state, log rows and the files left beside the program.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using laike.DBUtility;
using Windows;
using Xunit;

namespace laike.Tests
{
    public class StartTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this constructor resets the database,
        /// settings, saved account and static login flag before each one.
        /// </summary>
        public StartTests() { Ui.Reset(); }

        static void RunProgram(Action<Form> onForm)
        {
            // Program and Main are not public, so both are found by name through reflection from
            // the assembly holding UserMain; passing null as the argument array fits only a Main
            // declared without parameters.
            MethodInfo main = typeof(UserMain).Assembly.GetType("Windows.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            // Main runs on this thread inside Answer, so its message boxes are answered OK and
            // each new visible window, login or main, reaches onForm.
            Ui.Answer(DialogResult.OK, () => main.Invoke(null, null), onForm);
        }

        [Fact]
        public void ProgramRunsMainWindowOnlyAfterLogin()
        {
            // Member stores password 123456, the one typed below.
            Ui.Member("demo", 1);
            bool mainShown = false;
            RunProgram(f =>
            {
                Ui.Login(f, "demo", "123456");
                // Login ignores any form that is not the login window, so one callback serves both
                // windows; the main window is recorded and closed so that Main can return.
                if (f is UserMain) { mainShown = true; f.Close(); }
            });
            Assert.True(mainShown);
            // A successful login is expected to write exactly one matching log row.
            Assert.Equal(1, Convert.ToInt32(Ui.Scalar("select count(1) from log where no='demo' and content='成功登陆'")));
        }

        [Fact]
        public void ClosingLoginEndsProgram()
        {
            bool mainShown = false;
            RunProgram(f =>
            {
                // The login window is closed without logging in, so Main is expected to end
                // without a main window and with the static flag still false.
                if (f is MemberLogin) f.Close();
                if (f is UserMain) mainShown = true;
            });
            Assert.False(mainShown);
            Assert.False(UserMain.isLogion);
        }

        [Fact]
        public void LoginMessagesAndFailedLoginLog()
        {
            Ui.Member("demo", 1);
            MemberLogin login = new MemberLogin();
            // Any message box raised while the window loads is answered instead of blocking the
            // test.
            Ui.Ok(login.Show);
            ListBox messages = Ui.Get<ListBox>(login, "lstBoxMessage");
            // Each click adds one line, so indexes 0, 1 and 2 follow the three clicks: no account,
            // then no password, then a password that matches no stored account.
            Ui.Click(login, "btnLogin");
            Assert.Equal("会员账号不能为空！", messages.Items[0]);
            Ui.Set(login, "txtNo", "demo");
            Ui.Click(login, "btnLogin");
            Assert.Equal("会员密码不能为空！", messages.Items[1]);
            Ui.Set(login, "txtPass", "wrong");
            Ui.Click(login, "btnLogin");
            Assert.Equal("系统没有该会员！", messages.Items[2]);
            Assert.False(login.isLogion);
            // The rejected attempt is expected to leave one log row matched by LIKE.
            Assert.Equal(1, Convert.ToInt32(Ui.Scalar("select count(1) from log where no='demo' and content like '%登陆失败%'")));
            login.Hide();
        }

        [Fact]
        public void NewerServerVersionAsksForTheLatestProgram()
        {
            // The update date written here lies far in the past, and exactly this one message box
            // is expected.
            File.WriteAllText(Path.Combine(Application.StartupPath, "conf.config"),
                "<configuration><appSettings><add key=\"Url\" value=\"http://www.vendor.example/\" /><add key=\"UpDate\" value=\"2001-01-01\" /></appSettings></configuration>");
            MemberLogin login = new MemberLogin();
            Ui.Ok(login.Show);
            Assert.Equal(new[] { "自动升级失败,请下载最新程序" }, Ui.Shown);
            login.Hide();
        }

        [Fact]
        public void UpdateCheckReadsConfigBesideProgramAndReportsAnAnswerThatIsNotXml()
        {
            File.WriteAllText(Path.Combine(Application.StartupPath, "conf.config"),
                "<configuration><appSettings><add key=\"Url\" value=\"http://www.vendor.example/getNowTime.aspx?\" /><add key=\"UpDate\" value=\"2001-01-01\" /></appSettings></configuration>");
            // The working directory is moved away from the program folder, so the config must be
            // found beside the program; finally restores the folder that the static Ui setup
            // relies on.
            Environment.CurrentDirectory = Ui.Repo;
            try
            {
                MemberLogin login = new MemberLogin();
                Ui.Ok(login.Show);
                // Exactly one message box is expected; its text is not checked.
                Assert.Single(Ui.Shown);
                login.Hide();
            }
            finally
            {
                Environment.CurrentDirectory = Application.StartupPath;
            }
        }

        [Fact]
        public void LoginOpensMainWindowWithMemberData()
        {
            int id = Ui.Member("demo", 1);
            // Deposits of 50 and 25.5 are expected to show as the sum 75.50, with two decimals.
            Ui.Money(id, 50);
            Ui.Money(id, 25.5m);
            // This ad row is expected to appear as the first child control of the info box.
            DbHelperMySQL.ExecuteSql("insert into ad(name,url) values('通知一','http://a.example/1')");
            UserMain main = Ui.Start("demo");
            Assert.Equal("你的会员序号：" + id + "--你的账号：demo", Ui.Get<Label>(main, "lblNo").Text);
            Assert.Equal("月卡会员", Ui.Get<LinkLabel>(main, "lnkBtnUserType").Text);
            Assert.EndsWith("到期", Ui.Get<Label>(main, "lblStime").Text);
            Assert.Equal("余额:75.50元", Ui.Get<Label>(main, "lblFund").Text);
            Assert.Equal("通知一", Ui.Get<RichTextBox>(main, "rchtxtBoxInfo").Controls[0].Text);
            main.Close();
        }

        [Fact]
        public void RememberPasswordKeepsEncryptedAccountUntilUnchecked()
        {
            Ui.Member("demo", 1);
            // Start checks the remember box, which is Login's default, so userInfo.mp3 is expected
            // to remain after the window closes.
            Ui.Start("demo").Close();
            string file = Path.Combine(Application.StartupPath, "userInfo.mp3");
            string[] lines = File.ReadAllLines(file);
            // Line one decrypts to the account and line two to the password; the raw file must not
            // hold the account in plain text.
            Assert.Equal(new[] { "demo", "123456" }, lines.Select(DESEncrypt.Decrypt));
            Assert.DoesNotContain("demo", File.ReadAllText(file));

            // Clearing the flag makes the new UserMain go through the login window again, which is
            // expected to be prefilled from the saved file.
            UserMain.isLogion = false;
            MemberLogin login = null;
            Ui.Answer(DialogResult.OK, () => new UserMain(), f =>
            {
                login = f as MemberLogin;
                Assert.Equal("demo", Ui.Get<TextBox>(login, "txtNo").Text);
                Assert.Equal("123456", Ui.Get<TextBox>(login, "txtPass").Text);
                // Logging in with remember off is expected to delete the saved file.
                Ui.Login(f, "demo", "123456", false);
            });
            Assert.False(File.Exists(file));
        }
    }
}
