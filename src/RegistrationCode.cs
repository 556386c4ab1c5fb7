/*
 * Shows a registration dialog with a code box and buy and trial buttons. Choosing the trial sets
 * the public isShiYong flag and closes the form, so code that shows it can read the flag
 * afterwards. The register button only checks that a code was typed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using laike.BLL;

namespace Windows
{
    public class RegistrationCode : Form
    {
        /// <summary>
        /// Stays false unless the trial button is clicked; nothing in this form resets it.
        /// </summary>
        public bool isShiYong = false;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private readonly Container components = null;

        private Label label4;

        private Label lblCompany;
        private Button btnReg;
        private Label label5;
        private TextBox txtPass;
        private Button btnBuy;
        private Button btnShiYong;
        private LinkLabel linkLabel1;


        public RegistrationCode()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void lnkLblWWW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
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
            label4 = new Label();
            lblCompany = new Label();
            btnReg = new Button();
            label5 = new Label();
            txtPass = new TextBox();
            btnBuy = new Button();
            btnShiYong = new Button();
            linkLabel1 = new LinkLabel();
            SuspendLayout();
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
            label4.Location = new Point(20, 130);
            label4.Name = "label4";
            label4.Size = new Size(189, 14);
            label4.TabIndex = 6;
            label4.Text = "地址：示例市中心路1号";
            // 
            // lblCompany
            // 
            lblCompany.AutoSize = true;
            lblCompany.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
            lblCompany.Location = new Point(20, 61);
            lblCompany.Name = "lblCompany";
            lblCompany.Size = new Size(152, 16);
            lblCompany.TabIndex = 3;
            lblCompany.Text = "星河软件公司";
            // 
            // btnReg
            // 
            btnReg.Location = new Point(237, 19);
            btnReg.Name = "btnReg";
            btnReg.Size = new Size(75, 23);
            btnReg.TabIndex = 8;
            btnReg.Text = "注册";
            btnReg.UseVisualStyleBackColor = true;
            btnReg.Click += new EventHandler(btnReg_Click);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(28, 26);
            label5.Name = "label5";
            label5.Size = new Size(41, 12);
            label5.TabIndex = 9;
            label5.Text = "注册码";
            // 
            // txtPass
            // 
            txtPass.Location = new Point(75, 21);
            txtPass.Name = "txtPass";
            txtPass.Size = new Size(156, 21);
            txtPass.TabIndex = 10;
            // 
            // btnBuy
            // 
            btnBuy.Location = new Point(318, 19);
            btnBuy.Name = "btnBuy";
            btnBuy.Size = new Size(75, 23);
            btnBuy.TabIndex = 8;
            btnBuy.Text = "购买";
            btnBuy.UseVisualStyleBackColor = true;
            btnBuy.Click += new EventHandler(btnBuy_Click);
            // 
            // btnShiYong
            // 
            btnShiYong.Location = new Point(268, 60);
            btnShiYong.Name = "btnShiYong";
            btnShiYong.Size = new Size(110, 23);
            btnShiYong.TabIndex = 8;
            btnShiYong.Text = "先免费试用";
            btnShiYong.UseVisualStyleBackColor = true;
            btnShiYong.Click += new EventHandler(btnShiYong_Click);
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(134)));
            linkLabel1.Location = new Point(31, 98);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new Size(104, 16);
            linkLabel1.TabIndex = 11;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "QQ:10000000";
            // 
            // RegistrationCode
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(399, 192);
            Controls.Add(linkLabel1);
            Controls.Add(txtPass);
            Controls.Add(label5);
            Controls.Add(btnShiYong);
            Controls.Add(btnBuy);
            Controls.Add(btnReg);
            Controls.Add(label4);
            Controls.Add(lblCompany);
            MaximizeBox = false;
            Name = "RegistrationCode";
            StartPosition = FormStartPosition.CenterParent;
            Text = "软件注册";
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            // Only an empty code gets a response here, a message box; the form stays open.
            if (txtPass.Text == "")
            {
                MessageBox.Show("注册码不能为空！");
    
            }
        }

        private void btnShiYong_Click(object sender, EventArgs e)
        {
            // The flag is set before Close, so it is already true when a modal caller regains
            // control.
            isShiYong = true;
            this.Close();

        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
        }
    }
}
