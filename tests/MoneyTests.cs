/*
 * Tests the fund list, withdrawals, transfers and paid upgrades, each against balances read back
 * through laike.BLL.Fund.getBalance filtered by creator. Members and fund rows are seeded with
 * Ui.Member and Ui.Money, and a UserMain is started for one member. Open clicks a named control
 * and takes the newest form of the wanted type. Each validation helper fills the form, presses its
 * button and returns the texts that Ui.Ok reports or, when there are none, the form's message
 * label, so each assertion line names the check that fired.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Windows;
using Xunit;

namespace laike.Tests
{
    public class MoneyTests
    {
        public MoneyTests() { Ui.Reset(); }

        static decimal Balance(int id)
        {
            // For id 5 the filter is creator=5.
            return new laike.BLL.Fund().getBalance("creator=" + id);
        }

        static T Open<T>(UserMain main, string link) where T : Form
        {
            Ui.Click(main, link);
            return Application.OpenForms.OfType<T>().Last();
        }

        [Fact]
        public void FundListShowsOwnRowsNewestFirst()
        {
            int id = Ui.Member("demo", 1);
            int other = Ui.Member("other", 1);
            Ui.Money(id, 10);
            Ui.Money(other, 99);
            // Demo gets two rows with another member's row between them; the list must hold only
            // demo's rows, with 20 first.
            Ui.Money(id, 20);
            UserMain main = Ui.Start("demo");
            FundList list = Open<FundList>(main, "picBoxFund");
            Ui.Ok(list.Show);
            DataGridView grid = Ui.Get<DataGridView>(list, "dgvFund");
            Assert.Equal(new[] { 20m, 10m }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells["money"].Value)));
            list.Close();
            main.Close();
        }

        [Fact]
        public void WithdrawalChecksAmountAndWritesNegativeRow()
        {
            int id = Ui.Member("demo", 1);
            Ui.Money(id, 100);
            UserMain main = Ui.Start("demo");
            FundAdd form = Open<FundAdd>(main, "lnkLblTiXian");
            Func<string, string, string> withdraw = (money, account) =>
            {
                Ui.Set(form, "txtMoney", money);
                Ui.Set(form, "txtAccount", account);
                string shown = string.Join("", Ui.Ok(() => Ui.Click(form, "btnAdd")));
                return shown == "" ? Ui.Get<Label>(form, "lblMessage").Text : shown;
            };
            Assert.Equal("金额不能空!", withdraw("", "pay@a.example"));
            Assert.Equal("金额请输入数字", withdraw("abc", "pay@a.example"));
            // The order of checks shown here is: empty, not a number, above the balance of 100,
            // not above zero, empty account. Because of this order, 0 passes the balance check and
            // is caught by the positive check.
            Assert.Equal("您当前余款不足101元", withdraw("101", "pay@a.example"));
            Assert.Equal("提现金额必须大于零", withdraw("0", "pay@a.example"));
            Assert.Equal("收款账号不能为空!", withdraw("30", ""));
            Assert.Equal("成功提交提现!", withdraw("30", "pay@a.example"));
            // 100 minus 30 leaves 70, and the withdrawal is stored as one row of -30.
            Assert.Equal(70m, Balance(id));
            Assert.Equal(-30m, Convert.ToDecimal(Ui.Scalar("select money from fund where creator=@p0 and money<0", id)));
            form.Close();
            main.Close();
        }

        [Fact]
        public void TransferChecksAndWritesTwoRows()
        {
            int id = Ui.Member("demo", 1);
            int to = Ui.Member("shop09", 1);
            Ui.Money(id, 100);
            UserMain main = Ui.Start("demo");
            FundZhuan form = Open<FundZhuan>(main, "lblZhuan");
            Func<string, string, string, string> transfer = (no, money, remark) =>
            {
                Ui.Set(form, "txtUserNo", no);
                Ui.Set(form, "txtMoney", money);
                Ui.Set(form, "txtRemark", remark);
                // The label is reset to * before each attempt, so a message left from the previous
                // call is not returned again.
                Ui.Set(form, "lblMessage", "*");
                string shown = string.Join("", Ui.Ok(() => Ui.Click(form, "btnAddEdit")));
                return shown == "" ? Ui.Get<Label>(form, "lblMessage").Text : shown;
            };
            // Account checks come first, then the amount checks in the same order as for a
            // withdrawal, then the remark; the successful 20 leaves 80 for demo and gives shop09
            // 20.
            Assert.Equal("转入账号不能为空!", transfer("", "20", "r"));
            Assert.Equal("转入账号不存在!", transfer("nobody", "20", "r"));
            Assert.Equal("金额不能空!", transfer("shop09", "", "r"));
            Assert.Equal("金额请输入数字", transfer("shop09", "x", "r"));
            Assert.Equal("您当前余款不足200元", transfer("shop09", "200", "r"));
            Assert.Equal("转入金额必须大于零", transfer("shop09", "0", "r"));
            Assert.Equal("备注不能空!", transfer("shop09", "20", ""));
            Assert.Equal("成功转入!", transfer("shop09", "20", "货款"));
            Assert.Equal(80m, Balance(id));
            Assert.Equal(20m, Balance(to));
            form.Close();
            main.Close();
        }

        /// <summary>Opens userUp through open, chooses type and presses 升级 (confirming); returns what it asked to pay.</summary>
        static string Upgrade(Action open, string type)
        {
            string pay = null;
            Ui.Answer(DialogResult.Yes, open, f =>
            {
                if (!(f is userUp)) return;
                Ui.Get<ComboBox>(f, "cmbBoxType").SelectedItem = type;
                pay = Ui.Get<Label>(f, "lblFundUp").Text;
                // The finally closes the form even when btnUp throws, as it does when the balance
                // is too low.
                try
                {
                    Ui.Click(f, "btnUp");
                }
                finally
                {
                    f.Close();
                }
            });
            return pay;
        }

        [Fact]
        public void UpgradeChargesMemberAndPaysRebatesUpTheChain()
        {
            int root = Ui.Member("root", 4);
            int top = Ui.Member("top", 4, root);
            int mid = Ui.Member("mid", 4, top);
            int agent = Ui.Member("agent", 4, mid);
            // Sets up a chain of four type 4 members above a type 1 member with ten days of
            // service.
            int id = Ui.Member("demo", 1, agent, days: 10);
            DateTime oldEnd = new laike.BLL.User().GetModel(id).ServiceEndTime.Value;
            Ui.Money(id, 300);
            UserMain main = Ui.Start("demo");
            Assert.Equal("您需支付200.00元", Upgrade(() => Ui.Click(main, "lnkBtnUserTypeUp"), "季卡会员"));
            Assert.Contains("恭喜成功升级", Ui.Shown);

            laike.Model.User user = new laike.BLL.User().GetModel(id);
            Assert.Equal(2, user.typeId);
            Assert.True(user.Audit);
            // Three months are added to the previous end time, not to the current time.
            Assert.Equal(oldEnd.AddMonths(3), user.ServiceEndTime.Value);
            Assert.Equal("季卡会员", Ui.Get<LinkLabel>(main, "lnkBtnUserType").Text);
            // Demo keeps 300-200=100; agent gets 136, which is 68% of 200; mid gets 13.6, a tenth
            // of 136; top gets 2.72, a fifth of 13.6; root gets nothing.
            Assert.Equal(new[] { 100m, 136m, 13.6m, 2.72m, 0m }, new[] { id, agent, mid, top, root }.Select(Balance));
            main.Close();
        }

        [Fact]
        public void UpgradeUnderMonthCreatorPaysNoRebateAndLowBalanceIsRefused()
        {
            int creator = Ui.Member("creator", 1);
            int id = Ui.Member("demo", 1, creator);
            Ui.Money(id, 300);
            UserMain main = Ui.Start("demo");
            Upgrade(() => Ui.Click(main, "lnkBtnUserTypeUp"), "季卡会员");
            // A type 1 creator receives no rebate from the same 200 upgrade.
            Assert.Equal(0m, Balance(creator));

            // The second upgrade finds only 100 left, shows the insufficient-balance notice and
            // ends in Win32Exception, and the balance stays at 100.
            Assert.Throws<Win32Exception>(() => Upgrade(() => Ui.Click(main, "lnkBtnUserTypeUp"), "季卡会员"));
            Assert.Equal(new[] { "当前您的余额不足" }, Ui.Shown);
            Assert.Equal(100m, Balance(id));
            main.Close();
        }

        [Fact]
        public void AgentUpgradeNeedsTwoYuan()
        {
            int agent = Ui.Member("agent", 4);
            Ui.Money(agent, 1.5m);
            UserMain main = Ui.Start("agent");
            AgentMain form = Open<AgentMain>(main, "picBoxAgent");
            Assert.Throws<Win32Exception>(() => Ui.Ok(() => Ui.Click(form, "btnUp")));
            // 1.5 is below the 2 required, so the notice names the agent's account and the button
            // raises Win32Exception.
            Assert.Equal(new[] { "agent：您当前会员余款不足2元,请充值" }, Ui.Shown);
            form.Close();
            main.Close();
        }

        [Fact]
        public void AgentPlatformListsPagesSearchesFiltersAndUpgrades()
        {
            int agent = Ui.Member("agent", 4);
            for (int i = 1; i <= 25; i++)
            {
                // Members m1 to m25 get typeId i % 4, so m25 is type 1; agent2 and its member must
                // not appear in this agent's list.
                Ui.Member("m" + i, i % 4, agent);
            }
            Ui.Member("stranger", 1, Ui.Member("agent2", 4));
            Ui.Money(agent, 100);
            UserMain main = Ui.Start("agent");
            AgentMain form = Open<AgentMain>(main, "picBoxAgent");
            DataGridView grid = Ui.Get<DataGridView>(form, "dgvUserList");
            // All 25 of the agent's members are counted; the first page shows 19 rows with m25
            // first, and the next page the remaining 6.
            Assert.Equal("共有25条", Ui.Get<Label>(form, "lblAllCount").Text);
            Assert.Equal(19, grid.Rows.Count);
            DataGridViewComboBoxColumn types = (DataGridViewComboBoxColumn)grid.Columns["typeId"];
            DataRow type = ((DataTable)types.DataSource).Select(types.ValueMember + "=" + grid.Rows[0].Cells["typeId"].Value)[0];
            Assert.Equal(new[] { "m25", "月卡会员" }, new[] { grid.Rows[0].Cells["no"].Value, type[types.DisplayMember] });
            Assert.False(Ui.Get<LinkLabel>(form, "lnkLblPageReturn").Enabled);

            Ui.Click(form, "lnkLblPageNext");
            Assert.Equal(6, grid.Rows.Count);
            Assert.False(Ui.Get<LinkLabel>(form, "lnkLblPageNext").Enabled);
            Ui.Set(form, "txtPage", "1.5");
            Assert.Equal(new[] { "页码请输入数字" }, Ui.Ok(() => Ui.Click(form, "btnSure")));
            Ui.Set(form, "txtPage", "1");
            Ui.Click(form, "btnSure");
            Assert.Equal("当前第1页", Ui.Get<Label>(form, "lblPage").Text);

            Ui.Click(form, "btnSearch");
            Assert.Equal("关键字不能为空!", Ui.Get<Label>(form, "lblMessage").Text);
            Ui.Set(form, "txtKeyword", "m1");
            Ui.Click(form, "btnSearch");
            // Keyword m1 matches m1 and m10 to m19, which is eleven members.
            Assert.Equal(11, grid.Rows.Count);
            Assert.Equal("共有11条", Ui.Get<Label>(form, "lblAllCount").Text);

            // Choosing a type in the grid filters the whole list, not the search result: types 2,
            // 6, 10, 14, 18 and 22 give six rows.
            grid.Rows[0].Cells["typeId"].Value = 2;
            Assert.True(grid.Rows.Cast<DataGridViewRow>().All(r => (int)r.Cells["typeId"].Value == 2));
            Assert.Equal(6, grid.Rows.Count);
            Ui.Click(form, "btnAll");
            Assert.Equal(19, grid.Rows.Count);

            grid.ClearSelection();
            Assert.Equal(new[] { "亲，请在下面表中选中一行会员" }, Ui.Ok(() => Ui.Click(form, "btnUp")));
            grid.Rows[0].Selected = grid.Rows[1].Selected = true;
            Assert.Equal(new[] { "亲，您选择了多个会员，会员升级一次限选一个下级会员" }, Ui.Ok(() => Ui.Click(form, "btnUp")));
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            // Upgrading m25 to the quarter card costs 58.00 from the agent's 100, leaving 42.
            Assert.Equal("您需支付58.00元", Upgrade(() => Ui.Click(form, "btnUp"), "季卡会员"));
            Assert.Equal(2, new laike.BLL.User().GetModel("m25").typeId);
            Assert.Equal(42m, Balance(agent));

            grid.ClearSelection();
            grid.Rows[1].Selected = true;
            userUp opened = null;
            // Double-clicking a row header opens a userUp form, which the callback closes.
            Ui.Answer(DialogResult.OK, () => Ui.Call(form, "dgvUserList_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(-1, 1, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0))),
                f => { opened = f as userUp; f.Close(); });
            Assert.NotNull(opened);
            form.Close();
            main.Close();
        }
    }
}
