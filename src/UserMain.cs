/*
 * The main window of a shop-visitor alert client. The constructor shows a modal login, loads the
 * active API configuration, sets the record filter and turns on a ten-second timer. Main_Load then
 * fills the account labels, the ad panel and the grid, and prepares the shared send timer. Each
 * tick checks the account is still valid and compares the highest record id with a mark stored in
 * config. When the id grows, the tick decides from the time gap whether the newest visitor is new,
 * can greet them and play a sound, then rebinds the grid. Page, PageCount, where and strWhere are
 * shared between dgvInfoBind, the paging links and the search.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Windows
{
    public class UserMain : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserMain));
            this.dgvInfo = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taobaono = new System.Windows.Forms.DataGridViewLinkColumn();
            this.count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sendInfo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sendState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.webUrl = new System.Windows.Forms.DataGridViewLinkColumn();
            this.WebTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserHostAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntxtMnuStrpDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStart = new System.Windows.Forms.Button();
            this.rdiBtnAudioOpen = new System.Windows.Forms.RadioButton();
            this.rdiBtnAudioClose = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.rdiBtnSend = new System.Windows.Forms.RadioButton();
            this.lblMessage = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rchtxtBoxInfo = new System.Windows.Forms.RichTextBox();
            this.picBoxAgent = new System.Windows.Forms.PictureBox();
            this.picBoxUserSet = new System.Windows.Forms.PictureBox();
            this.picBoxUserLogin = new System.Windows.Forms.PictureBox();
            this.lblNo = new System.Windows.Forms.Label();
            this.lblZhuan = new System.Windows.Forms.LinkLabel();
            this.lnkBtnUserType = new System.Windows.Forms.LinkLabel();
            this.lnkBtnUserTypeUp = new System.Windows.Forms.LinkLabel();
            this.lnkLblChongZhi = new System.Windows.Forms.LinkLabel();
            this.lblStime = new System.Windows.Forms.Label();
            this.lblFund = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.picBoxFund = new System.Windows.Forms.PictureBox();
            this.cntxtMnuStrp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMOpenMain = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMClose = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.lnkLblKeFu = new System.Windows.Forms.LinkLabel();
            this.lnkLblTiXian = new System.Windows.Forms.LinkLabel();
            this.picBoxWangWangSend = new System.Windows.Forms.PictureBox();
            this.btnSure = new System.Windows.Forms.Button();
            this.lnkLblPageEnd = new System.Windows.Forms.LinkLabel();
            this.lnkLblPageReturn = new System.Windows.Forms.LinkLabel();
            this.lnkLblPageNext = new System.Windows.Forms.LinkLabel();
            this.lnkLblPageFrist = new System.Windows.Forms.LinkLabel();
            this.txtPage = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPage = new System.Windows.Forms.Label();
            this.lblAllCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOutTaobaoNo = new System.Windows.Forms.Button();
            this.btnLaikeDelete = new System.Windows.Forms.Button();
            this.nmrcUpDownCount = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.skinEngine1 = new Sunisoft.IrisSkin.SkinEngine();
            this.picBoxFundAdd = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.btnLiXian = new System.Windows.Forms.Button();
            this.chkBoxNewUser = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.cntxtMnuStrpDelete.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxAgent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUserSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUserLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFund)).BeginInit();
            this.cntxtMnuStrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxWangWangSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrcUpDownCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFundAdd)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvInfo
            // 
            this.dgvInfo.AllowUserToAddRows = false;
            this.dgvInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.taobaono,
            this.count,
            this.sendInfo,
            this.sendState,
            this.webUrl,
            this.WebTitle,
            this.UserHostAddress,
            this.IpAddress});
            this.dgvInfo.ContextMenuStrip = this.cntxtMnuStrpDelete;
            this.dgvInfo.Location = new System.Drawing.Point(0, 103);
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.RowTemplate.Height = 23;
            this.dgvInfo.Size = new System.Drawing.Size(821, 369);
            this.dgvInfo.TabIndex = 0;
            this.dgvInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInfo_CellClick);
            this.dgvInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvInfo_CellDoubleClick);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "序号";
            this.id.Name = "id";
            this.id.Width = 70;
            // 
            // taobaono
            // 
            this.taobaono.DataPropertyName = "taobaono";
            this.taobaono.HeaderText = "淘宝账号";
            this.taobaono.Name = "taobaono";
            this.taobaono.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.taobaono.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.taobaono.Width = 80;
            // 
            // count
            // 
            this.count.DataPropertyName = "addtime";
            this.count.HeaderText = "访问时间";
            this.count.Name = "count";
            // 
            // sendInfo
            // 
            this.sendInfo.HeaderText = "发送信息";
            this.sendInfo.Name = "sendInfo";
            this.sendInfo.Width = 60;
            // 
            // sendState
            // 
            this.sendState.HeaderText = "发送状态";
            this.sendState.Name = "sendState";
            // 
            // webUrl
            // 
            this.webUrl.DataPropertyName = "UrlReferrer";
            this.webUrl.HeaderText = "访问地址";
            this.webUrl.Name = "webUrl";
            this.webUrl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.webUrl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // WebTitle
            // 
            this.WebTitle.DataPropertyName = "WebTitle";
            this.WebTitle.HeaderText = "地址标题";
            this.WebTitle.Name = "WebTitle";
            // 
            // UserHostAddress
            // 
            this.UserHostAddress.DataPropertyName = "UserHostAddress";
            this.UserHostAddress.HeaderText = "IP地址";
            this.UserHostAddress.Name = "UserHostAddress";
            this.UserHostAddress.Width = 90;
            // 
            // IpAddress
            // 
            this.IpAddress.DataPropertyName = "IpAddress";
            this.IpAddress.HeaderText = "地区";
            this.IpAddress.Name = "IpAddress";
            this.IpAddress.Width = 80;
            // 
            // cntxtMnuStrpDelete
            // 
            this.cntxtMnuStrpDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMDelete});
            this.cntxtMnuStrpDelete.Name = "cntxtMnuStrp";
            this.cntxtMnuStrpDelete.Size = new System.Drawing.Size(125, 26);
            this.cntxtMnuStrpDelete.Text = "退出";
            // 
            // TSMDelete
            // 
            this.TSMDelete.Name = "TSMDelete";
            this.TSMDelete.Size = new System.Drawing.Size(124, 22);
            this.TSMDelete.Text = "删除选中";
            this.TSMDelete.Click += new System.EventHandler(this.TSMDelete_Click);
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStart.Location = new System.Drawing.Point(655, 490);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(97, 44);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "开启探测";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // rdiBtnAudioOpen
            // 
            this.rdiBtnAudioOpen.AutoSize = true;
            this.rdiBtnAudioOpen.Checked = true;
            this.rdiBtnAudioOpen.Location = new System.Drawing.Point(9, 18);
            this.rdiBtnAudioOpen.Name = "rdiBtnAudioOpen";
            this.rdiBtnAudioOpen.Size = new System.Drawing.Size(47, 16);
            this.rdiBtnAudioOpen.TabIndex = 9;
            this.rdiBtnAudioOpen.TabStop = true;
            this.rdiBtnAudioOpen.Text = "开启";
            this.rdiBtnAudioOpen.UseVisualStyleBackColor = true;
            this.rdiBtnAudioOpen.Click += new System.EventHandler(this.rdiBtnAudioOpen_Click);
            // 
            // rdiBtnAudioClose
            // 
            this.rdiBtnAudioClose.AutoSize = true;
            this.rdiBtnAudioClose.Location = new System.Drawing.Point(56, 18);
            this.rdiBtnAudioClose.Name = "rdiBtnAudioClose";
            this.rdiBtnAudioClose.Size = new System.Drawing.Size(47, 16);
            this.rdiBtnAudioClose.TabIndex = 9;
            this.rdiBtnAudioClose.Text = "关闭";
            this.rdiBtnAudioClose.UseVisualStyleBackColor = true;
            this.rdiBtnAudioClose.Click += new System.EventHandler(this.rdiBtnAudioClose_Click);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(57, 15);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(47, 16);
            this.radioButton3.TabIndex = 12;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "关闭";
            this.radioButton3.UseVisualStyleBackColor = true;
            // 
            // rdiBtnSend
            // 
            this.rdiBtnSend.AutoSize = true;
            this.rdiBtnSend.Location = new System.Drawing.Point(10, 16);
            this.rdiBtnSend.Name = "rdiBtnSend";
            this.rdiBtnSend.Size = new System.Drawing.Size(47, 16);
            this.rdiBtnSend.TabIndex = 11;
            this.rdiBtnSend.Text = "开启";
            this.rdiBtnSend.UseVisualStyleBackColor = true;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblMessage.Location = new System.Drawing.Point(760, 509);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(59, 12);
            this.lblMessage.TabIndex = 14;
            this.lblMessage.Text = "第0次探测";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Moccasin;
            this.groupBox1.Controls.Add(this.rdiBtnAudioOpen);
            this.groupBox1.Controls.Add(this.rdiBtnAudioClose);
            this.groupBox1.Location = new System.Drawing.Point(667, 54);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(105, 43);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "声音提示开关";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.groupBox2.Controls.Add(this.rdiBtnSend);
            this.groupBox2.Controls.Add(this.radioButton3);
            this.groupBox2.Location = new System.Drawing.Point(792, 54);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(105, 43);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "自动问侯开关";
            // 
            // rchtxtBoxInfo
            // 
            this.rchtxtBoxInfo.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rchtxtBoxInfo.ForeColor = System.Drawing.Color.Red;
            this.rchtxtBoxInfo.Location = new System.Drawing.Point(820, 103);
            this.rchtxtBoxInfo.Name = "rchtxtBoxInfo";
            this.rchtxtBoxInfo.Size = new System.Drawing.Size(165, 369);
            this.rchtxtBoxInfo.TabIndex = 17;
            this.rchtxtBoxInfo.Text = "官方通知";
            // 
            // picBoxAgent
            // 
            this.picBoxAgent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxAgent.Image = ((System.Drawing.Image)(resources.GetObject("picBoxAgent.Image")));
            this.picBoxAgent.Location = new System.Drawing.Point(421, 7);
            this.picBoxAgent.Name = "picBoxAgent";
            this.picBoxAgent.Size = new System.Drawing.Size(70, 90);
            this.picBoxAgent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxAgent.TabIndex = 6;
            this.picBoxAgent.TabStop = false;
            this.picBoxAgent.Click += new System.EventHandler(this.picBoxAgent_Click);
            // 
            // picBoxUserSet
            // 
            this.picBoxUserSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxUserSet.Image = ((System.Drawing.Image)(resources.GetObject("picBoxUserSet.Image")));
            this.picBoxUserSet.Location = new System.Drawing.Point(339, 7);
            this.picBoxUserSet.Name = "picBoxUserSet";
            this.picBoxUserSet.Size = new System.Drawing.Size(70, 90);
            this.picBoxUserSet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxUserSet.TabIndex = 3;
            this.picBoxUserSet.TabStop = false;
            this.picBoxUserSet.Click += new System.EventHandler(this.picBoxUserSet_Click);
            // 
            // picBoxUserLogin
            // 
            this.picBoxUserLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxUserLogin.Image = ((System.Drawing.Image)(resources.GetObject("picBoxUserLogin.Image")));
            this.picBoxUserLogin.Location = new System.Drawing.Point(254, 7);
            this.picBoxUserLogin.Name = "picBoxUserLogin";
            this.picBoxUserLogin.Size = new System.Drawing.Size(70, 90);
            this.picBoxUserLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxUserLogin.TabIndex = 2;
            this.picBoxUserLogin.TabStop = false;
            this.picBoxUserLogin.Click += new System.EventHandler(this.picBoxUserLogin_Click);
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.Location = new System.Drawing.Point(12, 7);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(83, 12);
            this.lblNo.TabIndex = 29;
            this.lblNo.Text = "你好:demouser";
            // 
            // lblZhuan
            // 
            this.lblZhuan.AutoSize = true;
            this.lblZhuan.Location = new System.Drawing.Point(183, 29);
            this.lblZhuan.Name = "lblZhuan";
            this.lblZhuan.Size = new System.Drawing.Size(29, 12);
            this.lblZhuan.TabIndex = 26;
            this.lblZhuan.TabStop = true;
            this.lblZhuan.Text = "转账";
            this.lblZhuan.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblZhuan_LinkClicked);
            // 
            // lnkBtnUserType
            // 
            this.lnkBtnUserType.AutoSize = true;
            this.lnkBtnUserType.Location = new System.Drawing.Point(47, 29);
            this.lnkBtnUserType.Name = "lnkBtnUserType";
            this.lnkBtnUserType.Size = new System.Drawing.Size(53, 12);
            this.lnkBtnUserType.TabIndex = 27;
            this.lnkBtnUserType.TabStop = true;
            this.lnkBtnUserType.Text = "月卡会员";
            // 
            // lnkBtnUserTypeUp
            // 
            this.lnkBtnUserTypeUp.AutoSize = true;
            this.lnkBtnUserTypeUp.Location = new System.Drawing.Point(113, 29);
            this.lnkBtnUserTypeUp.Name = "lnkBtnUserTypeUp";
            this.lnkBtnUserTypeUp.Size = new System.Drawing.Size(29, 12);
            this.lnkBtnUserTypeUp.TabIndex = 28;
            this.lnkBtnUserTypeUp.TabStop = true;
            this.lnkBtnUserTypeUp.Text = "升级";
            this.lnkBtnUserTypeUp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBtnUserTypeUp_LinkClicked);
            // 
            // lnkLblChongZhi
            // 
            this.lnkLblChongZhi.AutoSize = true;
            this.lnkLblChongZhi.Location = new System.Drawing.Point(148, 29);
            this.lnkLblChongZhi.Name = "lnkLblChongZhi";
            this.lnkLblChongZhi.Size = new System.Drawing.Size(29, 12);
            this.lnkLblChongZhi.TabIndex = 25;
            this.lnkLblChongZhi.TabStop = true;
            this.lnkLblChongZhi.Text = "充值";
            this.lnkLblChongZhi.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblChongZhi_LinkClicked);
            // 
            // lblStime
            // 
            this.lblStime.AutoSize = true;
            this.lblStime.Location = new System.Drawing.Point(12, 83);
            this.lblStime.Name = "lblStime";
            this.lblStime.Size = new System.Drawing.Size(107, 12);
            this.lblStime.TabIndex = 22;
            this.lblStime.Text = "服务周期:已经过期";
            // 
            // lblFund
            // 
            this.lblFund.AutoSize = true;
            this.lblFund.Cursor = System.Windows.Forms.Cursors.AppStarting;
            this.lblFund.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblFund.Location = new System.Drawing.Point(12, 56);
            this.lblFund.Name = "lblFund";
            this.lblFund.Size = new System.Drawing.Size(89, 12);
            this.lblFund.TabIndex = 23;
            this.lblFund.Text = "当前余额:500元";
            this.lblFund.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblFund_MouseMove);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 24;
            this.label1.Text = "你是";
            // 
            // picBoxFund
            // 
            this.picBoxFund.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxFund.Image = ((System.Drawing.Image)(resources.GetObject("picBoxFund.Image")));
            this.picBoxFund.Location = new System.Drawing.Point(501, 7);
            this.picBoxFund.Name = "picBoxFund";
            this.picBoxFund.Size = new System.Drawing.Size(70, 90);
            this.picBoxFund.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxFund.TabIndex = 30;
            this.picBoxFund.TabStop = false;
            this.picBoxFund.Click += new System.EventHandler(this.picBoxFund_Click);
            // 
            // cntxtMnuStrp
            // 
            this.cntxtMnuStrp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMOpenMain,
            this.TSMClose});
            this.cntxtMnuStrp.Name = "cntxtMnuStrp";
            this.cntxtMnuStrp.Size = new System.Drawing.Size(125, 48);
            this.cntxtMnuStrp.Text = "退出";
            // 
            // TSMOpenMain
            // 
            this.TSMOpenMain.Name = "TSMOpenMain";
            this.TSMOpenMain.Size = new System.Drawing.Size(124, 22);
            this.TSMOpenMain.Text = "打开主页";
            this.TSMOpenMain.Click += new System.EventHandler(this.TSMOpenMain_Click);
            // 
            // TSMClose
            // 
            this.TSMClose.Name = "TSMClose";
            this.TSMClose.Size = new System.Drawing.Size(124, 22);
            this.TSMClose.Text = "退出";
            this.TSMClose.Click += new System.EventHandler(this.TSMClose_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.cntxtMnuStrp;
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // lnkLblKeFu
            // 
            this.lnkLblKeFu.AutoSize = true;
            this.lnkLblKeFu.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lnkLblKeFu.Location = new System.Drawing.Point(664, 9);
            this.lnkLblKeFu.Name = "lnkLblKeFu";
            this.lnkLblKeFu.Size = new System.Drawing.Size(178, 15);
            this.lnkLblKeFu.TabIndex = 33;
            this.lnkLblKeFu.TabStop = true;
            this.lnkLblKeFu.Text = "招财猫客服QQ:100000001";
            this.lnkLblKeFu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblKeFu_LinkClicked);
            // 
            // lnkLblTiXian
            // 
            this.lnkLblTiXian.AutoSize = true;
            this.lnkLblTiXian.Location = new System.Drawing.Point(217, 29);
            this.lnkLblTiXian.Name = "lnkLblTiXian";
            this.lnkLblTiXian.Size = new System.Drawing.Size(29, 12);
            this.lnkLblTiXian.TabIndex = 58;
            this.lnkLblTiXian.TabStop = true;
            this.lnkLblTiXian.Text = "提现";
            this.lnkLblTiXian.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblTiXian_LinkClicked);
            // 
            // picBoxWangWangSend
            // 
            this.picBoxWangWangSend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxWangWangSend.Image = ((System.Drawing.Image)(resources.GetObject("picBoxWangWangSend.Image")));
            this.picBoxWangWangSend.Location = new System.Drawing.Point(579, 7);
            this.picBoxWangWangSend.Name = "picBoxWangWangSend";
            this.picBoxWangWangSend.Size = new System.Drawing.Size(70, 90);
            this.picBoxWangWangSend.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBoxWangWangSend.TabIndex = 30;
            this.picBoxWangWangSend.TabStop = false;
            this.picBoxWangWangSend.Click += new System.EventHandler(this.picBoxWangWangSend_Click);
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(529, 477);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(43, 23);
            this.btnSure.TabIndex = 68;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnPageSure_Click);
            // 
            // lnkLblPageEnd
            // 
            this.lnkLblPageEnd.AutoSize = true;
            this.lnkLblPageEnd.Location = new System.Drawing.Point(359, 483);
            this.lnkLblPageEnd.Name = "lnkLblPageEnd";
            this.lnkLblPageEnd.Size = new System.Drawing.Size(41, 12);
            this.lnkLblPageEnd.TabIndex = 65;
            this.lnkLblPageEnd.TabStop = true;
            this.lnkLblPageEnd.Text = "最后页";
            this.lnkLblPageEnd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblPageEnd_LinkClicked);
            // 
            // lnkLblPageReturn
            // 
            this.lnkLblPageReturn.AutoSize = true;
            this.lnkLblPageReturn.Location = new System.Drawing.Point(311, 483);
            this.lnkLblPageReturn.Name = "lnkLblPageReturn";
            this.lnkLblPageReturn.Size = new System.Drawing.Size(41, 12);
            this.lnkLblPageReturn.TabIndex = 64;
            this.lnkLblPageReturn.TabStop = true;
            this.lnkLblPageReturn.Text = "上一页";
            this.lnkLblPageReturn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblPageReturn_LinkClicked);
            // 
            // lnkLblPageNext
            // 
            this.lnkLblPageNext.AutoSize = true;
            this.lnkLblPageNext.Location = new System.Drawing.Point(197, 483);
            this.lnkLblPageNext.Name = "lnkLblPageNext";
            this.lnkLblPageNext.Size = new System.Drawing.Size(41, 12);
            this.lnkLblPageNext.TabIndex = 67;
            this.lnkLblPageNext.TabStop = true;
            this.lnkLblPageNext.Text = "下一页";
            this.lnkLblPageNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblPageNext_LinkClicked);
            // 
            // lnkLblPageFrist
            // 
            this.lnkLblPageFrist.AutoSize = true;
            this.lnkLblPageFrist.Location = new System.Drawing.Point(149, 483);
            this.lnkLblPageFrist.Name = "lnkLblPageFrist";
            this.lnkLblPageFrist.Size = new System.Drawing.Size(41, 12);
            this.lnkLblPageFrist.TabIndex = 66;
            this.lnkLblPageFrist.TabStop = true;
            this.lnkLblPageFrist.Text = "第一页";
            this.lnkLblPageFrist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblPageFrist_LinkClicked);
            // 
            // txtPage
            // 
            this.txtPage.Location = new System.Drawing.Point(443, 479);
            this.txtPage.Name = "txtPage";
            this.txtPage.Size = new System.Drawing.Size(56, 21);
            this.txtPage.TabIndex = 63;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(506, 483);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 60;
            this.label4.Text = "页";
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.ForeColor = System.Drawing.Color.Red;
            this.lblPage.Location = new System.Drawing.Point(245, 483);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(59, 12);
            this.lblPage.TabIndex = 59;
            this.lblPage.Text = "当前第1页";
            // 
            // lblAllCount
            // 
            this.lblAllCount.AutoSize = true;
            this.lblAllCount.Location = new System.Drawing.Point(53, 483);
            this.lblAllCount.Name = "lblAllCount";
            this.lblAllCount.Size = new System.Drawing.Size(89, 12);
            this.lblAllCount.TabIndex = 62;
            this.lblAllCount.Text = "共有10000000条";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(407, 483);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 61;
            this.label2.Text = "转到";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(529, 508);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(43, 23);
            this.btnSearch.TabIndex = 81;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(407, 509);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(116, 21);
            this.txtSearch.TabIndex = 80;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(359, 513);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 79;
            this.label3.Text = "关键字";
            // 
            // btnOutTaobaoNo
            // 
            this.btnOutTaobaoNo.Location = new System.Drawing.Point(125, 504);
            this.btnOutTaobaoNo.Name = "btnOutTaobaoNo";
            this.btnOutTaobaoNo.Size = new System.Drawing.Size(94, 23);
            this.btnOutTaobaoNo.TabIndex = 81;
            this.btnOutTaobaoNo.Text = "导出来客账号";
            this.btnOutTaobaoNo.UseVisualStyleBackColor = true;
            this.btnOutTaobaoNo.Click += new System.EventHandler(this.btnOutTaobaoNo_Click);
            // 
            // btnLaikeDelete
            // 
            this.btnLaikeDelete.Location = new System.Drawing.Point(14, 504);
            this.btnLaikeDelete.Name = "btnLaikeDelete";
            this.btnLaikeDelete.Size = new System.Drawing.Size(105, 23);
            this.btnLaikeDelete.TabIndex = 81;
            this.btnLaikeDelete.Text = "删除十天前数据";
            this.btnLaikeDelete.UseVisualStyleBackColor = true;
            this.btnLaikeDelete.Click += new System.EventHandler(this.btnLaikeDelete_Click);
            // 
            // nmrcUpDownCount
            // 
            this.nmrcUpDownCount.Location = new System.Drawing.Point(802, 484);
            this.nmrcUpDownCount.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nmrcUpDownCount.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nmrcUpDownCount.Name = "nmrcUpDownCount";
            this.nmrcUpDownCount.Size = new System.Drawing.Size(47, 21);
            this.nmrcUpDownCount.TabIndex = 82;
            this.nmrcUpDownCount.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nmrcUpDownCount.ValueChanged += new System.EventHandler(this.nmrcUpDownCount_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label5.Location = new System.Drawing.Point(760, 488);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "每间隔";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label6.Location = new System.Drawing.Point(851, 488);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 83;
            this.label6.Text = "秒探一次";
            // 
            // skinEngine1
            // 
            this.skinEngine1.__DrawButtonFocusRectangle = true;
            this.skinEngine1.DisabledButtonTextColor = System.Drawing.Color.Gray;
            this.skinEngine1.DisabledMenuFontColor = System.Drawing.SystemColors.GrayText;
            this.skinEngine1.InactiveCaptionColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.skinEngine1.SerialNumber = "";
            this.skinEngine1.SkinFile = null;
            // 
            // picBoxFundAdd
            // 
            this.picBoxFundAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBoxFundAdd.BackgroundImage")));
            this.picBoxFundAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBoxFundAdd.Location = new System.Drawing.Point(118, 47);
            this.picBoxFundAdd.Name = "picBoxFundAdd";
            this.picBoxFundAdd.Size = new System.Drawing.Size(133, 33);
            this.picBoxFundAdd.TabIndex = 84;
            this.picBoxFundAdd.TabStop = false;
            this.picBoxFundAdd.Click += new System.EventHandler(this.picBoxFundAdd_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 540);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(984, 22);
            this.statusStrip1.TabIndex = 85;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // btnLiXian
            // 
            this.btnLiXian.Location = new System.Drawing.Point(877, 3);
            this.btnLiXian.Name = "btnLiXian";
            this.btnLiXian.Size = new System.Drawing.Size(105, 23);
            this.btnLiXian.TabIndex = 81;
            this.btnLiXian.Text = "离线托管10元/月";
            this.btnLiXian.UseVisualStyleBackColor = true;
            this.btnLiXian.Click += new System.EventHandler(this.btnLiXian_Click);
            // 
            // chkBoxNewUser
            // 
            this.chkBoxNewUser.AutoSize = true;
            this.chkBoxNewUser.Location = new System.Drawing.Point(904, 69);
            this.chkBoxNewUser.Name = "chkBoxNewUser";
            this.chkBoxNewUser.Size = new System.Drawing.Size(72, 16);
            this.chkBoxNewUser.TabIndex = 86;
            this.chkBoxNewUser.Text = "只探新客";
            this.chkBoxNewUser.UseVisualStyleBackColor = true;
            this.chkBoxNewUser.CheckedChanged += new System.EventHandler(this.chkBoxNewUser_CheckedChanged);
            // 
            // UserMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.chkBoxNewUser);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.picBoxFundAdd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nmrcUpDownCount);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.lnkLblPageEnd);
            this.Controls.Add(this.lnkLblPageReturn);
            this.Controls.Add(this.lnkLblPageNext);
            this.Controls.Add(this.lnkLblPageFrist);
            this.Controls.Add(this.txtPage);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.lblAllCount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnLaikeDelete);
            this.Controls.Add(this.btnOutTaobaoNo);
            this.Controls.Add(this.lnkLblTiXian);
            this.Controls.Add(this.lnkLblKeFu);
            this.Controls.Add(this.picBoxWangWangSend);
            this.Controls.Add(this.btnLiXian);
            this.Controls.Add(this.picBoxFund);
            this.Controls.Add(this.lblNo);
            this.Controls.Add(this.lblZhuan);
            this.Controls.Add(this.lnkBtnUserType);
            this.Controls.Add(this.lnkBtnUserTypeUp);
            this.Controls.Add(this.lnkLblChongZhi);
            this.Controls.Add(this.lblStime);
            this.Controls.Add(this.lblFund);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rchtxtBoxInfo);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picBoxAgent);
            this.Controls.Add(this.picBoxUserSet);
            this.Controls.Add(this.picBoxUserLogin);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.dgvInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "UserMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "来店提醒软件";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserMain_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.SizeChanged += new System.EventHandler(this.UserMain_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.cntxtMnuStrpDelete.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxAgent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUserSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxUserLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFund)).EndInit();
            this.cntxtMnuStrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxWangWangSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrcUpDownCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFundAdd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Sunisoft.IrisSkin.SkinEngine skinEngine1;
        private System.Windows.Forms.DataGridView dgvInfo;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.PictureBox picBoxUserLogin;
        private System.Windows.Forms.PictureBox picBoxUserSet;
        private System.Windows.Forms.PictureBox picBoxAgent;
        private System.Windows.Forms.RadioButton rdiBtnAudioOpen;
        private System.Windows.Forms.RadioButton rdiBtnAudioClose;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton rdiBtnSend;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox rchtxtBoxInfo;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.LinkLabel lblZhuan;
        private System.Windows.Forms.LinkLabel lnkBtnUserType;
        private System.Windows.Forms.LinkLabel lnkBtnUserTypeUp;
        private System.Windows.Forms.LinkLabel lnkLblChongZhi;
        private System.Windows.Forms.Label lblStime;
        private System.Windows.Forms.Label lblFund;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picBoxFund;
        private System.Windows.Forms.ContextMenuStrip cntxtMnuStrp;
        private System.Windows.Forms.ToolStripMenuItem TSMOpenMain;
        private System.Windows.Forms.ToolStripMenuItem TSMClose;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.LinkLabel lnkLblKeFu;
        private System.Windows.Forms.LinkLabel lnkLblTiXian;
        private System.Windows.Forms.PictureBox picBoxWangWangSend;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.LinkLabel lnkLblPageEnd;
        private System.Windows.Forms.LinkLabel lnkLblPageReturn;
        private System.Windows.Forms.LinkLabel lnkLblPageNext;
        private System.Windows.Forms.LinkLabel lnkLblPageFrist;
        private System.Windows.Forms.TextBox txtPage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Label lblAllCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ContextMenuStrip cntxtMnuStrpDelete;
        private System.Windows.Forms.ToolStripMenuItem TSMDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewLinkColumn taobaono;
        private System.Windows.Forms.DataGridViewTextBoxColumn count;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sendInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn sendState;
        private System.Windows.Forms.DataGridViewLinkColumn webUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn WebTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserHostAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn IpAddress;
        private System.Windows.Forms.Button btnOutTaobaoNo;
        private System.Windows.Forms.Button btnLaikeDelete;
        private System.Windows.Forms.NumericUpDown nmrcUpDownCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox picBoxFundAdd;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button btnLiXian;
        private System.Windows.Forms.CheckBox chkBoxNewUser;

        /// <summary>
        /// Holds the login dialog shown by the constructor. Its isLogion and userModel are copied
        /// into this form afterwards.
        /// </summary>
        public MemberLogin logion = null;

        /// <summary>
        /// The model is overwritten with getUseApiConfig's result after login. Its fields are then
        /// copied into url, appkey, appsecret and sessionKey.
        /// </summary>
        private laike.Model.APIConfig apiconfigModel = new laike.Model.APIConfig();
        private laike.BLL.APIConfig apiconfigBLL = new laike.BLL.APIConfig();
        public laike.Model.User userLogin = new laike.Model.User();
        private laike.BLL.User userBLL = new laike.BLL.User();
        private laike.Model.Activity activityModel = new laike.Model.Activity();
        private laike.BLL.Activity activityBLL = new laike.BLL.Activity();
        private laike.Model.CouponDetail couponDetailModel = new laike.Model.CouponDetail();
        private laike.BLL.CouponDetail couponDetailBLL = new laike.BLL.CouponDetail();
        private laike.Model.laikeList laikeListModel = new laike.Model.laikeList();
        /// <summary>
        /// Supplies every grid page, the record count, the maximum id and the deletions used by
        /// this form.
        /// </summary>
        private laike.BLL.laikeList laikeListBLL = new laike.BLL.laikeList();
        private laike.BLL.Fund fundBLL = new laike.BLL.Fund();
        private laike.BLL.Ad adBLL = new laike.BLL.Ad();
        private laike.Model.Ad adModel = new laike.Model.Ad();
        private laike.Model.WhiteList whiteListModel = new laike.Model.WhiteList();
        private laike.BLL.WhiteList whiteListBLL = new laike.BLL.WhiteList();
        private laike.Model.Message messageModel = new laike.Model.Message();
        private laike.BLL.Message messageBLL = new laike.BLL.Message();
        private laike.Model.SendWW sendWWModel = new laike.Model.SendWW();
        private laike.BLL.SendWW sendWWBLL = new laike.BLL.SendWW();

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so timer_Tick can read and write
        /// controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Static so Program can read the login result after the constructor returns. Once it is
        /// true, any later UserMain skips the login dialog.
        /// </summary>
        public static bool isLogion = false;
        private string url = "";
        private string appkey = "";
        private string appsecret = "";
        private string sessionKey = "";
        /// <summary>
        /// Counts ticks that get past the idle check. It drives the first grid refresh at 0, the
        /// status update every 20 ticks and the ad at 10.
        /// </summary>
        private int timerCount = 0;

        /// <summary>
        /// Keeps the window icon so the tray icon can be restored on minimize.
        /// </summary>
        private System.Drawing.Icon ico = null;
        private System.Windows.Forms.ContextMenu notifyContextMenu = new System.Windows.Forms.ContextMenu();
        /// <summary>
        /// The base record filter. After login it becomes the creator-and-placeholder condition,
        /// and dgvInfoBind always appends strWhere to it.
        /// </summary>
        public string @where = "1=1";
        /// <summary>
        /// A suffix added to where. It holds the whitelist clause after login and is replaced by
        /// the keyword clause when a search runs.
        /// </summary>
        public string strWhere = "";
        /// <summary>
        /// A zero-based page index. The page label shows Page + 1.
        /// </summary>
        int Page = 0;
        public int PageSize = 14;//页 0从第1页起记
        /// <summary>
        /// The zero-based index of the last page, recomputed on every bind.
        /// </summary>
        int PageCount = 0;
        /// <summary>
        /// The total number of matching records from the last bind.
        /// </summary>
        int allCount = 0;

        public UserMain()
        {
            // Controls must exist before the skin file is set and before btnStart's text is
            // changed below.
            InitializeComponent();

            // The skin file path is relative to the application start-up folder.
            skinEngine1.SkinFile = System.Windows.Forms.Application.StartupPath + "//Skins//DiamondBlue.ssk";

            // The login runs only while the static flag is false, so only the first instance in a
            // process asks for credentials.
            if (isLogion == false)
            {
                logion = new MemberLogin();
                // The form is hidden while the modal login blocks. Control returns once the dialog
                // closes.
                this.Hide();
                logion.ShowDialog();

                isLogion = logion.isLogion;
                userLogin = logion.userModel;
                if (isLogion == true)
                {
                    // Detection starts as soon as login succeeds, so the button gets the stop
                    // label to match. No tick fires until Application.Run starts the message loop.
                    timer.Enabled = true;

                    btnStart.Text = "停止探测";

                    // Ten seconds matches the spinner's default and minimum. After that,
                    // nmrcUpDownCount_ValueChanged sets the interval.
                    timer.Interval = 10000;
                    timer.Tick += new EventHandler(timer_Tick);

                    apiconfigModel = apiconfigBLL.getUseApiConfig();//取得当前的appkey，密码
                    url = apiconfigModel.url;
                    appkey = apiconfigModel.appkey;
                    appsecret = apiconfigModel.appsecret;
                    sessionKey = apiconfigModel.sessionKey;
                    where = "creator=" + userLogin.id + " and taobaono<>\"等待获取...\"";
                    // The whitelist clause is taken once here. Searches and ticks build their own
                    // copies.
                    strWhere = UserSet.GetWhiteListSqlWhere();
                }
            }
        }

        /// <summary>
        /// Binds one page of records and refreshes the count, the page label and which paging links
        /// are enabled.
        /// </summary>
        public void dgvInfoBind()
        {
            dgvInfo.AutoGenerateColumns = false;
            // The query filter is where + strWhere, so any active search or whitelist clause
            // applies to every page.
            dgvInfo.DataSource = laikeListBLL.SearchPageDS(Page, PageSize, where + strWhere).Tables[0];
            
            lblPage.Text = "当前第" + (Page + 1) + "页";
            // The count uses the same filter as the page, so the total always matches what is
            // being paged.
            allCount = laikeListBLL.SearchPageDSCount(Page, PageSize, where + strWhere);//总共记录数
            // Integer division gives the last zero-based page. With a page size of 14: 30 records
            // give 29/14 = 2, 28 records give 27/14 = 1, and 0 records give -1/14 = 0, because C#
            // truncates toward zero.
            PageCount = (allCount - 1) / PageSize;
            lblAllCount.Text = "共有" + allCount + "条";//总记录数

            // On the first page there is nothing earlier, so the first and previous links are
            // turned off.
            if (Page == 0)
            {
                lnkLblPageFrist.Enabled = false;
                lnkLblPageReturn.Enabled = false;
            }
            else
            {
                lnkLblPageFrist.Enabled = true;
                lnkLblPageReturn.Enabled = true;
            }
            // At or past the last page, the next and end links are turned off. This is what stops
            // Next from moving past PageCount.
            if (Page >= PageCount)
            {
                lnkLblPageEnd.Enabled = false;
                lnkLblPageNext.Enabled = false;
            }
            else
            {
                lnkLblPageEnd.Enabled = true;
                lnkLblPageNext.Enabled = true;
            }
        }

        /// <summary>
        /// Runs after the constructor. The user-dependent labels and the send timer can only be set
        /// up once userLogin is known.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            //设置登录账户显示
            lblNo.Text = "你的会员序号：" + userLogin.id + "--你的账号：" + userLogin.no;

            //设置会员类型
            lnkBtnUserTypeBind(userLogin.typeId ?? -1);
            //设置服务截止时间
            lblStimeBind(userLogin.typeId ?? -1);
            //设置余额
            lblFundBind();

            //设置任务栏通知信息
            notifyIcon1.Text = this.Text;
            // Kept in ico because UserMain_SizeChanged assigns it to the tray icon again each time
            // the window is minimized.
            ico = this.Icon;
            // The tray icon uses the window's own icon.
            notifyIcon1.Icon = ico;
            notifyIcon1.Visible = true;
            //设置游标栏
            rchtxtBoxInfoBind();

            // The static sender must know the user before any greeting is sent from a tick or a
            // cell click.
            WangWangSend.userLogin = userLogin;
            // The first grid fill happens here, before any tick.
            dgvInfoBind();

            // A fresh send timer is created and its handler attached. Later code sets only its
            // Interval before calling WWSendFrist.
            WangWangSend.timerSend = new Timer();
            WangWangSend.timerSend.Tick += new EventHandler(WangWangSend.timerSend_Tick);

            // Detection is already running from the constructor, so the open state and its time
            // are reported at once.
            userLogin.laikeOpen = true;
            userLogin.laikeOpenTime = DateTime.Now;
            userBLL.UpdateLaikeOpenTime(userLogin);

            // Resets the temporary new-visitor-only setting to 0, the same value an unchecked
            // chkBoxNewUser writes.
            userBLL.UpdateField(userLogin.id, "laiketype=0");
        }

        /// <summary>
        /// Puts up to 8 ad rows into the rich text box as clickable labels. Each label is 40 pixels
        /// below the previous one, so row 0 sits at y = 40 and row 7 at y = 320.
        /// </summary>
        private void rchtxtBoxInfoBind()
        {
            rchtxtBoxInfo.SelectionAlignment = HorizontalAlignment.Center;

            int showCount = 8;
            DataTable dt = adBLL.SearchPageDS(0, showCount, "1=1").Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                LinkLabel lblCaption = new LinkLabel();
                lblCaption.Text = dt.Rows[i]["name"].ToString();
                // The URL is kept in Tag so the shared click handler can tell which ad was
                // clicked.
                lblCaption.Tag = dt.Rows[i]["url"].ToString();
                lblCaption.Width = 200;
                lblCaption.Location = new Point(0, 40 + i * 40);
                lblCaption.LinkClicked += new LinkLabelLinkClickedEventHandler(lblCaption_LinkClicked);
                rchtxtBoxInfo.Controls.Add(lblCaption);
            }
        }
        private void lblCaption_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts a browser process with the clicked label's Tag as its argument.
            System.Diagnostics.Process.Start("iexplore", ((LinkLabel)sender).Tag.ToString());
        }

        /// <summary>
        /// Maps type ids 0 to 4 to a membership label. Any other value, including the -1 passed for
        /// a null type, leaves the current text as it is.
        /// </summary>
        public void lnkBtnUserTypeBind(int _typeId)
        {
            switch (_typeId)
            {
                case 0:
                    lnkBtnUserType.Text = "试用一天";
                    break;
                case 1:
                    lnkBtnUserType.Text = "月卡会员";
                    break;
                case 2:
                    lnkBtnUserType.Text = "季卡会员";
                    break;
                case 3:
                    lnkBtnUserType.Text = "年卡会员";
                    break;
                case 4:
                    lnkBtnUserType.Text = "代理会员";
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Types 0 to 3 show the end date and time followed by a fixed suffix. Type 4 shows the
        /// lifetime text whether or not an end time exists. Without an end time, only type 4
        /// changes the label, so other types keep the designer's expired text.
        /// </summary>
        public  void lblStimeBind(int _typeId)
        {
            if (userLogin.ServiceEndTime != null)
            {
                switch (_typeId)
                {
                    case 0:
                        lblStime.Text = userLogin.ServiceEndTime.Value.ToShortDateString() + " " + userLogin.ServiceEndTime.Value.ToShortTimeString() + "到期";
                        break;
                    case 1:
                        lblStime.Text = userLogin.ServiceEndTime.Value.ToShortDateString() + " " + userLogin.ServiceEndTime.Value.ToShortTimeString() + "到期";
                        break;
                    case 2:
                        lblStime.Text = userLogin.ServiceEndTime.Value.ToShortDateString() + " " + userLogin.ServiceEndTime.Value.ToShortTimeString() + "到期";
                        break;
                    case 3:
                        lblStime.Text = userLogin.ServiceEndTime.Value.ToShortDateString() + " " + userLogin.ServiceEndTime.Value.ToShortTimeString() + "到期";
                        break;
                    case 4:
                        lblStime.Text = "服务周期:终身使用";
                        break;
                    default:
                        break;
                }
            }
            else//如果不按时间限定
            {
                switch (_typeId)
                {
                    case 4:
                        lblStime.Text = "服务周期:终身使用";
                        break;
                    default:
                        break;
                }
            }
        }//个人信息显示
        public void lblFundBind()
        {
            // Formats the balance with two decimals, so 12.5 shows as 12.50. It is refreshed each
            // time the mouse moves over the label.
            lblFund.Text = "余额:" + fundBLL.getBalance("creator=" + userLogin.id).ToString("0.00") + "元";
        }

        /// <summary>
        /// The button's text is the state: a click starts or stops the timer depending on which
        /// label is showing. Both branches report the open flag and the current time.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // This string must match the designer text exactly, or every click takes the stop
            // branch.
            if (btnStart.Text == "开启探测")
            {
                timer.Start();
                btnStart.Text = "停止探测";

                userLogin.laikeOpen = true;
                userLogin.laikeOpenTime = DateTime.Now;
                userBLL.UpdateLaikeOpenTime(userLogin);
            }
            else
            {
                timer.Stop();
                btnStart.Text = "开启探测";

                userLogin.laikeOpen = false;
                userLogin.laikeOpenTime = DateTime.Now;
                userBLL.UpdateLaikeOpenTime(userLogin);
            }
        }

        /// <summary>
        /// Settings open only for an account that passes the service check.
        /// </summary>
        private void picBoxUserSet_Click(object sender, EventArgs e)
        {
            if (userLoginAuditBind() == false) return;
            UserSet userSet = new UserSet(userLogin, this);
            userSet.Show();
        }
        /// <summary>
        /// The service gate shared by settings, ticks and manual greeting sends. The checks run in
        /// order: audit flag, server time, type present, then end time against server time for
        /// every type except 4.
        /// </summary>
        private bool userLoginAuditBind()
        {
            if (userLogin.Audit == false)
            {
                lblMessage.Text = "亲,您没有通过审核,请升级";
                MessageBox.Show(lblMessage.Text);
                return false;
            }
            // Server time is fetched before the type check, so every call makes a network request.
            // If the fetch or parse fails, the exception goes to the caller; timer_Tick catches it
            // and shows its message.
            DateTime nowTime = DateTime.Parse(new laike.Common.WebClient().GetHtml("http://www.service-host.example/getNowTime.aspx"));//取当前系统时间
            if (userLogin.typeId == null )
            {
                lblMessage.Text = "亲,你没有购买服务,请升级购买";
                MessageBox.Show(lblMessage.Text);
                return false;
            }
            if (userLogin.typeId.Value != 4)//代理不限制服务区间
            {
                if (userLogin.ServiceEndTime != null)
                {
                    // Expiry is judged against the server's clock, not the local one. For example,
                    // an end time of 09:00 against a server time of 10:00 fails.
                    if (userLogin.ServiceEndTime < nowTime)//过期判断
                    {
                        lblMessage.Text = "亲,你的服务时间到期请续费";
                        MessageBox.Show(lblMessage.Text);
                        return false;
                    }
                }
                else
                {
                    lblMessage.Text = "亲,你的服务时间到期请续费";

                    MessageBox.Show(lblMessage.Text);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// One detection step. It returns early when the account fails the gate or no visit has
        /// been recorded recently. Otherwise it alerts on a growing maximum id, then counts the
        /// tick. The outer catch shows any error and leaves the timer running.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (userLoginAuditBind() == false)
                {
                    return;
                }
                // A second server-time fetch in the same tick, used for the idle check and the
                // status update.
                DateTime nowTime = DateTime.Parse(new laike.Common.WebClient().GetHtml("http://www.service-host.example/getNowTime.aspx"));//取当前系统时间
                try
                {
                    // The first counted tick refreshes the grid. While ticks keep returning early
                    // below, the count stays at 0 and this refresh repeats.
                    if (timerCount == 0)//每次程序会刷新显示列表
                    {
                        dgvInfoBind();
                    }
                    ////读取探测时间32位
                    DateTime laikeTime = DateTime.Parse(new laike.Common.WebClient().GetHtml("http://www.service-host.example/LaikeTime/getLaikeTime" + userLogin.id + ".htm"));
                    // The number of seconds between server time and the last visit time read for
                    // this user. For example, a gap from 12:00:00 to 12:00:30 is 30, which is over
                    // 20, so the tick stops here without counting.
                    double intervalSecond = (nowTime - laikeTime).TotalSeconds;
                    if (intervalSecond > 20)//每20秒无客来的，可能电脑出现睡眠不自动探
                    {
                        lblMessage.Text = "占时" + intervalSecond + "秒内无客来访问";
                        // Returning here skips the counter increment, the id check and the status
                        // update.
                        return;
                    }
                }
                catch (Exception)
                {
                }
                // On counted ticks 0, 20, 40 and so on, the open state is reported with server
                // time.
                if (timerCount % 20 == 0)
                {
                    userLogin.laikeOpen = true;
                    userLogin.laikeOpenTime = nowTime;
                    userBLL.UpdateLaikeOpenTime(userLogin);
                }

                // The same filter as where, plus the current whitelist clause. It is used to fetch
                // the newest record.
                string where1 = "creator=" + userLogin.id + " and taobaono<>\"等待获取...\"" + UserSet.GetWhiteListSqlWhere();

                // Uses only the base filter, with double quotes turned into single quotes, so an
                // active search does not change which id counts as the maximum.
                int max = laikeListBLL.GetMaxId(this.where.Replace("\"", "'"));
                //记录最大来客id，如果变大，说明有来客
                if (UserSet.getConfigValue("laikeMax=") == "")
                {
                    // On first use, the current maximum is stored without an alert, so existing
                    // records never count as new.
                    UserSet.SetConfig("laikeMax=", max.ToString());
                }
                if (int.Parse(UserSet.getConfigValue("laikeMax=")) < max)//为默认时，列表里有加入的记录，不会提示
                {
                    // The mark is raised before the rest runs, so the same maximum cannot alert
                    // twice even if a later step throws.
                    UserSet.SetConfig("laikeMax=", max.ToString());

                    bool isShow = false;
                    // Takes only the first row of page 0 under where1 as the candidate visitor.
                    DataTable dt = laikeListBLL.SearchPageDS(0, 1, where1).Tables[0];
                    // Starts at DateTime's default value. If the candidate's account is not on the
                    // current grid page, the gap below is huge and the visitor counts as new.
                    DateTime maxTime = new DateTime();
                    if (dt.Rows.Count >= 1)//查询获取的结果
                    {
                        // Only the page bound before this tick is scanned. Rows for the same
                        // account give the latest earlier visit time.
                        DataTable dtLaike = (DataTable)dgvInfo.DataSource;
                        for (int i = 0; i < dtLaike.Rows.Count; i++)
                        {
                            if (dt.Rows[0]["taobaoNo"].ToString() == dtLaike.Rows[i]["taobaono"].ToString())//对应同一个账号
                            {
                                if (DateTime.Parse(dtLaike.Rows[i]["addtime"].ToString()) > maxTime)
                                {
                                    maxTime = DateTime.Parse(dtLaike.Rows[i]["addtime"].ToString());
                                }
                            }
                        }
                        // A visitor is new when the minutes since that account's latest visit on
                        // the grid reach the configured getTime value. For example, with a setting
                        // of 30, a previous visit at 10:00 and this one at 10:45, 45 ≥ 30, so the
                        // visitor is shown. If the grid already holds this same record, the gap is
                        // 0.
                        if ((DateTime.Parse(dt.Rows[0]["addtime"].ToString()) - maxTime).TotalMinutes >= int.Parse(UserSet.getConfigValue("getTime=")))//同间隔不小于设定时间的为新来客
                        {
                            isShow = true;
                        }
                    }
                    if (isShow == true)
                    {
                        //判断是否进行自动问侯
                        if (rdiBtnSend.Checked == true)
                        {
                            // The user's own number is the default sender. It is replaced by a
                            // random enabled sub-account when any exist, choosing from at most
                            // 100.
                            string wwID = userLogin.no;

                            //随机随取卖家中心子账号
                            DataTable sendDt = sendWWBLL.SearchPageDS(0, 100, "isUse=1 and userid=" + userLogin.id).Tables[0];
                            if (sendDt.Rows.Count > 0)
                            {
                                Random random = new Random();
                                // Next(0, n) returns a value from 0 to n - 1, so every row can be
                                // picked.
                                int i = random.Next(0, sendDt.Rows.Count);
                                sendWWModel = sendWWBLL.GetModel(int.Parse(sendDt.Rows[i]["id"].ToString()));
                                wwID = sendWWModel.wwId;
                            }

                            WangWangSend.sendModel = "word";
                            int sendSecond = 1;
                            string sendTime = UserSet.getConfigValue("sendTime=");
                            if (sendTime.IndexOf("秒") >= 0)
                            {
                                // The number before the seconds character becomes the delay. For
                                // example, "5秒" becomes 5, giving 5000 ms. Without that character
                                // the delay stays at 1 second.
                                sendSecond = int.Parse(sendTime.Remove(sendTime.IndexOf("秒")));
                            }
                            WangWangSend.timerSend.Interval = 1000 * sendSecond;//秒后开始发送第一次信息

                            // The newest record is queried again for its account name instead of
                            // reusing dt.
                            WangWangSend.WWSendFrist(wwID, laikeListBLL.SearchPageDS(0, 1, where1).Tables[0].Rows[0]["taobaono"].ToString());
                        }
                    }

                    //声音提示
                    laike.Common.Audio audio = new laike.Common.Audio();
                    // Any previous playback is closed before a new sound starts.
                    audio.Close();
                    if (rdiBtnAudioOpen.Checked == true)//声音提示
                    {
                        string soundStr = UserSet.getConfigValue("sound=");
                        // An empty setting or the default name plays the file in the application
                        // folder. Any other value is used as the file path.
                        if ((soundStr == "Sound.wav") || (soundStr == ""))
                        {
                            audio.Play(Application.StartupPath + "/Sound.wav");
                        }
                        else
                        {
                            audio.Play(soundStr);
                        }

                    }
                    // The grid is rebound so the new record becomes visible.
                    dgvInfoBind();
                }
                // Counts only ticks that got past the idle check.
                timerCount++;

                if (timerCount == 10)//每次开启，后10次提醒广告
                {
                    // Only at exactly the 10th counted tick, and only for types 0 and 4, an Ad
                    // window opens once.
                    if ((userLogin.typeId == 0) || (userLogin.typeId == 4))
                    {
                        Ad ad = new Ad(userLogin);
                        ad.Show();
                    }
                }

                lblMessage.Text = "第" + timerCount + "次淘宝探测";

                GC.Collect();
            }
            catch (Exception ex)
            {
                // The error text replaces the status. The timer keeps ticking.
                lblMessage.Text = ex.Message;
            }
        }
        /// <summary>
        /// Stops detection and reports the closed state. Used when the form closes.
        /// </summary>
        private void timerStop()
        {
            timer.Stop();

            userLogin.laikeOpen = false;
            userLogin.laikeOpenTime = DateTime.Now;
            userBLL.UpdateLaikeOpenTime(userLogin);
        }

        private void btnBind_Click(object sender, EventArgs e)
        {
            dgvInfoBind();
        }

        private void rdiBtnAudioOpen_Click(object sender, EventArgs e)
        {
            if (rdiBtnAudioOpen.Checked == true)
            {
                // Each audio radio button clears the other on click, leaving exactly one checked.
                rdiBtnAudioClose.Checked = false;
            }
        }

        private void rdiBtnAudioClose_Click(object sender, EventArgs e)
        {
            if (rdiBtnAudioClose.Checked == true)
            {
                rdiBtnAudioOpen.Checked = false;
            }
        }

        /// <summary>
        /// Closing stops the timer, reports the closed state and resets the temporary new-visitor
        /// setting. Application.Exit from the tray menu also raises this event.
        /// </summary>
        private void UserMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerStop();

            userBLL.UpdateField(userLogin.id, "laiketype=0");
        }

        private void dgvInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1, so they are ignored.
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                if (dgvInfo.Columns[e.ColumnIndex].Name == "webUrl")
                {
                    Uri referrerUri;
                    // Only absolute http or https referrers are handed to the shell. Any other
                    // value does nothing.
                    if (Uri.TryCreate(dgvInfo.Rows[e.RowIndex].Cells["webUrl"].Value.ToString(), UriKind.Absolute, out referrerUri)
                        && (referrerUri.Scheme == Uri.UriSchemeHttp || referrerUri.Scheme == Uri.UriSchemeHttps))
                    {
                        System.Diagnostics.Process.Start(referrerUri.AbsoluteUri);
                    }
                }
                if (dgvInfo.Columns[e.ColumnIndex].Name == "taobaono")
                {
                    // Opens a web chat page for the account in the clicked row.
                    System.Diagnostics.Process.Start("http://www.taobao.com/webww/?spm=a230r.1.14.202.cbi4FJ&ver=1&&touid=cntaobao" + dgvInfo.Rows[e.RowIndex].Cells["taobaono"].Value.ToString() + "&siteid=cntaobao&status=2&portalId=&gid=17004184100&itemsId=");//淘宝聊天
                }
                // A manual greeting uses the same sender choice and delay parsing as timer_Tick.
                if (dgvInfo.Columns[e.ColumnIndex].Name == "sendInfo")
                {
                    {
                        string wwID = userLogin.no;

                        ////随机随取卖家中心子账号
                        DataTable sendDt = sendWWBLL.SearchPageDS(0, 100, "isUse=1 and userid=" + userLogin.id).Tables[0];
                        if (sendDt.Rows.Count > 0)
                        {
                            Random random = new Random();
                            int i = random.Next(0, sendDt.Rows.Count);
                            sendWWModel = sendWWBLL.GetModel(int.Parse(sendDt.Rows[i]["id"].ToString()));
                            wwID = sendWWModel.wwId;
                        }

                        WangWangSend.sendModel = "word";
                        int sendSecond = 1;
                        string sendTime = UserSet.getConfigValue("sendTime=");
                        if (sendTime.IndexOf("秒") >= 0)
                        {
                            sendSecond = int.Parse(sendTime.Remove(sendTime.IndexOf("秒")));
                        }
                        WangWangSend.timerSend.Interval = 1000 * sendSecond;//秒后开始发送第一次信息

                        // The send result goes into the unbound sendState cell, so it lasts only
                        // until the next rebind.
                        dgvInfo.Rows[e.RowIndex].Cells["sendState"].Value = WangWangSend.WWSendFrist(wwID, dgvInfo.Rows[e.RowIndex].Cells["taobaono"].Value.ToString());
                    }
                }
            }
        }

        private void picBoxUserLogin_Click(object sender, EventArgs e)
        {
            UserPassEidt pf = new UserPassEidt(userLogin);
            pf.ShowDialog();
        }
        private void lnkBtnUserTypeUp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A lifted comparison: a null type gives false, so users without a type get the
            // upgrade dialog. Agents get the agent window without a modal wait.
            if (userLogin.typeId >= 4)
            {
                AgentMain agentMain = new AgentMain(userLogin, this); 
                agentMain.Show();
            }
            else
            {
                userUp userup = new userUp(userLogin, userLogin, this);
                userup.ShowDialog();
            }
        }

        private void picBoxAgent_Click(object sender, EventArgs e)
        {
            // Same branching as the upgrade link: type 4 or above opens the agent window,
            // everything else the modal upgrade dialog.
            if (userLogin.typeId >= 4)
            {
                AgentMain agentMain = new AgentMain(userLogin, this);
                agentMain.Show();
            }
            else
            {
                userUp userup = new userUp(userLogin, userLogin, this);
                userup.ShowDialog();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void picBoxFund_Click(object sender, EventArgs e)
        {
            // The fund list is opened without a modal wait. Each click opens another window.
            FundList fundList = new FundList(userLogin);
            fundList.Show();
        }

        private void lnkLblKeFu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://wpa.qq.com/msgrd?v=3&uin=100000001&site=qq&menu=yes");
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click on the tray icon restores only a minimized window and shows it on the
            // taskbar again.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                this.ShowInTaskbar = true;
            }
        }

        private void UserMain_SizeChanged(object sender, EventArgs e)
        {
            // On minimize, the window leaves the taskbar and stays reachable through the tray
            // icon.
            if (this.WindowState == FormWindowState.Minimized)
            {
                notifyIcon1.Icon = ico;
                this.ShowInTaskbar = false;
                notifyIcon1.Visible = true;
            }
            // Forces the height to 600 after any size change.
            this.Height = 600;
        }
        private void TSMOpenMain_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
                this.Activate();
                this.ShowInTaskbar = true;
                // Unlike the double click, restoring from the tray menu also hides the tray icon.
                notifyIcon1.Visible = false;
            }
        }

        private void TSMClose_Click(object sender, EventArgs e)
        {
            // Exit raises FormClosing, so the closing bookkeeping still runs.
            Application.Exit();
        }

        private void lnkLblTiXian_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FundAdd fundAdd = new FundAdd(userLogin);
            fundAdd.Show();
        }

        private void lblZhuan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FundZhuan fundZhuan = new FundZhuan(userLogin);
            fundZhuan.Show();
        }

        private void picBoxWangWangSend_Click(object sender, EventArgs e)
        {
            // typeId.Value is safe here because the gate already returned false for a null type.
            if (userLoginAuditBind() == false) return;
            if (userLogin.typeId.Value != 4)
            {
                MessageBox.Show("请代理会员使用该功能");
                return;
            }
            WangWangSend wangWangSend = new WangWangSend(userLogin);
            wangWangSend.Show();
        }

        private void lnkLblPageFrist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Page = 0;
            dgvInfoBind();
        }

        private void lnkLblPageNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // No bound check is made here. dgvInfoBind turns this link off on the last page.
            Page++;
            dgvInfoBind();
        }

        private void lnkLblPageReturn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // No check here either. The link is turned off on page 0.
            Page--;
            dgvInfoBind();
        }

        private void lnkLblPageEnd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Jumps to the last page as computed by the most recent bind.
            Page = PageCount;
            dgvInfoBind();
        }

        private void btnPageSure_Click(object sender, EventArgs e)
        {
            // Accepts an optional minus sign followed by digits only.
            string numRegex = @"^[-]?\d+$";
            Regex num = new Regex(numRegex);
            if (!num.IsMatch(txtPage.Text))
            {
                MessageBox.Show("页码请输入数字");
                return;
            }
            // The entered page is 1-based. "3" becomes index 2, and "0" or "-5" is clamped to 0
            // below.
            Page = int.Parse(txtPage.Text) - 1;
            if (Page < 0)
            {
                Page = 0;
            }
            dgvInfoBind();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtSearch.Text == "")
            {
                MessageBox.Show("关键字不能为空");
                return;
            }
            else
            {
                // Builds a keyword filter on the account name, with each double quote in the
                // keyword doubled. The current whitelist clause is appended.
                strWhere = " and taobaono like \"%" + txtSearch.Text.Replace("\"", "\"\"") + "%\"" + UserSet.GetWhiteListSqlWhere();
                dgvInfoBind();
            }
        }

        private void TSMDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认删除?", "此删除不可恢复", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // Only fully selected rows are in SelectedRows.
                if (dgvInfo.SelectedRows != null)
                {
                    for (int i = 0; i < dgvInfo.SelectedRows.Count; i++)
                    {
                        DataRow dr = ((DataRowView)dgvInfo.SelectedRows[i].DataBoundItem).Row;
                        // Reaching the row with id 1 stops the loop. Rows earlier in the selection
                        // are already deleted.
                        if (dr["id"].ToString() == "1")
                        {
                            MessageBox.Show("系统默认账号不可以删除?");
                            break;
                        }
                        laikeListBLL.Delete(int.Parse(dr["id"].ToString()));
                    }
                    // The grid is rebound after deletion so removed rows disappear.
                    dgvInfoBind();
                }
            }
        }

        private void dgvInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is excluded along with header cells.
            if (e.RowIndex >= 0 && e.ColumnIndex > 0)
            {
                if (dgvInfo.Columns[e.ColumnIndex].Name == "UserHostAddress")
                {
                    if (MessageBox.Show("确认删除该IP记录?", "此删除不可恢复", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Finds up to 100 of this user's records with the same IP address, with
                        // double quotes in the value doubled. Each one is then deleted by id.
                        DataTable dtIp = laikeListBLL.SearchPageDS(0, 100, "creator=" + userLogin.id + " and UserHostAddress=\"" + dgvInfo.Rows[e.RowIndex].Cells["UserHostAddress"].Value.ToString().Replace("\"", "\"\"") + "\"").Tables[0];
                        for (int i = 0; i < dtIp.Rows.Count; i++)
                        {
                            laikeListBLL.DeleteList(dtIp.Rows[i]["id"].ToString());
                        }
                        MessageBox.Show("成功删除IP为" + dgvInfo.Rows[e.RowIndex].Cells["UserHostAddress"].Value.ToString() + "所有记录");
                        dgvInfoBind();
                    }
                }
            }
        }

        private void btnLaikeDelete_Click(object sender, EventArgs e)
        {
            MessageBox.Show("亲，程序正在制作中。。。。");
            return;
        }

        private void btnOutTaobaoNo_Click(object sender, EventArgs e)
        {
            OutTaobaoNo outtaobaoNO = new OutTaobaoNo(userLogin);
            outtaobaoNO.Show();
        }

        private void nmrcUpDownCount_ValueChanged(object sender, EventArgs e)
        {
            // The spinner's range of 10 to 20 seconds becomes a timer interval of 10000 to 20000
            // ms.
            timer.Interval = int.Parse(nmrcUpDownCount.Value.ToString()) * 1000;
        }

        private void picBoxFundAdd_Click(object sender, EventArgs e)
        {
            Ad ad = new Ad(userLogin);
            ad.Show();
        }

        private void btnLiXian_Click(object sender, EventArgs e)
        {
            MessageBox.Show("亲，离线也可以探客了！\n请直接联系QQ客服申请离线托管");
            System.Diagnostics.Process.Start("http://wpa.qq.com/msgrd?v=3&uin=100000001&site=qq&menu=yes");
            return;
        }

        private void lblFund_MouseMove(object sender, MouseEventArgs e)
        {
            lblFundBind();
        }

        private void lnkLblChongZhi_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the recharge page with the user's id as the parameter.
            System.Diagnostics.Process.Start("http://www.service-host.example/YiiPay/index.asp?u=" + userLogin.id);
        }

        private void chkBoxNewUser_CheckedChanged(object sender, EventArgs e)
        {
            // Writes 100 while checked and 0 when unchecked. Main_Load and FormClosing both write
            // 0, so the setting never outlasts a session.
            if (chkBoxNewUser.Checked == true)
            {
                MessageBox.Show("亲，此设置为临时保存，在退出后自动恢复");
                userBLL.UpdateField(userLogin.id, "laiketype=100");
            }
            else
            {
                userBLL.UpdateField(userLogin.id, "laiketype=0");
            }
        }

    }
}
