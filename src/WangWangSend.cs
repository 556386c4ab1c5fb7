using System;
using System.Windows.Forms;

namespace Windows
{
    public class WangWangSend : Form
    {
        private System.Windows.Forms.DataGridView dgvSendWW;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn wwId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isUse;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtWWId;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUse;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblMessage;

        public static laike.Model.User userLogin;
        public static string sendModel;
        public static System.Windows.Forms.Timer timerSend;

        private laike.BLL.SendWW sendWWBLL = new laike.BLL.SendWW();

        private System.ComponentModel.IContainer components = null;

        public WangWangSend(laike.Model.User _userLogin)
        {
            InitializeComponent();
            userLogin = _userLogin;
            dgvSendWWBind();
        }

        /// <summary>
        /// 打开与买家的聊天，启动 timerSend 发送欢迎语
        /// </summary>
        public static string WWSendFrist(string wwId, string buyerNo)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.taobao.com/webww/?spm=a230r.1.14.202.cbi4FJ&ver=1&&touid=cntaobao" + buyerNo + "&siteid=cntaobao&status=2&portalId=&gid=17004184100&itemsId=");//淘宝聊天
            }
            catch (Exception)
            {
                return wwId + "发送失败";
            }
            timerSend.Start();
            return wwId + "发送中";
        }

        public static void timerSend_Tick(object sender, EventArgs e)
        {
            timerSend.Stop();
            if (sendModel == "word")
            {
                SendKeys.SendWait(UserSet.getConfigValue("sendText=") + "{ENTER}");
            }
        }

        private void dgvSendWWBind()
        {
            dgvSendWW.AutoGenerateColumns = false;
            dgvSendWW.DataSource = sendWWBLL.SearchPageDS(0, 100, "userid=" + userLogin.id).Tables[0];
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtWWId.Text == "")
            {
                lblMessage.Text = "旺旺账号不能为空!";
                return;
            }
            laike.Model.SendWW sendWWModel = new laike.Model.SendWW();
            sendWWModel.wwId = txtWWId.Text;
            sendWWModel.isUse = true;
            sendWWModel.userid = userLogin.id;
            sendWWBLL.Add(sendWWModel);
            txtWWId.Text = "";
            dgvSendWWBind();
        }

        private void btnUse_Click(object sender, EventArgs e)
        {
            if (dgvSendWW.SelectedRows.Count == 0)
            {
                lblMessage.Text = "请选中一行";
                return;
            }
            laike.Model.SendWW sendWWModel = sendWWBLL.GetModel(int.Parse(dgvSendWW.SelectedRows[0].Cells["id"].Value.ToString()));
            sendWWModel.isUse = !sendWWModel.isUse;
            sendWWBLL.Update(sendWWModel);
            dgvSendWWBind();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvSendWW.SelectedRows.Count == 0)
            {
                lblMessage.Text = "请选中一行";
                return;
            }
            sendWWBLL.Delete(int.Parse(dgvSendWW.SelectedRows[0].Cells["id"].Value.ToString()));
            dgvSendWWBind();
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
            this.dgvSendWW = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wwId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isUse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtWWId = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUse = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendWW)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSendWW
            // 
            this.dgvSendWW.AllowUserToAddRows = false;
            this.dgvSendWW.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSendWW.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.wwId,
            this.isUse});
            this.dgvSendWW.Location = new System.Drawing.Point(12, 41);
            this.dgvSendWW.MultiSelect = false;
            this.dgvSendWW.Name = "dgvSendWW";
            this.dgvSendWW.ReadOnly = true;
            this.dgvSendWW.RowTemplate.Height = 23;
            this.dgvSendWW.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSendWW.Size = new System.Drawing.Size(370, 250);
            this.dgvSendWW.TabIndex = 3;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "序号";
            this.id.Name = "id";
            this.id.Width = 50;
            // 
            // wwId
            // 
            this.wwId.DataPropertyName = "wwId";
            this.wwId.HeaderText = "旺旺账号";
            this.wwId.Name = "wwId";
            this.wwId.Width = 180;
            // 
            // isUse
            // 
            this.isUse.DataPropertyName = "isUse";
            this.isUse.HeaderText = "是否使用";
            this.isUse.Name = "isUse";
            this.isUse.Width = 80;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "旺旺账号：";
            // 
            // txtWWId
            // 
            this.txtWWId.Location = new System.Drawing.Point(83, 12);
            this.txtWWId.Name = "txtWWId";
            this.txtWWId.Size = new System.Drawing.Size(140, 21);
            this.txtWWId.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(229, 11);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUse
            // 
            this.btnUse.Location = new System.Drawing.Point(12, 300);
            this.btnUse.Name = "btnUse";
            this.btnUse.Size = new System.Drawing.Size(75, 23);
            this.btnUse.TabIndex = 4;
            this.btnUse.Text = "启用/停用";
            this.btnUse.UseVisualStyleBackColor = true;
            this.btnUse.Click += new System.EventHandler(this.btnUse_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(93, 300);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(180, 305);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(11, 12);
            this.lblMessage.TabIndex = 6;
            this.lblMessage.Text = "*";
            // 
            // WangWangSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 335);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtWWId);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvSendWW);
            this.Controls.Add(this.btnUse);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblMessage);
            this.Name = "WangWangSend";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发送旺旺账号";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSendWW)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
