namespace Windows
{
    partial class userUp
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grupBoxUser = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnUp = new System.Windows.Forms.Button();
            this.cmbBoxType = new System.Windows.Forms.ComboBox();
            this.txtNo = new System.Windows.Forms.TextBox();
            this.lblFundUp = new System.Windows.Forms.Label();
            this.txtStime = new System.Windows.Forms.TextBox();
            this.lnkBtnUserType = new System.Windows.Forms.LinkLabel();
            this.lnkBtnChongZhi = new System.Windows.Forms.LinkLabel();
            this.lblStime = new System.Windows.Forms.Label();
            this.lblFund = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grupBoxUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // grupBoxUser
            // 
            this.grupBoxUser.Controls.Add(this.label4);
            this.grupBoxUser.Controls.Add(this.label8);
            this.grupBoxUser.Controls.Add(this.label10);
            this.grupBoxUser.Controls.Add(this.btnUp);
            this.grupBoxUser.Controls.Add(this.cmbBoxType);
            this.grupBoxUser.Controls.Add(this.txtNo);
            this.grupBoxUser.Controls.Add(this.lblFundUp);
            this.grupBoxUser.Controls.Add(this.txtStime);
            this.grupBoxUser.Location = new System.Drawing.Point(12, 28);
            this.grupBoxUser.Name = "grupBoxUser";
            this.grupBoxUser.Size = new System.Drawing.Size(727, 59);
            this.grupBoxUser.TabIndex = 71;
            this.grupBoxUser.TabStop = false;
            this.grupBoxUser.Text = "会员升级操作";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "选中会员";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(184, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 22;
            this.label8.Text = "会员等级";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(338, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 22;
            this.label10.Text = "服务周期:";
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(637, 22);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(75, 23);
            this.btnUp.TabIndex = 52;
            this.btnUp.Text = "升级";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // cmbBoxType
            // 
            this.cmbBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxType.FormattingEnabled = true;
            this.cmbBoxType.Items.AddRange(new object[] {
            "试用一天",
            "月卡会员",
            "季卡会员",
            "年卡会员",
            "代理会员"});
            this.cmbBoxType.Location = new System.Drawing.Point(244, 25);
            this.cmbBoxType.Name = "cmbBoxType";
            this.cmbBoxType.Size = new System.Drawing.Size(87, 20);
            this.cmbBoxType.TabIndex = 54;
            this.cmbBoxType.SelectedIndexChanged += new System.EventHandler(this.cmbBoxType_SelectedIndexChanged);
            // 
            // txtNo
            // 
            this.txtNo.Location = new System.Drawing.Point(74, 25);
            this.txtNo.Name = "txtNo";
            this.txtNo.ReadOnly = true;
            this.txtNo.Size = new System.Drawing.Size(103, 21);
            this.txtNo.TabIndex = 53;
            // 
            // lblFundUp
            // 
            this.lblFundUp.AutoSize = true;
            this.lblFundUp.Location = new System.Drawing.Point(528, 27);
            this.lblFundUp.Name = "lblFundUp";
            this.lblFundUp.Size = new System.Drawing.Size(89, 12);
            this.lblFundUp.TabIndex = 60;
            this.lblFundUp.Text = "你需支付:500元";
            // 
            // txtStime
            // 
            this.txtStime.Location = new System.Drawing.Point(403, 24);
            this.txtStime.Name = "txtStime";
            this.txtStime.ReadOnly = true;
            this.txtStime.Size = new System.Drawing.Size(118, 21);
            this.txtStime.TabIndex = 53;
            // 
            // lnkBtnUserType
            // 
            this.lnkBtnUserType.AutoSize = true;
            this.lnkBtnUserType.Location = new System.Drawing.Point(47, 9);
            this.lnkBtnUserType.Name = "lnkBtnUserType";
            this.lnkBtnUserType.Size = new System.Drawing.Size(53, 12);
            this.lnkBtnUserType.TabIndex = 64;
            this.lnkBtnUserType.TabStop = true;
            this.lnkBtnUserType.Text = "月卡会员";
            // 
            // lnkBtnChongZhi
            // 
            this.lnkBtnChongZhi.AutoSize = true;
            this.lnkBtnChongZhi.Location = new System.Drawing.Point(243, 9);
            this.lnkBtnChongZhi.Name = "lnkBtnChongZhi";
            this.lnkBtnChongZhi.Size = new System.Drawing.Size(29, 12);
            this.lnkBtnChongZhi.TabIndex = 66;
            this.lnkBtnChongZhi.TabStop = true;
            this.lnkBtnChongZhi.Text = "充值";
            this.lnkBtnChongZhi.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBtnChongZhi_LinkClicked);
            // 
            // lblStime
            // 
            this.lblStime.AutoSize = true;
            this.lblStime.Location = new System.Drawing.Point(282, 9);
            this.lblStime.Name = "lblStime";
            this.lblStime.Size = new System.Drawing.Size(107, 12);
            this.lblStime.TabIndex = 61;
            this.lblStime.Text = "服务周期:已经过期";
            // 
            // lblFund
            // 
            this.lblFund.AutoSize = true;
            this.lblFund.Location = new System.Drawing.Point(106, 9);
            this.lblFund.Name = "lblFund";
            this.lblFund.Size = new System.Drawing.Size(113, 12);
            this.lblFund.TabIndex = 60;
            this.lblFund.Text = "当前会员余额:500元";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 62;
            this.label1.Text = "你是";
            // 
            // userUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 99);
            this.Controls.Add(this.grupBoxUser);
            this.Controls.Add(this.lnkBtnUserType);
            this.Controls.Add(this.lnkBtnChongZhi);
            this.Controls.Add(this.lblStime);
            this.Controls.Add(this.lblFund);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "userUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员升级";
            this.Load += new System.EventHandler(this.userUp_Load);
            this.grupBoxUser.ResumeLayout(false);
            this.grupBoxUser.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grupBoxUser;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.ComboBox cmbBoxType;
        private System.Windows.Forms.TextBox txtNo;
        private System.Windows.Forms.TextBox txtStime;
        private System.Windows.Forms.LinkLabel lnkBtnUserType;
        private System.Windows.Forms.LinkLabel lnkBtnChongZhi;
        private System.Windows.Forms.Label lblStime;
        private System.Windows.Forms.Label lblFund;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFundUp;
    }
}
