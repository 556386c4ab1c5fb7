/*
 * A read-only window listing the logged-in user's fund records. The grid is filled once, when the
 * form loads, from the first page of up to 1000 records filtered on the creator id. Only the four
 * columns built in the designer are shown, each bound to a data column by name.
 */
using System;
using System.Windows.Forms;

namespace Windows
{
    public class FundList : Form
    {
        private System.Windows.Forms.DataGridView dgvFund;
        private System.Windows.Forms.DataGridViewTextBoxColumn addTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn money;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private laike.Model.User userLogin = new laike.Model.User();

        public FundList(laike.Model.User _userLogin)
        {
            InitializeComponent();
            userLogin = _userLogin;
        }

        private void FundList_Load(object sender, EventArgs e)
        {
            // With automatic columns turned off, only the designer columns appear. Each one finds
            // its value through DataPropertyName.
            dgvFund.AutoGenerateColumns = false;
            // Page index 0 with a page size of 1000 returns at most 1000 records. Older records
            // beyond that are not shown.
            dgvFund.DataSource = new laike.BLL.Fund().SearchPageDS(0, 1000, "creator=" + userLogin.id).Tables[0];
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
            dgvFund = new System.Windows.Forms.DataGridView();
            addTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            money = new System.Windows.Forms.DataGridViewTextBoxColumn();
            remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(dgvFund)).BeginInit();
            SuspendLayout();
            // 
            // dgvFund
            // 
            dgvFund.AllowUserToAddRows = false;
            dgvFund.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvFund.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            addTime,
            name,
            money,
            remark});
            dgvFund.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvFund.Location = new System.Drawing.Point(0, 0);
            dgvFund.Name = "dgvFund";
            dgvFund.ReadOnly = true;
            dgvFund.RowTemplate.Height = 23;
            dgvFund.Size = new System.Drawing.Size(644, 401);
            dgvFund.TabIndex = 0;
            // 
            // addTime
            // 
            addTime.DataPropertyName = "addTime";
            addTime.HeaderText = "时间";
            addTime.Name = "addTime";
            addTime.Width = 130;
            // 
            // name
            // 
            name.DataPropertyName = "name";
            name.HeaderText = "名称";
            name.Name = "name";
            name.Width = 160;
            // 
            // money
            // 
            money.DataPropertyName = "money";
            money.HeaderText = "金额";
            money.Name = "money";
            money.Width = 80;
            // 
            // remark
            // 
            remark.DataPropertyName = "remark";
            remark.HeaderText = "备注";
            remark.Name = "remark";
            remark.Width = 230;
            // 
            // FundList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(644, 401);
            Controls.Add(dgvFund);
            Name = "FundList";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "资金明细";
            Load += new System.EventHandler(FundList_Load);
            ((System.ComponentModel.ISupportInitialize)(dgvFund)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
