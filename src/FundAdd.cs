/*
 * A withdrawal form for the logged-in user. A click checks the amount and the receiving account,
 * then writes one fund record with the amount negated. The checks run in a fixed order and the
 * first failure ends the click: empty amount, not numeric, more than the balance, not above zero,
 * empty account. Nothing is written unless every check passes.
 */
using System;
using System.Windows.Forms;

namespace Windows
{
    public class FundAdd : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMoney;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblMessage;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Replaced by the constructor argument, so the default object is only a placeholder until
        /// construction finishes.
        /// </summary>
        private laike.Model.User userLogin = new laike.Model.User();
        private laike.BLL.Fund fundBLL = new laike.BLL.Fund();

        public FundAdd(laike.Model.User _userLogin)
        {
            InitializeComponent();
            userLogin = _userLogin;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Accepts an optional minus sign, one or more digits, at most one dot, and optional
            // trailing digits, so "50", "-3.5" and "12." match while ".5" and "1,000" do not. Only
            // matching text reaches decimal.Parse below.
            string regexStr = "^[-]?\\d+[.]?\\d*$";
            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(regexStr);
            if (txtMoney.Text == "")
            {
                lblMessage.Text = "金额不能空!";
            }
            else if (!r.IsMatch(txtMoney.Text))
            {
                MessageBox.Show("金额请输入数字");
            }
            else if (decimal.Parse(txtMoney.Text) > fundBLL.getBalance("creator=" + userLogin.id))
            {
                MessageBox.Show("您当前余款不足" + txtMoney.Text + "元");
            }
            else if (decimal.Parse(txtMoney.Text) <= 0)
            {
                MessageBox.Show("提现金额必须大于零");
            }
            else if (txtAccount.Text == "")
            {
                lblMessage.Text = "收款账号不能为空!";
            }
            else
            {
                laike.Model.Fund fundModel = new laike.Model.Fund();
                // The record name is the user's number followed by a fixed suffix.
                fundModel.name = userLogin.no + "--提现";
                fundModel.passCode = "";
                fundModel.typeId = 1;
                // The amount is stored negated, so an entry of 50 is recorded as -50.
                fundModel.money = -decimal.Parse(txtMoney.Text);
                // The receiving account and the free-text remark are merged into the one remark
                // field. The account comes first.
                fundModel.remark = "收款账号:" + txtAccount.Text + " " + txtRemark.Text;
                fundModel.creator = userLogin.id;
                fundModel.addTime = DateTime.Now;
                fundBLL.Add(fundModel);
                lblMessage.Text = "成功提交提现!";
                // Clearing the inputs after a successful submit means a second click fails the
                // empty-amount check instead of writing the same withdrawal again.
                txtMoney.Text = "";
                txtAccount.Text = "";
                txtRemark.Text = "";
            }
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

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            txtMoney = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            txtAccount = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            txtRemark = new System.Windows.Forms.TextBox();
            btnAdd = new System.Windows.Forms.Button();
            lblMessage = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(40, 24);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(65, 12);
            label1.TabIndex = 0;
            label1.Text = "提现金额：";
            // 
            // txtMoney
            // 
            txtMoney.Location = new System.Drawing.Point(110, 20);
            txtMoney.Name = "txtMoney";
            txtMoney.Size = new System.Drawing.Size(165, 21);
            txtMoney.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(4, 54);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(101, 12);
            label2.TabIndex = 2;
            label2.Text = "收款支付宝账号：";
            // 
            // txtAccount
            // 
            txtAccount.Location = new System.Drawing.Point(110, 50);
            txtAccount.Name = "txtAccount";
            txtAccount.Size = new System.Drawing.Size(165, 21);
            txtAccount.TabIndex = 3;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(40, 84);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(65, 12);
            label3.TabIndex = 4;
            label3.Text = "备注说明：";
            // 
            // txtRemark
            // 
            txtRemark.Multiline = true;
            txtRemark.Location = new System.Drawing.Point(110, 80);
            txtRemark.Name = "txtRemark";
            txtRemark.Size = new System.Drawing.Size(165, 60);
            txtRemark.TabIndex = 5;
            // 
            // btnAdd
            // 
            btnAdd.Location = new System.Drawing.Point(110, 155);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(75, 23);
            btnAdd.TabIndex = 6;
            btnAdd.Text = "提现";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new System.EventHandler(btnAdd_Click);
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = true;
            lblMessage.ForeColor = System.Drawing.Color.Red;
            lblMessage.Location = new System.Drawing.Point(195, 161);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(11, 12);
            lblMessage.TabIndex = 7;
            lblMessage.Text = "*";
            // 
            // FundAdd
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(300, 195);
            Controls.Add(label1);
            Controls.Add(txtMoney);
            Controls.Add(label2);
            Controls.Add(txtAccount);
            Controls.Add(label3);
            Controls.Add(txtRemark);
            Controls.Add(btnAdd);
            Controls.Add(lblMessage);
            Name = "FundAdd";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "提现";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
