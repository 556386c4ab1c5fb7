using System.IO;
using System.Windows.Forms;
using Windows;
using Xunit;

namespace laike.Tests
{
    public class StartTests
    {
        public StartTests() { Ui.Reset(); }

        [Fact]
        public void LoginOpensMainWindowWithMemberData()
        {
            int id = Ui.Member("demo", 1);
            Ui.Money(id, 50);
            Ui.Money(id, 25.5m);
            laike.DBUtility.DbHelperMySQL.ExecuteSql("insert into ad(name,url) values('通知一','http://a.example/1')");
            UserMain main = Ui.Start("demo");
            Assert.Equal("你的会员序号：" + id + "--你的账号：demo", Ui.Get<Label>(main, "lblNo").Text);
            Assert.Equal("月卡会员", Ui.Get<LinkLabel>(main, "lnkBtnUserType").Text);
            Assert.EndsWith("到期", Ui.Get<Label>(main, "lblStime").Text);
            Assert.Equal("余额:75.50元", Ui.Get<Label>(main, "lblFund").Text);
            Assert.Equal("通知一", Ui.Get<RichTextBox>(main, "rchtxtBoxInfo").Controls[0].Text);
            main.Close();
        }
    }
}
