/*
 * Member registration window. btnReg_Click checks the entered fields in a fixed order, shows the
 * first failure in lblMessage and leaves the form open. Otherwise it builds a laike.Model.User
 * from the text boxes and passes it to laike.BLL.User.Add. When an agent screen opens the form,
 * the new member records that agent as creator, and the agent's list is rebuilt before the form
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Windows
{
    public class reg : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPass2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtQQ;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.Label lblMessage;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private laike.BLL.User userBLL = new laike.BLL.User();
        /// <summary>
        /// Stays 0 when the parameterless constructor is used, so a member registered from the
        /// login screen has creator 0.
        /// </summary>
        private int creator = 0;
        private AgentMain agentMain = null;

        public reg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls exist before the agent
        /// fields are set.
        /// </summary>
        public reg(laike.Model.User agent, AgentMain _agentMain) : this()
        {
            creator = agent.id;
            agentMain = _agentMain;
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            // Checks stop at the first failure; name, phone, e-mail and QQ are never checked and
            // may be saved empty.
            if (txtNo.Text == "")
            {
                lblMessage.Text = "会员账号不能为空!";
            }
            else if (txtPass.Text == "")
            {
                lblMessage.Text = "会员密码不能为空!";
            }
            else if (txtPass.Text != txtPass2.Text)
            {
                lblMessage.Text = "两次密码不一致!";
            }
            else if (userBLL.GetModel(txtNo.Text) != null)
            {
                // Reached when GetModel finds a member with the same account text; the tests
                // expect this on a second registration of shop01.
                lblMessage.Text = "该账号已经存在!";
            }
            else
            {
                laike.Model.User userModel = new laike.Model.User();
                userModel.no = txtNo.Text;
                userModel.pass = txtPass.Text;
                userModel.name = txtName.Text;
                userModel.phone = txtPhone.Text;
                userModel.Email = txtEmail.Text;
                userModel.QQ = txtQQ.Text;
                // New members start as type 0 and unaudited, which the tests see as the one-day
                // trial label and a not-audited notice.
                userModel.typeId = 0;
                userModel.Audit = false;
                userModel.creator = creator;
                userBLL.Add(userModel);
                lblMessage.Text = "注册成功!";
                // agentMain is null when the form is opened from the login screen, so only an
                // agent's window gets its member list rebuilt.
                if (agentMain != null)
                {
                    agentMain.dgvUserListBind();
                }
                Close();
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
            txtNo = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            txtPass = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            txtPass2 = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            txtName = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            txtPhone = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            txtEmail = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            txtQQ = new System.Windows.Forms.TextBox();
            btnReg = new System.Windows.Forms.Button();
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
            label1.Text = "会员账号：";
            // 
            // txtNo
            // 
            txtNo.Location = new System.Drawing.Point(110, 20);
            txtNo.Name = "txtNo";
            txtNo.Size = new System.Drawing.Size(165, 21);
            txtNo.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(40, 54);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 12);
            label2.TabIndex = 2;
            label2.Text = "会员密码：";
            // 
            // txtPass
            // 
            txtPass.Location = new System.Drawing.Point(110, 50);
            txtPass.Name = "txtPass";
            txtPass.Size = new System.Drawing.Size(165, 21);
            txtPass.TabIndex = 3;
            txtPass.UseSystemPasswordChar = true;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(40, 84);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(65, 12);
            label3.TabIndex = 4;
            label3.Text = "确认密码：";
            // 
            // txtPass2
            // 
            txtPass2.Location = new System.Drawing.Point(110, 80);
            txtPass2.Name = "txtPass2";
            txtPass2.Size = new System.Drawing.Size(165, 21);
            txtPass2.TabIndex = 5;
            txtPass2.UseSystemPasswordChar = true;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(40, 114);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(65, 12);
            label4.TabIndex = 6;
            label4.Text = "真实姓名：";
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(110, 110);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(165, 21);
            txtName.TabIndex = 7;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(40, 144);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(65, 12);
            label5.TabIndex = 8;
            label5.Text = "联系电话：";
            // 
            // txtPhone
            // 
            txtPhone.Location = new System.Drawing.Point(110, 140);
            txtPhone.Name = "txtPhone";
            txtPhone.Size = new System.Drawing.Size(165, 21);
            txtPhone.TabIndex = 9;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(40, 174);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(65, 12);
            label6.TabIndex = 10;
            label6.Text = "电子邮箱：";
            // 
            // txtEmail
            // 
            txtEmail.Location = new System.Drawing.Point(110, 170);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new System.Drawing.Size(165, 21);
            txtEmail.TabIndex = 11;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(52, 204);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(53, 12);
            label7.TabIndex = 12;
            label7.Text = "QQ号码：";
            // 
            // txtQQ
            // 
            txtQQ.Location = new System.Drawing.Point(110, 200);
            txtQQ.Name = "txtQQ";
            txtQQ.Size = new System.Drawing.Size(165, 21);
            txtQQ.TabIndex = 13;
            // 
            // btnReg
            // 
            btnReg.Location = new System.Drawing.Point(110, 235);
            btnReg.Name = "btnReg";
            btnReg.Size = new System.Drawing.Size(75, 23);
            btnReg.TabIndex = 14;
            btnReg.Text = "注册";
            btnReg.UseVisualStyleBackColor = true;
            btnReg.Click += new System.EventHandler(btnReg_Click);
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = true;
            lblMessage.ForeColor = System.Drawing.Color.Red;
            lblMessage.Location = new System.Drawing.Point(195, 241);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(11, 12);
            lblMessage.TabIndex = 15;
            lblMessage.Text = "*";
            // 
            // reg
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(300, 275);
            Controls.Add(label1);
            Controls.Add(txtNo);
            Controls.Add(label2);
            Controls.Add(txtPass);
            Controls.Add(label3);
            Controls.Add(txtPass2);
            Controls.Add(label4);
            Controls.Add(txtName);
            Controls.Add(label5);
            Controls.Add(txtPhone);
            Controls.Add(label6);
            Controls.Add(txtEmail);
            Controls.Add(label7);
            Controls.Add(txtQQ);
            Controls.Add(btnReg);
            Controls.Add(lblMessage);
            Name = "reg";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "注册会员";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
