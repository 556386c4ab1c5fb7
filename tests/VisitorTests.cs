/*
 * Tests cover the main window's visitor list, its polling tick, the membership checks, its
 * switches and the settings form. Each starts from the state Ui.Reset restores, seeds visitor rows
 * with Ui.Visit and logs a member in through Ui.Start. Because Start stops the window's timer,
 * every poll is a direct timer_Tick call, so a test can change rows, settings or stub files
 * between polls. Handler message boxes are answered and compared through Ui.Ok and Ui.Answer, and
 * the grid is read back through its taobaono column.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Windows.Forms;
using laike.DBUtility;
using Windows;
using Xunit;

namespace laike.Tests
{
    public class VisitorTests
    {
        public VisitorTests() { Ui.Reset(); }

        static string[] Accounts(DataGridView grid)
        {
            // Cells are read by column name, so the grid must have a taobaono column; a null cell
            // value would throw.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["taobaono"].Value.ToString()).ToArray();
        }

        static void Tick(UserMain main)
        {
            // The timer itself was stopped by Ui.Start.
            Ui.Call(main, "timer_Tick", null, EventArgs.Empty);
        }

        [Fact]
        public void ListPagesNewestFirstAndSearches()
        {
            int id = Ui.Member("demo", 1);
            for (int i = 1; i <= 30; i++)
            {
                // Row i is 30 − i minutes old, so a larger i is newer; every fifth row gets the ab
                // prefix: ab5, ab10 … ab30.
                Ui.Visit(id, (i % 5 == 0 ? "ab" : "buyer") + i, DateTime.Now.AddMinutes(i - 30));
            }
            // A placeholder-account row and another member's row are added; the count of 30 shows
            // both are expected to be left out.
            Ui.Visit(id, "等待获取...", DateTime.Now);
            Ui.Visit(Ui.Member("other", 1), "stranger", DateTime.Now);
            UserMain main = Ui.Start("demo");
            DataGridView grid = Ui.Get<DataGridView>(main, "dgvInfo");
            Assert.Equal("共有30条", Ui.Get<Label>(main, "lblAllCount").Text);
            // Pages hold 14 rows, newest first, so 30 rows split 14, 14 and 2: page 1 starts at
            // ab30, page 2 at buyer16, and the last page is buyer2, buyer1.
            Assert.Equal(14, grid.Rows.Count);
            Assert.Equal("ab30", Accounts(grid)[0]);
            // The first-page link is expected to be disabled on page 1.
            Assert.False(Ui.Get<LinkLabel>(main, "lnkLblPageFrist").Enabled);

            Ui.Click(main, "lnkLblPageNext");
            Assert.Equal("buyer16", Accounts(grid)[0]);
            Ui.Click(main, "lnkLblPageEnd");
            Assert.Equal(new[] { "buyer2", "buyer1" }, Accounts(grid));
            Assert.False(Ui.Get<LinkLabel>(main, "lnkLblPageNext").Enabled);
            // From the last page, 3, this link is expected to step back to page 2.
            Ui.Click(main, "lnkLblPageReturn");
            Assert.Equal("当前第2页", Ui.Get<Label>(main, "lblPage").Text);
            // Text that is not a number should raise one box, and 0 should be taken as page 1.
            Ui.Set(main, "txtPage", "x");
            Assert.Equal(new[] { "页码请输入数字" }, Ui.Ok(() => Ui.Click(main, "btnSure")));
            Ui.Set(main, "txtPage", "0");
            Ui.Click(main, "btnSure");
            Assert.Equal("当前第1页", Ui.Get<Label>(main, "lblPage").Text);

            Assert.Equal(new[] { "关键字不能为空" }, Ui.Ok(() => Ui.Click(main, "btnSearch")));
            Ui.Set(main, "txtSearch", "ab");
            Ui.Click(main, "btnSearch");
            // The keyword matches six accounts, newest first, and the count label is expected to
            // follow the search.
            Assert.Equal(new[] { "ab30", "ab25", "ab20", "ab15", "ab10", "ab5" }, Accounts(grid));
            Assert.Equal("共有6条", Ui.Get<Label>(main, "lblAllCount").Text);
            main.Close();
        }

        [Fact]
        public void DeleteSelectedRowsAndAllRowsOfAnIp()
        {
            int id = Ui.Member("demo", 1);
            // Rows go in oldest first, so the grid lists d, c, b, a, first; rows 0 and 3 are
            // therefore d and a.
            Ui.Visit(id, "first", DateTime.Now.AddMinutes(-9));
            int a = Ui.Visit(id, "a", DateTime.Now.AddMinutes(-8));
            Ui.Visit(id, "b", DateTime.Now.AddMinutes(-7), "2.2.2.2");
            Ui.Visit(id, "c", DateTime.Now.AddMinutes(-6), "2.2.2.2");
            int d = Ui.Visit(id, "d", DateTime.Now.AddMinutes(-5));
            int stranger = Ui.Visit(Ui.Member("other", 1), "s", DateTime.Now, "2.2.2.2");
            UserMain main = Ui.Start("demo");
            DataGridView grid = Ui.Get<DataGridView>(main, "dgvInfo");
            grid.ClearSelection();
            grid.Rows[0].Selected = grid.Rows[3].Selected = true;
            // Yes confirms the deletion of both selected rows.
            Ui.Answer(DialogResult.Yes, () => Ui.Call(main, "TSMDelete_Click", null, EventArgs.Empty));
            Assert.Equal(new[] { "c", "b", "first" }, Accounts(grid));
            Assert.Null(Ui.Scalar("select id from laikelist where id in (@p0,@p1)", a, d));

            Ui.Answer(DialogResult.Yes, () => Ui.Call(main, "dgvInfo_CellDoubleClick", grid, new DataGridViewCellEventArgs(grid.Columns["UserHostAddress"].Index, 0)));
            Assert.Equal("成功删除IP为2.2.2.2所有记录", Ui.Shown.Last());
            Assert.Equal(new[] { "first" }, Accounts(grid));
            Assert.NotNull(Ui.Scalar("select id from laikelist where id=@p0", stranger));
            main.Close();
        }

        [Fact]
        public void TickFindsNewVisitorPlaysSoundAndGreetsOnlyAfterGetTime()
        {
            int id = Ui.Member("demo", 1);
            Ui.Visit(id, "buyer1", DateTime.Now.AddMinutes(-60));
            UserMain main = Ui.Start("demo");
            DataGridView grid = Ui.Get<DataGridView>(main, "dgvInfo");
            Ui.Get<RadioButton>(main, "rdiBtnSend").Checked = true;
            // Without a stub time file, the first tick is expected to show the probe counter.
            Tick(main);
            Assert.Equal("第1次淘宝探测", Ui.Get<Label>(main, "lblMessage").Text);

            // A per-member time file under the stubs folder, one minute old, is expected to be
            // read by the next tick.
            string laikeTime = Path.Combine(Ui.Repo, "stubs", "LaikeTime", "getLaikeTime" + id + ".htm");
            Directory.CreateDirectory(Path.GetDirectoryName(laikeTime));
            File.WriteAllText(laikeTime, DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss"));
            Tick(main);
            Assert.StartsWith("占时", Ui.Get<Label>(main, "lblMessage").Text);

            // A new visit plus a current time: the tick should list the row, store its id as
            // laikeMax, start a send in word mode with a 3000 ms timer and load Sound.wav from the
            // program folder.
            int newId = Ui.Visit(id, "buyer1", DateTime.Now);
            File.WriteAllText(laikeTime, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            WangWangSend.sendModel = null;
            Tick(main);
            // Deleted at once, so no later tick or test reads this time.
            File.Delete(laikeTime);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(newId.ToString(), UserSet.getConfigValue("laikeMax="));
            Assert.Equal("word", WangWangSend.sendModel);
            Assert.Equal(3000, WangWangSend.timerSend.Interval);
            SoundPlayer player = (SoundPlayer)typeof(laike.Common.Audio).GetField("player", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Equal(Application.StartupPath + "/Sound.wav", player.SoundLocation);

            // A further visit without a fresh time is expected to be listed but to start no send.
            Ui.Visit(id, "buyer1", DateTime.Now);
            WangWangSend.sendModel = null;
            Tick(main);
            Assert.Equal(3, grid.Rows.Count);
            Assert.Null(WangWangSend.sendModel);
            main.Close();
        }

        [Fact]
        public void MembershipCheckUsesAuditTypeAndServerTime()
        {
            // A null typeId stands for an account with no service; with no deposits the balance
            // reads 0.00.
            Ui.Member("demo", null);
            UserMain main = Ui.Start("demo");
            Assert.Equal("余额:0.00元", Ui.Get<Label>(main, "lblFund").Text);
            // Each assert changes one field of userLogin, and the messages show the expected
            // order: audit, then type, then end time.
            Func<bool> check = () => (bool)Ui.Call(main, "userLoginAuditBind");
            main.userLogin.Audit = false;
            Assert.Equal(new[] { "亲,您没有通过审核,请升级" }, Ui.Ok(() => Assert.False(check())));
            main.userLogin.Audit = true;
            Assert.Equal(new[] { "亲,你没有购买服务,请升级购买" }, Ui.Ok(() => check()));
            main.userLogin.typeId = 1;
            main.userLogin.ServiceEndTime = null;
            Assert.Equal(new[] { "亲,你的服务时间到期请续费" }, Ui.Ok(() => check()));
            main.userLogin.ServiceEndTime = DateTime.Now.AddSeconds(-5);
            // An end time five seconds past is expected to stop the tick with the expiry box and
            // leave laikeMax empty.
            Assert.Equal(new[] { "亲,你的服务时间到期请续费" }, Ui.Ok(() => Tick(main)));
            Assert.Equal("", UserSet.getConfigValue("laikeMax="));
            // Type 4 is expected to pass with no end time and no box.
            main.userLogin.typeId = 4;
            main.userLogin.ServiceEndTime = null;
            Assert.Empty(Ui.Ok(() => Assert.True(check())));
            main.Close();
        }

        [Fact]
        public void TenthTickOpensAdvertForTrialMember()
        {
            Ui.Member("demo", 0);
            UserMain main = Ui.Start("demo");
            // For this type 0 account, nine ticks open no Ad window and the tenth opens exactly
            // one; Ok answers any box it raises.
            for (int i = 0; i < 9; i++) Tick(main);
            Assert.Empty(Application.OpenForms.OfType<Ad>());
            Ui.Ok(() => Tick(main));
            Ad ad = Application.OpenForms.OfType<Ad>().Single();
            ad.Close();
            main.Close();
        }

        [Fact]
        public void SwitchesWriteTheMemberRow()
        {
            int id = Ui.Member("demo", 1);
            UserMain main = Ui.Start("demo");
            // laikeOpen, laiketype and whether laikeOpenTime is set are read fresh on each call
            // and joined with commas.
            Func<string> row = () => string.Join(",", DbHelperMySQL.Query("select laikeOpen,laiketype,laikeOpenTime is not null from `user` where id=@p0", id).Tables[0].Rows[0].ItemArray);
            Assert.Equal("True,0,1", row());
            // Each click on btnStart is expected to flip laikeOpen.
            Ui.Click(main, "btnStart");
            Assert.Equal("True,0,1".Replace("True", "False"), row());
            Ui.Click(main, "btnStart");
            Assert.Equal("True,0,1", row());

            // The value is in seconds; 15 is expected to give a 15000 ms timer.
            Ui.Get<NumericUpDown>(main, "nmrcUpDownCount").Value = 15;
            Assert.Equal(15000, Ui.Get<Timer>(main, "timer").Interval);
            // Checking sets laiketype to 100 and unchecking sets it back to 0; Ok answers any box
            // raised along the way.
            Ui.Ok(() => Ui.Get<CheckBox>(main, "chkBoxNewUser").Checked = true);
            Assert.Equal("True,100,1", row());
            Ui.Get<CheckBox>(main, "chkBoxNewUser").Checked = false;
            Assert.Equal("True,0,1", row());
            Ui.Ok(() => Ui.Get<CheckBox>(main, "chkBoxNewUser").Checked = true);
            // Closing is expected to clear laikeOpen and leave laiketype at 0, even though the box
            // was left checked.
            main.Close();
            Assert.Equal("False,0,1", row());
        }

        [Fact]
        public void UserSetShowsAndSavesSettingsAndWhiteList()
        {
            int id = Ui.Member("demo", 1);
            Ui.Visit(id, "buyer1", DateTime.Now.AddMinutes(-2));
            Ui.Visit(id, "buyer2", DateTime.Now.AddMinutes(-1));
            UserMain main = Ui.Start("demo");
            // The PictureBox is clicked through picBoxUserSet_Click, which is expected to open
            // exactly one UserSet form without blocking.
            Ui.Click(main, "picBoxUserSet");
            UserSet form = Application.OpenForms.OfType<UserSet>().Single();
            Assert.Equal(30, Ui.Get<NumericUpDown>(form, "nmrcGetTime").Value);
            Assert.Equal(UserSet.getConfigValue("sendText="), Ui.Get<TextBox>(form, "txtSendText").Text);
            Ui.Get<NumericUpDown>(form, "nmrcGetTime").Value = 45;
            Ui.Get<NumericUpDown>(form, "nmrcSendTime").Value = 5;
            Ui.Set(form, "txtSound", "/tmp/ding.wav");
            Ui.Set(form, "txtSendText", "你好");
            Ui.Set(form, "txtWhiteList", "buyer1");
            // Save should write each key, with the send time stored as 5秒, and re-filter the main
            // grid so that the white-listed buyer1 drops out.
            Ui.Click(form, "btnSave");
            Assert.Equal(new[] { "45", "5秒", "/tmp/ding.wav", "你好" }, new[] { "getTime=", "sendTime=", "sound=", "sendText=" }.Select(UserSet.getConfigValue));
            Assert.Equal(new[] { "buyer2" }, Accounts(Ui.Get<DataGridView>(main, "dgvInfo")));
            form.Close();
            main.Close();
        }

        [Fact]
        public void WhiteListWhereDoublesQuotes()
        {
            Assert.Equal("", UserSet.GetWhiteListSqlWhere());
            // Names are split on commas with spaces trimmed, and each is wrapped in double quotes
            // with inner quotes doubled, so a"b becomes "a""b".
            UserSet.SetConfig("whiteList=", "a\"b, c");
            string where = UserSet.GetWhiteListSqlWhere();
            Assert.Equal(" and taobaono not in (\"a\"\"b\",\"c\")", where);
            Ui.Visit(1, "a\"b", DateTime.Now);
            Ui.Visit(1, "c", DateTime.Now);
            Ui.Visit(1, "d", DateTime.Now);
            // The clause must also run as SQL: of the three creator-1 rows, only d is counted.
            Assert.Equal(1, new laike.BLL.laikeList().SearchPageDSCount(0, 14, "1=1" + where));
        }
    }
}
