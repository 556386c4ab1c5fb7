/*
 * Drives the registration and password-change windows through the Ui helpers and checks both the
 * messages shown and what laike.BLL.User then stores. Register opens a reg form through an action
 * passed in by the caller, fills every field, presses the register button and returns the message
 * label, so each failing case can be asserted by its text. Each test starts from Ui.Reset in the
 * constructor.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Windows;
using Xunit;

namespace laike.Tests
{
    public class AccountTests
    {
        public AccountTests() { Ui.Reset(); }

        /// <summary>Opens reg through open, fills it and presses 注册; returns reg's message.</summary>
        static string Register(Action open, string no, string pass, string pass2)
        {
            string message = null;
            // The callback ignores any form other than reg and closes the form itself, so a failed
            // validation does not leave it open for the next call.
            Ui.Answer(DialogResult.OK, open, f =>
            {
                if (!(f is reg)) return;
                Ui.Set(f, "txtNo", no);
                Ui.Set(f, "txtPass", pass);
                Ui.Set(f, "txtPass2", pass2);
                Ui.Set(f, "txtName", "张三");
                Ui.Set(f, "txtPhone", "13800000000");
                Ui.Set(f, "txtEmail", "a@b.example");
                Ui.Set(f, "txtQQ", "12345");
                Ui.Click(f, "btnReg");
                message = Ui.Get<Label>(f, "lblMessage").Text;
                f.Close();
            });
            return message;
        }

        [Fact]
        public void RegisterFromLoginThenTrialMemberIsNotAudited()
        {
            MemberLogin login = new MemberLogin();
            Ui.Ok(login.Show);
            Action open = () => Ui.Click(login, "LnkLblReg");
            // The first three calls each fail one check in the order btnReg_Click tests them; the
            // fourth succeeds, so the fifth hits the duplicate-account check.
            Assert.Equal("会员账号不能为空!", Register(open, "", "p1", "p1"));
            Assert.Equal("会员密码不能为空!", Register(open, "shop01", "", ""));
            Assert.Equal("两次密码不一致!", Register(open, "shop01", "p1", "p2"));
            Register(open, "shop01", "p1", "p1");
            Assert.Equal("该账号已经存在!", Register(open, "shop01", "p1", "p1"));
            login.Hide();

            laike.Model.User user = new laike.BLL.User().GetModel("shop01");
            // Expected order is name, phone, e-mail, QQ, typeId 0, Audit false and creator 0,
            // since no agent opened the form.
            Assert.Equal(new object[] { "张三", "13800000000", "a@b.example", "12345", 0, false, 0 },
                new object[] { user.name, user.phone, user.Email, user.QQ, user.typeId, user.Audit, user.creator });

            UserMain main = Ui.Start("shop01", "p1");
            // A type 0 member sees the one-day trial label, and the settings icon refuses an
            // unaudited member.
            Assert.Equal("试用一天", Ui.Get<LinkLabel>(main, "lnkBtnUserType").Text);
            Assert.Equal(new[] { "亲,您没有通过审核,请升级" }, Ui.Ok(() => Ui.Click(main, "picBoxUserSet")));
            main.Close();
        }

        [Fact]
        public void AgentRegistersMemberShownInHisList()
        {
            int agent = Ui.Member("agent", 4);
            UserMain main = Ui.Start("agent");
            Ui.Click(main, "lnkBtnUserTypeUp");
            AgentMain agentMain = Application.OpenForms.OfType<AgentMain>().Single();
            Register(() => Ui.Click(agentMain, "btnReg"), "shop02", "p2", "p2");
            // The new member's creator is the agent's id, and the rebuilt list shows shop02 in its
            // first row.
            Assert.Equal(agent, new laike.BLL.User().GetModel("shop02").creator);
            Assert.Equal("shop02", Ui.Get<DataGridView>(agentMain, "dgvUserList").Rows[0].Cells["no"].Value);
            agentMain.Close();
            main.Close();
        }

        [Fact]
        public void ChangePasswordChecksOldAndRepeat()
        {
            Ui.Member("demo", 1);
            UserMain main = Ui.Start("demo");
            Func<string, string, string, string> change = (old, pass, pass2) =>
            {
                string message = null;
                Ui.Answer(DialogResult.OK, () => Ui.Click(main, "picBoxUserLogin"), f =>
                {
                    Ui.Set(f, "txtOldPass", old);
                    Ui.Set(f, "txtNewPass", pass);
                    Ui.Set(f, "txtNewPass2", pass2);
                    Ui.Click(f, "btnSave");
                    message = Ui.Get<Label>(f, "lblMessage").Text;
                    f.Close();
                });
                return message;
            };
            // 123456 is the old password the demo member is started with here; the final valid
            // change is confirmed by Login accepting n1 and rejecting 123456.
            Assert.Equal("原密码不正确!", change("bad", "n1", "n1"));
            Assert.Equal("新密码不能为空!", change("123456", "", ""));
            Assert.Equal("两次密码不一致!", change("123456", "n1", "n2"));
            change("123456", "n1", "n1");
            laike.BLL.User userBLL = new laike.BLL.User();
            Assert.True(userBLL.Login(new laike.Model.User { no = "demo", pass = "n1" }));
            Assert.False(userBLL.Login(new laike.Model.User { no = "demo", pass = "123456" }));
            main.Close();
        }
    }
}
