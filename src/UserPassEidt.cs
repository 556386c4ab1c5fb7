/*
 * A dialog where the signed-in user changes their password. Clicking save loads that user's stored
 * record by id, checks the old password, and requires the new password to be non-empty and typed
 * the same twice. It then writes the new password back through the business layer and copies it
 * into the user object passed in by the caller.
 */
using System;
using System.Windows.Forms;

namespace Windows
{
    public class UserPassEidt : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOldPass;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtNewPass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNewPass2;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblMessage;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The constructor replaces this default with the caller's object, so edits made here are
        /// seen by the caller.
        /// </summary>
        private laike.Model.User userLogin = new laike.Model.User();
        private laike.BLL.User userBLL = new laike.BLL.User();

        public UserPassEidt(laike.Model.User _userLogin)
        {
            InitializeComponent();
            userLogin = _userLogin;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The stored record is reloaded, so the old-password check compares against the saved
            // value rather than the one cached in userLogin.
            laike.Model.User model = userBLL.GetModel(userLogin.id);
            // The checks run in order and only the first failing one sets the message; the form
            // stays open until every check passes.
            if (model.pass != txtOldPass.Text)
            {
                lblMessage.Text = "原密码不正确!";
            }
            else if (txtNewPass.Text == "")
            {
                lblMessage.Text = "新密码不能为空!";
            }
            else if (txtNewPass.Text != txtNewPass2.Text)
            {
                lblMessage.Text = "两次密码不一致!";
            }
            else
            {
                model.pass = txtNewPass.Text;
                userBLL.Update(model);
                // This keeps the caller's in-memory user in step with the saved record.
                userLogin.pass = model.pass;
                lblMessage.Text = "密码修改成功!";
                Close();
            }
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the designer components; the base class still runs
            // on either path.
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
            txtOldPass = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            txtNewPass = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            txtNewPass2 = new System.Windows.Forms.TextBox();
            btnSave = new System.Windows.Forms.Button();
            lblMessage = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(52, 24);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 12);
            label1.TabIndex = 0;
            label1.Text = "原密码：";
            // 
            // txtOldPass
            // 
            txtOldPass.Location = new System.Drawing.Point(110, 20);
            txtOldPass.Name = "txtOldPass";
            txtOldPass.Size = new System.Drawing.Size(165, 21);
            txtOldPass.TabIndex = 1;
            txtOldPass.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(52, 54);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(53, 12);
            label2.TabIndex = 2;
            label2.Text = "新密码：";
            // 
            // txtNewPass
            // 
            txtNewPass.Location = new System.Drawing.Point(110, 50);
            txtNewPass.Name = "txtNewPass";
            txtNewPass.Size = new System.Drawing.Size(165, 21);
            txtNewPass.TabIndex = 3;
            txtNewPass.UseSystemPasswordChar = true;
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
            // txtNewPass2
            // 
            txtNewPass2.Location = new System.Drawing.Point(110, 80);
            txtNewPass2.Name = "txtNewPass2";
            txtNewPass2.Size = new System.Drawing.Size(165, 21);
            txtNewPass2.TabIndex = 5;
            txtNewPass2.UseSystemPasswordChar = true;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(110, 115);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 6;
            btnSave.Text = "修改";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = true;
            lblMessage.ForeColor = System.Drawing.Color.Red;
            lblMessage.Location = new System.Drawing.Point(195, 121);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new System.Drawing.Size(11, 12);
            lblMessage.TabIndex = 7;
            lblMessage.Text = "*";
            // 
            // UserPassEidt
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(300, 155);
            Controls.Add(label1);
            Controls.Add(txtOldPass);
            Controls.Add(label2);
            Controls.Add(txtNewPass);
            Controls.Add(label3);
            Controls.Add(txtNewPass2);
            Controls.Add(btnSave);
            Controls.Add(lblMessage);
            Name = "UserPassEidt";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "修改密码";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
