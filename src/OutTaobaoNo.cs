/*
 * Exports the user's distinct visitor account names to a text file. On load, the visit records for
 * the creator, excluding the placeholder account value, go into a distinct one-column table. That
 * table is written into the text box one name per line. Saving writes the box text, including any
 * edits the user made, to a UTF-8 file chosen in a dialog.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Windows
{
    public class OutTaobaoNo : Form
    {
        private System.Windows.Forms.TextBox txtTaobaoNo;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblMessage;

        private laike.Model.User userLogin = new laike.Model.User();

        private System.ComponentModel.IContainer components = null;

        public OutTaobaoNo(laike.Model.User _userLogin)
        {
            InitializeComponent();
            this.userLogin = _userLogin;
        }

        private void OutTaobaoNo_Load(object sender, EventArgs e)
        {
            // Up to 100000 records are read in a single page. The filter skips rows whose account
            // still holds the placeholder text.
            DataTable dt = new laike.BLL.laikeList().SearchPageDS(0, 100000, "creator=" + userLogin.id + " and taobaono<>\"等待获取...\"").Tables[0];
            StringBuilder sb = new StringBuilder();
            // ToTable with distinct set to true keeps one row per account name. An account that
            // visited five times is listed once.
            foreach (DataRow dr in dt.DefaultView.ToTable(true, "taobaono").Rows)
            {
                sb.AppendLine(dr["taobaono"].ToString());
            }
            txtTaobaoNo.Text = sb.ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "文本文件|*.txt";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The file gets the current box text, not a fresh query, so manual edits are saved
                // as well.
                File.WriteAllText(saveFileDialog.FileName, txtTaobaoNo.Text, Encoding.UTF8);
                lblMessage.Text = "导出成功";
            }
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
            this.txtTaobaoNo = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtTaobaoNo
            // 
            this.txtTaobaoNo.Location = new System.Drawing.Point(12, 12);
            this.txtTaobaoNo.Multiline = true;
            this.txtTaobaoNo.Name = "txtTaobaoNo";
            this.txtTaobaoNo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTaobaoNo.Size = new System.Drawing.Size(300, 300);
            this.txtTaobaoNo.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(12, 322);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "导出";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(93, 327);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(11, 12);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "*";
            // 
            // OutTaobaoNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 357);
            this.Controls.Add(this.txtTaobaoNo);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblMessage);
            this.Name = "OutTaobaoNo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导出来客账号";
            this.Load += new System.EventHandler(this.OutTaobaoNo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
