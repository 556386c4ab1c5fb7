/*
 * Covers the sending-account window and greeting timer, exporting visitor accounts to a text file,
 * the advert text with its encrypted account link, and the recharge link. Tests click named
 * controls on a UserMain started through Ui.Start, find the new form in Application.OpenForms and
 * read or set its controls by name. Data is seeded with Ui.Member and Ui.Visit, and the database
 * is checked directly through Ui.Scalar.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using laike.DBUtility;
using Windows;
using Xunit;

namespace laike.Tests
{
    public class ExtraTests
    {
        public ExtraTests() { Ui.Reset(); }

        [Fact]
        public void SendingAccountsAreForAgentsAndGreetingUsesOneInUse()
        {
            Ui.Member("month", 1);
            UserMain main = Ui.Start("month");
            // A type 1 member is refused the sending-account feature with the agents-only notice.
            Assert.Equal(new[] { "请代理会员使用该功能" }, Ui.Ok(() => Ui.Click(main, "picBoxWangWangSend")));
            main.Close();

            // isLogion is static, so it is set back to false before a second UserMain is started
            // in the same test.
            UserMain.isLogion = false;
            int agent = Ui.Member("agent", 4);
            Ui.Visit(agent, "buyer1", DateTime.Now);
            main = Ui.Start("agent");
            Ui.Click(main, "picBoxWangWangSend");
            WangWangSend form = Application.OpenForms.OfType<WangWangSend>().Single();
            DataGridView grid = Ui.Get<DataGridView>(form, "dgvSendWW");
            Ui.Click(form, "btnAdd");
            Assert.Equal("旺旺账号不能为空!", Ui.Get<Label>(form, "lblMessage").Text);
            foreach (string ww in new[] { "ww_a", "ww_b", "ww_c" })
            {
                Ui.Set(form, "txtWWId", ww);
                Ui.Click(form, "btnAdd");
            }
            Assert.Equal(3, Convert.ToInt32(Ui.Scalar("select count(1) from sendww where userid=@p0 and isUse=1", agent)));
            // Deleting with no row selected only sets the select-a-row message; after one delete
            // and one use, the grid has two rows and ww_a is the only account in use.
            grid.ClearSelection();
            Ui.Click(form, "btnDelete");
            Assert.Equal("请选中一行", Ui.Get<Label>(form, "lblMessage").Text);
            grid.Rows[0].Selected = true;
            Ui.Click(form, "btnDelete");
            grid.Rows[0].Selected = true;
            Ui.Click(form, "btnUse");
            Assert.Equal("ww_a", Ui.Scalar("select group_concat(wwId) from sendww where isUse=1"));
            Assert.Equal(2, grid.Rows.Count);
            form.Close();

            DataGridView list = Ui.Get<DataGridView>(main, "dgvInfo");
            // Clicking the sendInfo cell of the seeded visitor's row records a failure under the
            // in-use account ww_a and leaves the static send timer stopped.
            Ui.Call(main, "dgvInfo_CellClick", list, new DataGridViewCellEventArgs(list.Columns["sendInfo"].Index, 0));
            Assert.Equal("ww_a发送失败", list.Rows[0].Cells["sendState"].Value);
            Assert.False(WangWangSend.timerSend.Enabled);
            main.Close();
        }

        [Fact]
        public void SendTickStopsTimerAndTypesGreeting()
        {
            Form chat = new Form();
            TextBox box = new TextBox { Multiline = true, Dock = DockStyle.Fill };
            chat.Controls.Add(box);
            chat.Show();
            chat.Activate();
            box.Focus();
            // The keys go to the window that the window manager has made active.
            for (int i = 0; i < 100 && Form.ActiveForm != chat; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            UserSet.SetConfig("sendText=", "hello");
            WangWangSend.timerSend = new Timer();
            WangWangSend.timerSend.Start();
            WangWangSend.sendModel = "word";
            // A started timer and the word mode are set first, so that one direct tick call can be
            // seen to stop the timer and type the greeting plus a newline.
            WangWangSend.timerSend_Tick(null, EventArgs.Empty);
            Application.DoEvents();
            Assert.False(WangWangSend.timerSend.Enabled);
            Assert.Equal(UserSet.getConfigValue("sendText=") + Environment.NewLine, box.Text);
            chat.Close();
        }

        [Fact]
        public void ExportListsEachVisitorAccountOnceAndSavesThem()
        {
            int id = Ui.Member("demo", 1);
            // Three visits by buyer1, one by buyer2, a placeholder account and another member's
            // visitor; the export must list only buyer1 and buyer2, once each.
            foreach (string no in new[] { "buyer1", "buyer1", "buyer2", "buyer1", "等待获取..." }) Ui.Visit(id, no, DateTime.Now);
            Ui.Visit(Ui.Member("other", 1), "stranger", DateTime.Now);
            UserMain main = Ui.Start("demo");
            Ui.Click(main, "btnOutTaobaoNo");
            OutTaobaoNo form = Application.OpenForms.OfType<OutTaobaoNo>().Single();
            Assert.Equal(new[] { "buyer1", "buyer2" }, Ui.Get<TextBox>(form, "txtTaobaoNo").Lines.Where(l => l != ""));
            string file = Path.Combine(Path.GetTempPath(), "laike-export.txt");
            // Deleted first, so the file read back can only come from this export.
            File.Delete(file);
            Ui.Answer(DialogResult.OK, () => Ui.Click(form, "btnSave"), f =>
            {
                // Finds the editable ComboBox at the top level of the save dialog or one level
                // down, types the path into it and presses the dialog's accept button.
                f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Concat(f.Controls.Cast<Control>())
                    .OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                ((Button)f.AcceptButton).PerformClick();
            });
            Assert.Equal(new[] { "buyer1", "buyer2" }, File.ReadAllLines(file));
            Assert.Equal("导出成功", Ui.Get<Label>(form, "lblMessage").Text);
            form.Close();
            main.Close();
        }

        [Fact]
        public void AdvertLinkCarriesEncryptedAccountAndIsCopied()
        {
            Ui.Member("demo", 1);
            UserMain main = Ui.Start("demo");
            Ui.Click(main, "picBoxFundAdd");
            Ad ad = Application.OpenForms.OfType<Ad>().Single();
            RichTextBox text = Ui.Get<RichTextBox>(ad, "rchTxtBoxAd");
            string link = text.Text.Split(' ')[0];
            // The first space-separated word is the link; the text after u= decrypts with
            // DESEncrypt to the member's account.
            Assert.Equal("demo", DESEncrypt.Decrypt(link.Substring(link.IndexOf("u=") + 2)));
            Assert.Equal(text.Text, Clipboard.GetText());
            string shown = text.Text;
            text.Text = "我的广告";
            Ui.Click(ad, "btnDefultAd");
            Assert.Equal(shown, text.Text);
            // The copy notice ends with a question; after answering No, the test checks that this
            // notice is the only message shown.
            Ui.Answer(DialogResult.No, () => Ui.Click(ad, "picBoxFundAdd"));
            Assert.Equal("广告内容成功复制到剪切板；\n 开始粘贴推广吧！\n确认自己访问一下官网吗?", Ui.Shown.Single());
            ad.Close();
            main.Close();
        }

        [Fact]
        public void PayLinkIsHandedToTheBrowser()
        {
            Ui.Member("demo", 1);
            UserMain main = Ui.Start("demo");
            Assert.Throws<Win32Exception>(() => Ui.Click(main, "lnkLblChongZhi"));
            main.Close();
        }
    }
}
