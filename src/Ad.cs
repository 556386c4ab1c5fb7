/*
 * Builds a promotion text from a fixed site link that carries the user's number, encrypted by
 * DESEncrypt, shows it in the rich text box and copies it to the clipboard. Load and the
 * default-ad button both rebuild the same text. The picture box copies whatever the box holds
 * unless it is empty, then offers to open the link in the default browser.
 */
using System;
using System.Windows.Forms;
using laike.DBUtility;
using laike.Model;

namespace Windows
{
    public partial class Ad : Form
    {
        /// <summary>
        /// Set only by the second constructor; Load and both click handlers read its no.
        /// </summary>
        User userLogin = null;
        public Ad()
        {
            InitializeComponent();
        }
        public Ad(User _userLogin)
        {
            InitializeComponent();
            userLogin = _userLogin;
        }

        private void Ad_Load(object sender, EventArgs e)
        {
            rchTxtBoxAd.Text = "http://www.shopbell.example/index.aspx?u=" + DESEncrypt.Encrypt(userLogin.no) + "  卖家注意了,卖家神器上市了--淘宝来客提醒软件";
            Clipboard.SetText(rchTxtBoxAd.Text);
        }

        private void btnDefultAd_Click(object sender, EventArgs e)
        {
            rchTxtBoxAd.Text = "http://www.shopbell.example/index.aspx?u=" + DESEncrypt.Encrypt(userLogin.no) + "  卖家注意了,卖家神器上市了--淘宝来客提醒软件";
            Clipboard.SetText(rchTxtBoxAd.Text);
        }

        private void picBoxFundAdd_Click(object sender, EventArgs e)
        {
            string url = "http://www.shopbell.example/index.aspx?u=" + DESEncrypt.Encrypt(userLogin.no);
            if (rchTxtBoxAd.Text != "") Clipboard.SetText(rchTxtBoxAd.Text);
            if (MessageBox.Show("广告内容成功复制到剪切板；\n 开始粘贴推广吧！\n确认自己访问一下官网吗?", "自己马上开始访问http://www.shopbell.example", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start(url);
            }
        }
    }
}
