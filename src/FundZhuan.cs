/*
 * Records a transfer from the logged-in member to another member account as a pair of fund
 * entries. The click handler checks its inputs in a fixed order and stops at the first failure,
 * showing a message in lblMessage or a message box. It checks that the target account is typed and
 * exists, then that the amount is typed, numeric, not above the sender's balance and above zero,
 * then that a remark is present. It then inserts a negative entry owned by the sender. Only if
 * that insert reports a row does it reuse the same model object for a positive entry owned by the
 * receiver.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using laike.BLL;

namespace Windows 
{
    public class FundZhuan : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMoney;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtUserNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAddEdit;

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
            label10 = new System.Windows.Forms.Label();
            lblMessage = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            txtRemark = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            txtMoney = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            txtUserNo = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            btnAddEdit = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.ForeColor = System.Drawing.Color.Red;
            label10.Location = new System.Drawing.Point(365, 170);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(11, 12);
            label10.TabIndex = 58;
            label10.Text = "*";
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = true;
            lblMessage.ForeColor = System.Drawing.Color.Red;
            lblMessage.Location = new System.Drawing.Point(201, 285);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(11, 12);
            lblMessage.TabIndex = 54;
            lblMessage.Text = "*";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.Color.Red;
            label7.Location = new System.Drawing.Point(291, 66);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(11, 12);
            label7.TabIndex = 52;
            label7.Text = "*";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = System.Drawing.Color.Red;
            label6.Location = new System.Drawing.Point(291, 36);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(11, 12);
            label6.TabIndex = 53;
            label6.Text = "*";
            // 
            // txtRemark
            // 
            txtRemark.Location = new System.Drawing.Point(117, 100);
            txtRemark.Multiline = true;
            txtRemark.Name = "txtRemark";
            txtRemark.Size = new System.Drawing.Size(242, 132);
            txtRemark.TabIndex = 51;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(39, 170);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 12);
            label4.TabIndex = 44;
            label4.Text = "备注说明：";
            // 
            // txtMoney
            // 
            txtMoney.Location = new System.Drawing.Point(117, 63);
            txtMoney.Name = "txtMoney";
            txtMoney.Size = new System.Drawing.Size(165, 21);
            txtMoney.TabIndex = 48;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(39, 68);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(65, 12);
            label8.TabIndex = 45;
            label8.Text = "转入金额：";
            // 
            // txtUserNo
            // 
            txtUserNo.Location = new System.Drawing.Point(117, 32);
            txtUserNo.Name = "txtUserNo";
            txtUserNo.Size = new System.Drawing.Size(165, 21);
            txtUserNo.TabIndex = 50;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 37);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(89, 12);
            label1.TabIndex = 46;
            label1.Text = "对方会员账号：";
            // 
            // btnAddEdit
            // 
            btnAddEdit.Location = new System.Drawing.Point(120, 279);
            btnAddEdit.Name = "btnAddEdit";
            btnAddEdit.Size = new System.Drawing.Size(75, 23);
            btnAddEdit.TabIndex = 43;
            btnAddEdit.Text = "转入";
            btnAddEdit.UseVisualStyleBackColor = true;
            btnAddEdit.Click += new System.EventHandler(btnAddEdit_Click);
            // 
            // FundZhuan
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(409, 320);
            Controls.Add(label10);
            Controls.Add(lblMessage);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(txtRemark);
            Controls.Add(label4);
            Controls.Add(txtMoney);
            Controls.Add(label8);
            Controls.Add(txtUserNo);
            Controls.Add(label1);
            Controls.Add(btnAddEdit);
            Name = "FundZhuan";
            ShowInTaskbar = false;
            Text = "快速转账";
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Both inserts of a transfer share this one instance, so any field not reassigned before
        /// the second insert carries over from the first.
        /// </summary>
        private laike.Model.Fund FundModel = new laike.Model.Fund();
        private laike.BLL.Fund FundBLL = new laike.BLL.Fund();

        private laike.Model.User userLogin = new laike.Model.User();
        private User userBLL = new User();
        /// <summary>
        /// _userLogin supplies the id used for the balance filter and for ownership of the sender's
        /// entry, and the no used in entry names, so it must be a populated user.
        /// </summary>
        public FundZhuan(laike.Model.User _userLogin)
        {
            InitializeComponent();
            userLogin = _userLogin;
        }

        private void btnAddEdit_Click(object sender, EventArgs e)
        {
            if (txtUserNo.Text == "")
            {
                lblMessage.Text = "转入账号不能为空!";
            }
            else
            {
                // Looked up by the typed account text; null means no such member, and the returned
                // id later owns the credit entry.
                laike.Model.User userZhuanRu = userBLL.GetModel(txtUserNo.Text);
                if(userZhuanRu==null)
                {
                    lblMessage.Text = "转入账号不存在!";
                    txtUserNo.SelectAll();
                    
                }
                else
                {

                    if (txtMoney.Text == "")
                    {
                        lblMessage.Text = "金额不能空!";
                    }
                    else
                    {
                        // Accepts an optional leading minus, one or more digits, an optional dot
                        // and further digits: "12.50", "-3" and "7." match, while ".5", "1e3" and
                        // "1,000" do not.
                        string regexStr="^[-]?\\d+[.]?\\d*$";
                        System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(regexStr);

                        if (!r.IsMatch(txtMoney.Text))
                        {
                            MessageBox.Show("金额请输入数字");
                        }
                        else if (decimal.Parse(txtMoney.Text) > FundBLL.getBalance("creator="+userLogin.id))
                        {
                            // The balance check runs before the zero check: with a balance of 100,
                            // "150" stops here, while "0" and "-5" pass it and are stopped by the
                            // next branch.
                            MessageBox.Show("您当前余款不足" + txtMoney.Text + "元");
                        }
                        else if (decimal.Parse(txtMoney.Text) <= 0)
                        {
                            MessageBox.Show("转入金额必须大于零");
                        }
                        else
                        {
                            if (txtRemark.Text == "")
                            {
                                lblMessage.Text = "备注不能空!";

                            }
                            else
                            {

                                // The sender's entry stores the amount negated, so a transfer of
                                // 50 is recorded as -50 under the sender's id.
                                FundModel.name = userLogin.no + "--给" + txtUserNo.Text + "--转入";
                                FundModel.money = -decimal.Parse(txtMoney.Text);
                                FundModel.remark = txtRemark.Text;
                                FundModel.creator = userLogin.id;
                                // This is also the addTime of the receiver's entry, since the
                                // second insert does not reset it.
                                FundModel.addTime = DateTime.Now;

                                if (btnAddEdit.Text == "转入")
                                {
                                    int row = FundBLL.Add(FundModel);
                                    // The receiver's entry is written only when the sender's
                                    // insert reports at least one affected row; otherwise nothing
                                    // is shown or cleared.
                                    if (row > 0)
                                    {
                                        lblMessage.Text = "成功转入!";
                                        FundModel.name = txtUserNo.Text + "--收到--" + userLogin.no + "--转入";
                                        FundModel.money = decimal.Parse(txtMoney.Text);
                                        FundModel.remark = txtRemark.Text;
                                        // Ownership switches to the receiver's id, so the same
                                        // transfer of 50 appears as +50 under the receiver.
                                        FundModel.creator = userZhuanRu.id;
                                        FundBLL.Add(FundModel);

                                        txtUserNo.Text = "";
                                        txtMoney.Text = "";
                                        txtRemark.Text = "";
                                    }
                                }
                            }
                        }
                    }


                }

            }
        }

    }
}
