/*
 * Collects a member account and password and checks them through the user business layer. On
 * success it leaves the result in the public isLogion and userModel fields and hides itself so a
 * caller can read them. When the remember box is ticked, the account and password are kept, passed
 * through DESEncrypt, one per line in a file beside the executable; on load that file refills the
 * boxes, and after a login it is rewritten, or deleted if the box is unticked. Loading also
 * compares an update time read from an XML file on the configured server with the UpDate value in
 * conf.config and starts AutoUpdater.exe when the server's is later. Closing the form exits the
 * whole application.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;
using laike.BLL;
using laike.DBUtility;

namespace Windows
{
    public class MemberLogin : Form
    {
        /// <summary>
        /// Set by the last login attempt; true only after userBLL.Login accepted the typed account
        /// and password.
        /// </summary>
        public bool isLogion = false;
        private User userBLL = new User();
        /// <summary>
        /// Holds the typed account and password during login, then is replaced by the full record
        /// from GetModel when one is found.
        /// </summary>
        public laike.Model.User userModel = new laike.Model.User();
        private laike.Model.Log logModel = new laike.Model.Log();
        private Log logBLL = new Log();
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private readonly IContainer components = null;
        private Button btnLogin;
        private Label label3;
        private Label label4;
        private TextBox txtNo;
        private TextBox txtPass;
        private RegistrationCode rcWind = new RegistrationCode();
        private ListBox lstBoxMessage;
        private LinkLabel LnkLblReg;
        private LinkLabel LnkLblPass;
        private string setupName = "";
        private CheckBox chkBoxPass;
        private LinkLabel lnkLblKeFu;

        public MemberLogin()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is reset only once it holds more than five lines, so it can grow to six
                // before a click clears it.
                if (lstBoxMessage.Items.Count > 5)
                {
                    lstBoxMessage.Items.Clear();
                    rcWind = new RegistrationCode();
                }

                if (txtNo.Text == "")
                {
                    lstBoxMessage.Items.Add("会员账号不能为空！");
                    txtNo.Select();
                    return;
                }

                if (txtPass.Text == "")
                {
                    lstBoxMessage.Items.Add("会员密码不能为空！");
                    txtPass.Select();
                    return;
                }
                userModel.no = txtNo.Text;
                userModel.pass = txtPass.Text;

                isLogion = userBLL.Login(userModel);
                if (isLogion)
                {
                   
                    // Called with txtNo filled, so it takes the write branch and stores these
                    // credentials, or deletes the file when remembering is off.
                    getUserNoAndPass();
                    cbMemberInfoBind();
                    logBLL.AddLog(txtNo.Text, "会员登陆", "成功登陆", "会员管理");

                }
                else
                {
                    // A failed attempt is logged with the account and returns before Hide, leaving
                    // the form open for another try.
                    logBLL.AddLog(txtNo.Text, "会员登陆", "会员：" + userModel.no + "，登陆失败！", "会员管理");
                    lstBoxMessage.Items.Add("系统没有该会员！");
                    
                    return;
                }

                // Hiding rather than closing keeps the application alive, because closing raises
                // FormClosed, whose handler calls Application.Exit.
                Hide();
            }
            catch (Exception eMsg)
            {
                // Exceptions from validation, login, file or log calls surface here as a message
                // box, and the form stays visible.
                MessageBox.Show(eMsg.Message);
            }

        }

        private void cbMemberInfoBind()
        {
            laike.Model.User model = userBLL.GetModel(txtNo.Text);
            if (model == null)
                return;
            userModel = model;
            lstBoxMessage.Items.Add("当前会员("+userModel.no+")余额：");
        }
        private void getUserNoAndPass()
        {
            // One file serves both directions: read on load, written after a successful login;
            // line one is the account, line two the password.
            string filePath = Application.StartupPath + "//userInfo.mp3";
            if (!chkBoxPass.Checked)
            {
                // Unticking removes any stored credentials; File.Delete does not throw when the
                // file is absent.
                File.Delete(filePath);
                return;
            }
            if (!File.Exists(filePath))
            {

                // An empty file is created first so the reader below can open it on first use.
                FileStream fs = File.Create(filePath);
                fs.Close();
            }

            // An empty account box marks the load-time call, which reads stored values; a filled
            // box marks the post-login call, which overwrites them.
            if (txtNo.Text == "")
            {
                StreamReader sr = new StreamReader(filePath);

                // Setting txtNo.Text raises txtNo_TextChanged, which may look up the member before
                // the password line is read.
                txtNo.Text = sr.ReadLine();
                if (txtNo.Text != "")
                {
                    txtNo.Text = DESEncrypt.Decrypt(txtNo.Text);   
                }
                txtPass.Text = sr.ReadLine();
                if (txtPass.Text != "")
                {
                    txtPass.Text = DESEncrypt.Decrypt(txtPass.Text);
                }
                sr.Close();
            }
            else 
            {
                StreamWriter sw = new StreamWriter(filePath);
                sw.WriteLine(DESEncrypt.Encrypt(txtNo.Text));
                sw.WriteLine(DESEncrypt.Encrypt(txtPass.Text));
                sw.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        private void Logion_FormClosed(object sender, FormClosedEventArgs e)
        {

            Application.Exit();
        }

        private void txtNo_TextChanged(object sender, EventArgs e)
        {
            // Only text containing "eq" and at least nine characters long triggers a lookup:
            // "abeq12345" does, "eq1234" does not, so most keystrokes do not reach the user layer.
            if (txtNo.Text.IndexOf("eq") >= 0)
            {
                if (txtNo.Text.Length >= 9)
                {
                    if (lstBoxMessage.Items.Count > 3)
                    {
                        lstBoxMessage.Items.Clear();

                    }
                    cbMemberInfoBind();

                }
            }
        }

        private void MemberLogin_Load(object sender, EventArgs e)
        {

            string Server = GetConfigValue("conf.config", "Url");
            string ServerVersion = GetTheLastUpdateTime(Server);
            string LocalVersion = GetConfigValue("conf.config", "UpDate");

            // An empty server or local time skips the check, which is the result when the server
            // cannot be read or a key is absent.
            if (!(string.IsNullOrEmpty(ServerVersion) || string.IsNullOrEmpty(LocalVersion)))
            {
                if (DateTime.Compare(Convert.ToDateTime(ServerVersion, CultureInfo.InvariantCulture),
                                     Convert.ToDateTime(LocalVersion, CultureInfo.InvariantCulture)) <= 0)
                {
                   
                }
                else
                {
                    if (File.Exists(Application.StartupPath + "\\AutoUpdater.exe"))
                    {
                        // A later server time starts the updater from the startup folder and asks
                        // the application to exit; without the updater, the download site opens in
                        // the default browser instead.
                        Process.Start((Application.StartupPath + "\\AutoUpdater.exe"), "");
                        Application.Exit();
                    }
                    else
                    {
                        MessageBox.Show("自动升级失败,请下载最新程序");
                        System.Diagnostics.Process.Start(@"http://www.vendor.example");
                    }
                }
            }


            txtNo.Select();
           // The account box is still empty here, so this takes the read branch and refills the
           // saved account and password.
           getUserNoAndPass();

           
        }

        /// <summary>
        /// Returns the value attribute of the add element whose key equals appKey, or an empty
        /// string when that element is missing or the file is not valid XML.
        /// </summary>
        internal static string GetConfigValue(string path, string appKey)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            XmlElement xElmt = null;
            
           

            try
            {
                // The default file is always written as conf.config, so the load below only finds
                // it when path is "conf.config", as in every call here.
                if (!File.Exists(Application.StartupPath + "\\conf.config"))
                {
                    FileStream fs = File.Create(Application.StartupPath + "\\conf.config");
                    fs.Close();
                    StreamWriter sw = new StreamWriter(Application.StartupPath + "\\conf.config");

                    sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
                    sw.WriteLine("<configuration>");
                    sw.WriteLine("<appSettings>");
                    sw.WriteLine("<add key=\"Url\" value=\"http://www.vendor.example/\" />");
                    sw.WriteLine("<add key=\"UpDate\" value=\"2008-08-05\" />");
                    sw.WriteLine("</appSettings>");
                    sw.WriteLine("</configuration>");
                    sw.Close();
                    sw.Dispose();
                }
                

                xDoc.Load(Application.StartupPath + "\\" + path);

                // The key query begins with "//", so it searches the whole document, not just
                // under this appSettings node.
                XmlNode xNode = xDoc.SelectSingleNode("//appSettings");

                xElmt = (XmlElement)xNode.SelectSingleNode("//add[@key=\"" + appKey + "\"]");
            }
            catch (XmlException xe)
            {
                // Only XML parse errors are caught; after the message the method returns an empty
                // string.
                MeBox(xe.Message);
            }

            if (xElmt != null) return xElmt.GetAttribute("value");
            else return "";
        }

        private static string GetTheLastUpdateTime(string Dir)
        {
            string lastUpdateTime = "";

            // Dir is joined without a separator, so it must end with a slash, as the default Url
            // value does.
            string updateInfoUrl = Dir + "AutoUpdater/AutoUpdater.xml";
            
            try
            {
                using (WebClient wClient = new WebClient())
                using (Stream strm = wClient.OpenRead(updateInfoUrl))
                using (XmlTextReader reader = new XmlTextReader(strm))
                {
                    reader.XmlResolver = null;

                    while (reader.Read())
                    {
                        // Each node named UpdateTime overwrites the result with its Date
                        // attribute, so the last one read decides the returned text.
                        if (reader.Name == "UpdateTime")
                        {
                            lastUpdateTime = reader.GetAttribute("Date");
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                // Network and XML errors are shown and leave the result empty, which makes
                // MemberLogin_Load skip the update.
                MeBox(ex.Message);
            }
            catch (XmlException ex)
            {
                MeBox(ex.Message);
            }
            return lastUpdateTime;
        }

        private static void MeBox(string txt)
        {
            // DefaultDesktopOnly shows the box on the default desktop with no owner window, which
            // these static helpers do not have.
            MessageBox.Show(txt, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        

        private void LnkLblReg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            reg reg = new reg();
            reg.ShowDialog();
        }

        private void lnkLblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(@"http://www.helpdesk.example/Help/index.html");
        }

        private void lnkLblKeFu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://wpa.qq.com/msgrd?v=3&uin=10000000&site=qq&menu=yes");
        }

        private void RemoveOldSetupFile()
        {
            try
            {
                string tempDir = Environment.GetEnvironmentVariable("TEMP");
                string tempPath = new DirectoryInfo(tempDir).FullName;

                // Any failure, such as an unset TEMP variable making DirectoryInfo throw, is
                // swallowed by the empty catch.
                if (File.Exists(tempPath + "\\" + setupName + ".exe"))
                    File.Delete(tempPath + "\\" + setupName + ".exe");

                if (File.Exists(tempPath + "\\" + setupName + ".msi"))
                    File.Delete(tempPath + "\\" + setupName + ".msi");
            }
            catch
            {
                
            }
        }
        
        private void UpdateClient()
        {
            // With these literal arguments "old" sorts after "new", so ShouldUpdate returns true
            // and the prompt and updater run.
            if (ShouldUpdate("old", "new"))
            {
                MessageBox.Show("请更新客户端文件到版本[1.0.0.0]", "更新提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                Process.Start(Application.StartupPath + "\\AutoUpdater.exe", "http://www.vendor.example/Down/laike2.3.zip");
                
            }
            else
            {
                RemoveOldSetupFile();
            }
        }

        private bool ShouldUpdate(string serverVersion, string localVersion)
        {
            if (!string.IsNullOrEmpty(serverVersion) && !string.IsNullOrEmpty(localVersion))
            {
                // Versions compare as culture-sensitive strings, not numbers: ShouldUpdate("1.9",
                // "1.10") is true because '9' sorts after '1'; an empty value on either side also
                // returns true.
                return serverVersion.CompareTo(localVersion) > 0;
            }
            return true;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (MemberLogin));
            btnLogin = new Button();
            label3 = new Label();
            label4 = new Label();
            txtNo = new TextBox();
            txtPass = new TextBox();
            lstBoxMessage = new ListBox();
            LnkLblReg = new LinkLabel();
            LnkLblPass = new LinkLabel();
            chkBoxPass = new CheckBox();
            lnkLblKeFu = new LinkLabel();
            SuspendLayout();
            // 
            // btnLogin
            // 
            btnLogin.Location = new Point(37, 93);
            btnLogin.Name = "btnLogin";
            btnLogin.Size = new Size(56, 23);
            btnLogin.TabIndex = 5;
            btnLogin.Text = "登陆";
            btnLogin.UseVisualStyleBackColor = true;
            btnLogin.Click += new EventHandler(btnLogin_Click);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(25, 67);
            label3.Name = "label3";
            label3.Size = new Size(29, 12);
            label3.TabIndex = 4;
            label3.Text = "密码";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(25, 38);
            label4.Name = "label4";
            label4.Size = new Size(29, 12);
            label4.TabIndex = 3;
            label4.Text = "账号";
            // 
            // txtNo
            // 
            txtNo.Location = new Point(60, 34);
            txtNo.Name = "txtNo";
            txtNo.Size = new Size(143, 21);
            txtNo.TabIndex = 3;
            txtNo.TextChanged += new EventHandler(txtNo_TextChanged);
            // 
            // txtPass
            // 
            txtPass.Location = new Point(60, 63);
            txtPass.Name = "txtPass";
            txtPass.Size = new Size(143, 21);
            txtPass.TabIndex = 4;
            txtPass.UseSystemPasswordChar = true;
            // 
            // lstBoxMessage
            // 
            lstBoxMessage.ForeColor = System.Drawing.Color.Red;
            lstBoxMessage.FormattingEnabled = true;
            lstBoxMessage.ItemHeight = 12;
            lstBoxMessage.Location = new Point(-2, 119);
            lstBoxMessage.Name = "lstBoxMessage";
            lstBoxMessage.Size = new Size(277, 100);
            lstBoxMessage.TabIndex = 9;
            // 
            // LnkLblReg
            // 
            LnkLblReg.AutoSize = true;
            LnkLblReg.Location = new Point(210, 38);
            LnkLblReg.Name = "LnkLblReg";
            LnkLblReg.Size = new Size(29, 12);
            LnkLblReg.TabIndex = 11;
            LnkLblReg.TabStop = true;
            LnkLblReg.Text = "注册";
            LnkLblReg.LinkClicked += new LinkLabelLinkClickedEventHandler(LnkLblReg_LinkClicked);
            // 
            // LnkLblPass
            // 
            LnkLblPass.AutoSize = true;
            LnkLblPass.Location = new Point(209, 70);
            LnkLblPass.Name = "LnkLblPass";
            LnkLblPass.Size = new Size(53, 12);
            LnkLblPass.TabIndex = 11;
            LnkLblPass.TabStop = true;
            LnkLblPass.Text = "忘记密码";
            // 
            // chkBoxPass
            // 
            chkBoxPass.AutoSize = true;
            chkBoxPass.Checked = true;
            chkBoxPass.CheckState = System.Windows.Forms.CheckState.Checked;
            chkBoxPass.Location = new System.Drawing.Point(102, 96);
            chkBoxPass.Name = "chkBoxPass";
            chkBoxPass.Size = new System.Drawing.Size(72, 16);
            chkBoxPass.TabIndex = 12;
            chkBoxPass.Text = "记住密码";
            chkBoxPass.UseVisualStyleBackColor = true;
            // 
            // lnkLblKeFu
            // 
            lnkLblKeFu.AutoSize = true;
            lnkLblKeFu.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
            lnkLblKeFu.Location = new Point(34, 7);
            lnkLblKeFu.Name = "lnkLblKeFu";
            lnkLblKeFu.Size = new Size(184, 16);
            lnkLblKeFu.TabIndex = 21;
            lnkLblKeFu.TabStop = true;
            lnkLblKeFu.Text = "星河客服QQ:10000000";
            lnkLblKeFu.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkLblKeFu_LinkClicked);
            // 
            // MemberLogin
            // 
            AcceptButton = btnLogin;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(274, 220);
            Controls.Add(lnkLblKeFu);
            Controls.Add(chkBoxPass);
            Controls.Add(LnkLblPass);
            Controls.Add(LnkLblReg);
            Controls.Add(lstBoxMessage);
            Controls.Add(txtPass);
            Controls.Add(txtNo);
            Controls.Add(label3);
            Controls.Add(label4);
            Controls.Add(btnLogin);
            HelpButton = true;
            Icon = ((Icon) (resources.GetObject("$this.Icon")));
            KeyPreview = true;
            MaximizeBox = false;
            Name = "MemberLogin";
            SizeGripStyle = SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterParent;
            Text = "星河会员登陆";
            FormClosed += new FormClosedEventHandler(Logion_FormClosed);
            Load += new EventHandler(MemberLogin_Load);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
