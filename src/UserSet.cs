using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Windows
{
    public class UserSet : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nmrcGetTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nmrcSendTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSound;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSendText;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtWhiteList;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblMessage;

        private laike.Model.User userLogin = new laike.Model.User();
        private UserMain userMain = null;

        private System.ComponentModel.IContainer components = null;

        public UserSet(laike.Model.User _userLogin, UserMain _userMain)
        {
            InitializeComponent();
            this.userLogin = _userLogin;
            this.userMain = _userMain;
        }

        /// <summary>
        /// 读取设置，key 含'='，如 "getTime="，没有时返回""
        /// </summary>
        public static string getConfigValue(string key)
        {
            foreach (string line in File.ReadAllLines(Application.StartupPath + "\\Setting.ini", Encoding.UTF8))
            {
                if (line.StartsWith(key)) return line.Substring(key.Length);
            }
            return "";
        }

        /// <summary>
        /// 保存设置，替换 key 所在行，没有时追加一行
        /// </summary>
        public static void SetConfig(string key, string value)
        {
            string path = Application.StartupPath + "\\Setting.ini";
            List<string> lines = new List<string>(File.ReadAllLines(path, Encoding.UTF8));
            int i = lines.FindIndex(l => l.StartsWith(key));
            if (i >= 0) lines[i] = key + value;
            else lines.Add(key + value);
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }

        /// <summary>
        /// 白名单账号的查询条件，没有时返回""
        /// </summary>
        public static string GetWhiteListSqlWhere()
        {
            string nos = "";
            foreach (string no in getConfigValue("whiteList=").Split(','))
            {
                if (no.Trim() != "") nos += ",\"" + no.Trim().Replace("\"", "\"\"") + "\"";
            }
            return nos == "" ? "" : " and taobaono not in (" + nos.Substring(1) + ")";
        }

        private void UserSet_Load(object sender, EventArgs e)
        {
            nmrcGetTime.Value = decimal.Parse(getConfigValue("getTime="));
            nmrcSendTime.Value = decimal.Parse(getConfigValue("sendTime=").Replace("秒", ""));
            txtSound.Text = getConfigValue("sound=");
            txtSendText.Text = getConfigValue("sendText=");
            txtWhiteList.Text = getConfigValue("whiteList=");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SetConfig("getTime=", nmrcGetTime.Value.ToString());
            SetConfig("sendTime=", nmrcSendTime.Value + "秒");
            SetConfig("sound=", txtSound.Text);
            SetConfig("sendText=", txtSendText.Text.Replace("\r\n", " ").Replace("\n", " "));
            SetConfig("whiteList=", txtWhiteList.Text);
            userMain.strWhere = GetWhiteListSqlWhere();
            userMain.dgvInfoBind();
            lblMessage.Text = "保存成功";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.nmrcGetTime = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nmrcSendTime = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSound = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSendText = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtWhiteList = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nmrcGetTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrcSendTime)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "新客间隔时间：";
            // 
            // nmrcGetTime
            // 
            this.nmrcGetTime.Location = new System.Drawing.Point(122, 20);
            this.nmrcGetTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nmrcGetTime.Name = "nmrcGetTime";
            this.nmrcGetTime.Size = new System.Drawing.Size(80, 21);
            this.nmrcGetTime.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(208, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "分钟";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "发送等待时间：";
            // 
            // nmrcSendTime
            // 
            this.nmrcSendTime.Location = new System.Drawing.Point(122, 50);
            this.nmrcSendTime.Name = "nmrcSendTime";
            this.nmrcSendTime.Size = new System.Drawing.Size(80, 21);
            this.nmrcSendTime.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(208, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "秒";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(51, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "提示声音：";
            // 
            // txtSound
            // 
            this.txtSound.Location = new System.Drawing.Point(122, 80);
            this.txtSound.Name = "txtSound";
            this.txtSound.Size = new System.Drawing.Size(240, 21);
            this.txtSound.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(51, 114);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 8;
            this.label6.Text = "欢迎语句：";
            // 
            // txtSendText
            // 
            this.txtSendText.Location = new System.Drawing.Point(122, 110);
            this.txtSendText.Multiline = true;
            this.txtSendText.Name = "txtSendText";
            this.txtSendText.Size = new System.Drawing.Size(240, 80);
            this.txtSendText.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(39, 204);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 10;
            this.label7.Text = "白名单账号：";
            // 
            // txtWhiteList
            // 
            this.txtWhiteList.Location = new System.Drawing.Point(122, 200);
            this.txtWhiteList.Name = "txtWhiteList";
            this.txtWhiteList.Size = new System.Drawing.Size(240, 21);
            this.txtWhiteList.TabIndex = 11;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(122, 240);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(203, 246);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(11, 12);
            this.lblMessage.TabIndex = 13;
            this.lblMessage.Text = "*";
            // 
            // UserSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 285);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nmrcGetTime);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nmrcSendTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSound);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtSendText);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtWhiteList);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblMessage);
            this.Name = "UserSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件设置";
            this.Load += new System.EventHandler(this.UserSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nmrcGetTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrcSendTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
