/*
 * Shows the logged-in agent's own members in a paged grid and lets the agent search by account,
 * filter by member level, register new members and open an upgrade dialog for one member. Every
 * grid refresh goes through dgvUserListBind. It combines the creator filter set in the constructor
 * with the optional search or level condition in strWhere, and reads the page held in the
 * zero-based Page field. Balance text is rebuilt from the fund layer and also pushed to the owning
 * UserMain form, which is refreshed again when this form closes. An upgrade needs a balance of at
 * least 2 and exactly one selected row; otherwise a message is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using laike.Model;
using laike.BLL;
using System.Diagnostics;

using System.Data;
namespace Windows
{
    public class AgentMain : Form
    {
        private System.Windows.Forms.LinkLabel lnkBtnUserType;
        private System.Windows.Forms.LinkLabel lnkBtnChongZhi;
        private System.Windows.Forms.Label lblStime;
        private System.Windows.Forms.Label lblFund;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvUserList;
        private System.Windows.Forms.TextBox txtKeyword;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.LinkLabel lnkLblPageEnd;
        private System.Windows.Forms.LinkLabel lnkLblPageReturn;
        private System.Windows.Forms.LinkLabel lnkLblPageNext;
        private System.Windows.Forms.LinkLabel lnkLblPageFrist;
        private System.Windows.Forms.TextBox txtPage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Label lblAllCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSure;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.DataGridViewButtonColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn no;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Audit;
        private System.Windows.Forms.DataGridViewComboBoxColumn typeId;
        private System.Windows.Forms.DataGridViewLinkColumn ServiceStartTime;
        private System.Windows.Forms.DataGridViewLinkColumn ServiceEndTime;
        private System.Windows.Forms.DataGridViewCheckBoxColumn loginTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn phone;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn QQ;
        private System.Windows.Forms.Button btnAll;

        private laike.Model.User userLogin = new laike.Model.User();
        private laike.Model.User userModel = new laike.Model.User();
        private laike.BLL.User userBLL = new laike.BLL.User();
        private laike.BLL.Fund fundBLL = new laike.BLL.Fund();
        /// <summary>
        /// Base filter; the constructor replaces it with the creator condition so the grid lists
        /// only members created by the logged-in user.
        /// </summary>
        private string where = "1=1";
        /// <summary>
        /// Extra condition appended to where. When set it starts with " and ". Search, level filter
        /// and show-all each replace it rather than combine with it.
        /// </summary>
        private string strWhere = "";
        /// <summary>
        /// Zero-based page index; the page label shows Page + 1.
        /// </summary>
        private int Page = 0;
        private int PageSize = 19;
        /// <summary>
        /// Index of the last page, not a number of pages; recomputed on every dgvUserListBind call.
        /// </summary>
        private int PageCount = 0;
        private int allCount=0;
        UserMain userMain = null; 

        private System.ComponentModel.IContainer components = null;

        public AgentMain(laike.Model.User _userLogin,UserMain _userMain)
        {
            InitializeComponent();
            this.userLogin = _userLogin;
            this.userMain = _userMain;
            this.where = "creator=" + userLogin.id;
        }

        private void AgentMain_Load(object sender, EventArgs e)
        {
            // Expects userLogin.typeId to have a value, since .Value is read on the next two
            // lines.
            dgvUserListBind();
            lnkBtnUserTypeBind(userLogin.typeId.Value);
            lblStimeBind(userLogin.typeId.Value);
            lblFundBind();
           
        }

        /// <summary>
        /// 绑定 当前用户的类型
        /// </summary>
        /// <param name="_typeId"></param>
        public void lnkBtnUserTypeBind(int _typeId)
        {
            // Types outside 0 to 4 leave the label's designer text unchanged.
            switch (_typeId)
            {
                case 0:
                    this.lnkBtnUserType.Text = "试用一天";
                    break;
                case 1:
                    this.lnkBtnUserType.Text = "月卡会员";
                    break;
                case 2:
                    this.lnkBtnUserType.Text = "季卡会员";
                    break;
                case 3:
                    this.lnkBtnUserType.Text = "年卡会员";
                    break;
                case 4:
                    this.lnkBtnUserType.Text = "代理会员";
                    break;
            }
        }
 
        /// <summary>
        /// 绑定 会员的服务到期时间
        /// </summary>
        /// <param name="_typeId"></param>
        public void lblStimeBind(int _typeId)
        {
            // With no end time, or a type outside 0 to 4, the designer text stays. Types 0 to 3
            // show the short date followed by the expiry word; type 4 shows lifetime service
            // instead of a date.
            if(userLogin.ServiceEndTime.HasValue){
              
                    switch (_typeId)
                    {
                        case 0:
                            this.lblStime.Text = userLogin.ServiceEndTime.Value.ToShortDateString() + "到期";
                            break;
                        case 1:
                            this.lblStime.Text = userLogin.ServiceEndTime.Value.ToShortDateString() + "到期";
                            break;
                        case 2:
                            this.lblStime.Text = userLogin.ServiceEndTime.Value.ToShortDateString() + "到期";
                            break;
                        case 3:
                            this.lblStime.Text = userLogin.ServiceEndTime.Value.ToShortDateString() + "到期";
                            break;
                        case 4:
                            this.lblStime.Text = "服务周期:终身使用";
                            break;
                    }
                
            }
        }

        /// <summary>
        /// 绑定 用户的金额
        /// </summary>
        public void lblFundBind()
        {
            // Balance is formatted with two decimals, so 12.5 becomes 12.50. The owning UserMain's
            // label is refreshed as well, so both forms show the same figure.
            this.lblFund.Text = "当前会员余额:"+fundBLL.getBalance("creator="+userLogin.id).ToString("0.00")+"元";
            userMain.lblFundBind();
        }
        #region reg dgv

        #region 新增会员 按钮  btnReg_Click
        private void btnReg_Click(object sender, EventArgs e)
        {
            // Passes this form so the registration dialog can call back into it; ShowDialog blocks
            // until the dialog closes.
            reg _reg = new reg(userLogin, this);
            _reg.ShowDialog(); 
        }
        #endregion

        #region dgvUserList 绑定
        /// <summary>
        /// dgvUserList 绑定
        /// </summary>
        public void dgvUserListBind()
        {
            // Only the designer columns appear; each one maps to a result column through its
            // DataPropertyName.
            dgvUserList.AutoGenerateColumns = false;
            // The query filter is where followed by strWhere, for example creator=7 and typeId=2.
            DataTable _DataTable = userBLL.SearchPageDS(Page,PageSize, this.where+this.strWhere).Tables[0];

            //绑定会员类型
            DataTable _dtTypeName = new DataTable();
            _dtTypeName.Columns.Add("id", typeof(int));
            _dtTypeName.Columns.Add("typeName");

            DataRow _drTypeName = _dtTypeName.NewRow();
            _drTypeName["id"]=0;
            _drTypeName["typeName"]="试用一天";
            _dtTypeName.Rows.Add(_drTypeName);
          
             _drTypeName = _dtTypeName.NewRow();
            _drTypeName["id"] = 1;
            _drTypeName["typeName"] = "月卡会员";
            _dtTypeName.Rows.Add(_drTypeName);

             _drTypeName = _dtTypeName.NewRow();
             _drTypeName["id"] =2;
             _drTypeName["typeName"] = "季卡会员";
             _dtTypeName.Rows.Add(_drTypeName);

             _drTypeName = _dtTypeName.NewRow();
             _drTypeName["id"]=3;
             _drTypeName["typeName"] = "年卡会员";
             _dtTypeName.Rows.Add(_drTypeName);

             _drTypeName = _dtTypeName.NewRow();
             _drTypeName["id"] = 4;
             _drTypeName["typeName"] = "代理会员";
             _dtTypeName.Rows.Add(_drTypeName);

             // The combo column gets its data binding here rather than in InitializeComponent, so
             // the lookup exists before the grid's data source is set below.
             typeId.DataPropertyName = "typeid";
             typeId.DataSource = _dtTypeName;
             typeId.ValueMember = "id";
             typeId.DisplayMember = "typeName";

            dgvUserList.DataSource = _DataTable;
            //绑定翻页
            lblPage.Text = "当前第" + (Page + 1) + "页";
            allCount = userBLL.SearchPageDSCount(Page, PageSize, this.where + this.strWhere);
            // Integer division gives the last zero-based index. With PageSize 19, 40 rows give 39
            // / 19 = 2 (pages 0, 1, 2). 19 rows give 0. 0 rows give -1 / 19, which truncates to 0.
            PageCount = (allCount - 1) / PageSize;
            lblAllCount.Text = "共有"+allCount+"条";
            // First and previous are disabled on page 0, and next and last once Page reaches
            // PageCount. This keeps the link handlers below from stepping outside 0 to PageCount
            // by themselves.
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
        #endregion

        #region dgvUserList翻页按钮
        private void lnkLblPageFrist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Page = 0;
            dgvUserListBind();
        }

        private void lnkLblPageNext_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Page = Page + 1;
            dgvUserListBind();
        }

        private void lnkLblPageReturn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Page = Page - 1;
            dgvUserListBind();
        }

        private void lnkLblPageEnd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            // Jumps to the last index computed during the previous bind.
            Page = PageCount;
            dgvUserListBind();
        }

        private void btnPageSure_Click(object sender, EventArgs e)
        {
            // Accepts digits with an optional leading minus sign; anything else shows a message
            // and keeps the current page.
            String pattern = @"^[-]?\d+$";
            System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex(pattern);
            if (!re.IsMatch(txtPage.Text))
            {
                MessageBox.Show("页码请输入数字");
                return;
            }

            // Typed pages are one-based, so 3 becomes index 2. An entry of 0 or a negative number
            // gives -1 or lower and is clamped to the first page.
            Page =int.Parse(txtPage.Text)-1;
            if (Page < 0)
            {
                Page = 0;
            }

            dgvUserListBind();
        }
        #endregion


        #region dgvUserList btnUp_Click 升级按钮
        private void btnUp_Click(object sender, EventArgs e)
        {
            // The balance is read fresh from the fund layer on every click; it must be at least 2
            // before the upgrade dialog may open.
            if (fundBLL.getBalance("creator="+userLogin.id) >= 2)
            {
                if (dgvUserList.SelectedRows != null)
                {
                    if (dgvUserList.SelectedRows.Count == 0)
                    {
                        MessageBox.Show("亲，请在下面表中选中一行会员");
                    }
                    else if (dgvUserList.SelectedRows.Count > 1)
                    {
                        MessageBox.Show("亲，您选择了多个会员，会员升级一次限选一个下级会员");
                    }
                    else
                    {
                        // Reached only with exactly one selected row, so the loop runs once. The
                        // model is reloaded by id rather than taken from the grid row.
                        for (int i = 0; i < dgvUserList.SelectedRows.Count; i++)
                        {
 
                            DataRow _dataRow = ((DataRowView)(dgvUserList.SelectedRows[i]).DataBoundItem).Row;
                            userModel = userBLL.GetModel(int.Parse(_dataRow["id"].ToString()));
                            userModelUp(userModel);
                        }
                    }
                }
            }
            else
            {
                // Below the minimum, the user is told so and the payment page for this user's id
                // is opened with the system's default handler.
                MessageBox.Show(userLogin.no + "：您当前会员余款不足2元,请充值");
                Process.Start("http://www.pay.example/YiiPay/index.asp?u=" + userLogin.id);
            }
        }
        #endregion 

        #region 从dgvUserList中打开用户信息
       
        /// <summary>
        /// 修改用户，当 前会_userMonde需要升级窗口
        /// </summary>
        /// <param name="_userMonde"></param>
        private void userModelUp(laike.Model.User _userMonde)
        {
            // A null level is treated as upgradeable; level 4 and above are refused with a
            // message.
            if (_userMonde.typeId != null)
            {
                if (_userMonde.typeId.Value < 4)
                {
                    userUp _userUp = new userUp(userLogin, _userMonde, this);
                    _userUp.ShowDialog();
                }
                else
                {
                    MessageBox.Show("亲，当前会员:" + _userMonde.no + "已经是终身代理,无法再升级!");
                }
            }
            else
            {
                userUp _userUp = new userUp(userLogin, _userMonde, this);
                _userUp.ShowDialog();
            }

        }
        #endregion
        #endregion

  
        #region 当前会员充值 lnkBtnChongZhi_LinkClicked 
        private void lnkBtnChongZhi_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the same payment page as the low-balance path in btnUp_Click.
            Process.Start("http://www.pay.example/YiiPay/index.asp?u=" + userLogin.id);
        }
        #endregion

        #region 我是会员且是股东  股权转让  lblZhuan_LinkClicked

        private void lblZhuan_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FundAdd _fundAdd = new FundAdd(userLogin);

            _fundAdd.Show();
        }
        #endregion

        #region dgvUserList_CellClick
        private void dgvUserList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        private void AgentMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refreshes the parent's balance label so UserMain shows the balance as it stands when
            // this form closes.
            userMain.lblFundBind();
        }

        #region dgvUserList dgvUserList_CellMouseDoubleClick
        private void dgvUserList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicks on the level column are skipped, so editing its combo box does not
            // open the dialog; row-header double-clicks (ColumnIndex -1) still open it. The row
            // comes from the first selected cell, not from e.RowIndex.
            if (e.ColumnIndex < 0 || dgvUserList.Columns[e.ColumnIndex].Name != "typeId")
            {
                int _index = dgvUserList.SelectedCells[0].RowIndex;
                userModel = userBLL.GetModel(int.Parse(dgvUserList.Rows[_index].Cells["id"].Value.ToString()));
                userModelUp(userModel);
            }
        }
        #endregion

        #region 搜索按钮 btnSearch_Click
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtKeyword.Text == "")
            {
                lblMessage.Text = "关键字不能为空!";
            }
            else
            {
                lblMessage.Text = "*";
                Page = 0;
                // Backslashes, double quotes and single quotes are each doubled before the keyword
                // is placed inside the like pattern. The search restarts at the first page and
                // drops any level filter.
                string _keyword = txtKeyword.Text.Replace("\\", "\\\\").Replace("\"", "\"\"").Replace("'", "''");
                this.strWhere = " and no like \"%" + _keyword + "%\"";
                dgvUserListBind();
            }
        }
        #endregion

        private void dgvUserList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only a change in the level column acts: the grid is filtered to the chosen level
            // from page 0, replacing any keyword search.
            if (dgvUserList.Rows.Count > 0)
            {
                if (dgvUserList.Columns[e.ColumnIndex].Name == "typeId") {
                    this.strWhere = " and typeId=" + dgvUserList.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    Page = 0;
                    dgvUserListBind();
                }
            }
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            // Clears any search or level filter, leaving only the creator condition.
            this.strWhere = "";
            Page = 0;
            dgvUserListBind();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The loginTime column is bound to the laikeOpen field, and typeId has no
        /// DataPropertyName here because dgvUserListBind sets it. The Load and FormClosing handlers
        /// are attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lnkBtnUserType = new System.Windows.Forms.LinkLabel();
            this.lnkBtnChongZhi = new System.Windows.Forms.LinkLabel();
            this.lblStime = new System.Windows.Forms.Label();
            this.lblFund = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvUserList = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewButtonColumn();
            this.no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Audit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.typeId = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ServiceStartTime = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ServiceEndTime = new System.Windows.Forms.DataGridViewLinkColumn();
            this.loginTime = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnReg = new System.Windows.Forms.Button();
            this.lnkLblPageEnd = new System.Windows.Forms.LinkLabel();
            this.lnkLblPageReturn = new System.Windows.Forms.LinkLabel();
            this.lnkLblPageNext = new System.Windows.Forms.LinkLabel();
            this.lnkLblPageFrist = new System.Windows.Forms.LinkLabel();
            this.txtPage = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPage = new System.Windows.Forms.Label();
            this.lblAllCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSure = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnAll = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserList)).BeginInit();
            this.SuspendLayout();
            // 
            // lnkBtnUserType
            // 
            this.lnkBtnUserType.AutoSize = true;
            this.lnkBtnUserType.Location = new System.Drawing.Point(47, 9);
            this.lnkBtnUserType.Name = "lnkBtnUserType";
            this.lnkBtnUserType.Size = new System.Drawing.Size(53, 12);
            this.lnkBtnUserType.TabIndex = 24;
            this.lnkBtnUserType.TabStop = true;
            this.lnkBtnUserType.Text = "月卡会员";
            // 
            // lnkBtnChongZhi
            // 
            this.lnkBtnChongZhi.AutoSize = true;
            this.lnkBtnChongZhi.Location = new System.Drawing.Point(165, 30);
            this.lnkBtnChongZhi.Name = "lnkBtnChongZhi";
            this.lnkBtnChongZhi.Size = new System.Drawing.Size(29, 12);
            this.lnkBtnChongZhi.TabIndex = 26;
            this.lnkBtnChongZhi.TabStop = true;
            this.lnkBtnChongZhi.Text = "充值";
            this.lnkBtnChongZhi.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkBtnChongZhi_LinkClicked);
            // 
            // lblStime
            // 
            this.lblStime.AutoSize = true;
            this.lblStime.Location = new System.Drawing.Point(106, 9);
            this.lblStime.Name = "lblStime";
            this.lblStime.Size = new System.Drawing.Size(107, 12);
            this.lblStime.TabIndex = 21;
            this.lblStime.Text = "服务周期:已经过期";
            // 
            // lblFund
            // 
            this.lblFund.AutoSize = true;
            this.lblFund.Location = new System.Drawing.Point(26, 30);
            this.lblFund.Name = "lblFund";
            this.lblFund.Size = new System.Drawing.Size(113, 12);
            this.lblFund.TabIndex = 20;
            this.lblFund.Text = "当前会员余额:500元";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "你是";
            // 
            // dgvUserList
            // 
            this.dgvUserList.AllowUserToAddRows = false;
            this.dgvUserList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUserList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUserList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUserList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.no,
            this.name,
            this.Audit,
            this.typeId,
            this.ServiceStartTime,
            this.ServiceEndTime,
            this.loginTime,
            this.phone,
            this.Email,
            this.QQ});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUserList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUserList.Location = new System.Drawing.Point(0, 53);
            this.dgvUserList.Name = "dgvUserList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUserList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvUserList.RowTemplate.Height = 23;
            this.dgvUserList.Size = new System.Drawing.Size(944, 475);
            this.dgvUserList.TabIndex = 32;
            this.dgvUserList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUserList_CellClick);
            this.dgvUserList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvUserList_CellMouseDoubleClick);
            this.dgvUserList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUserList_CellValueChanged);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "序号";
            this.id.Name = "id";
            this.id.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.id.Width = 60;
            // 
            // no
            // 
            this.no.DataPropertyName = "no";
            this.no.HeaderText = "淘宝账号";
            this.no.Name = "no";
            this.no.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.no.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.no.Width = 80;
            // 
            // name
            // 
            this.name.DataPropertyName = "name";
            this.name.HeaderText = "真实名字";
            this.name.Name = "name";
            this.name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.name.Width = 80;
            // 
            // Audit
            // 
            this.Audit.DataPropertyName = "Audit";
            this.Audit.HeaderText = "审核状态";
            this.Audit.Name = "Audit";
            this.Audit.ReadOnly = true;
            this.Audit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Audit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Audit.Width = 80;
            // 
            // typeId
            // 
            this.typeId.HeaderText = "会员等级";
            this.typeId.Name = "typeId";
            this.typeId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.typeId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.typeId.Width = 80;
            // 
            // ServiceStartTime
            // 
            this.ServiceStartTime.DataPropertyName = "ServiceStartTime";
            this.ServiceStartTime.HeaderText = "服务开始时间";
            this.ServiceStartTime.Name = "ServiceStartTime";
            // 
            // ServiceEndTime
            // 
            this.ServiceEndTime.DataPropertyName = "ServiceEndTime";
            this.ServiceEndTime.HeaderText = "服务结束时间";
            this.ServiceEndTime.Name = "ServiceEndTime";
            // 
            // loginTime
            // 
            this.loginTime.DataPropertyName = "laikeOpen";
            this.loginTime.HeaderText = "开启探客";
            this.loginTime.Name = "loginTime";
            this.loginTime.ReadOnly = true;
            this.loginTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.loginTime.Width = 60;
            // 
            // phone
            // 
            this.phone.DataPropertyName = "phone";
            this.phone.HeaderText = "电话";
            this.phone.Name = "phone";
            this.phone.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.phone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.phone.Width = 80;
            // 
            // Email
            // 
            this.Email.DataPropertyName = "Email";
            this.Email.HeaderText = "邮箱";
            this.Email.Name = "Email";
            // 
            // QQ
            // 
            this.QQ.DataPropertyName = "QQ";
            this.QQ.HeaderText = "QQ号码";
            this.QQ.Name = "QQ";
            this.QQ.Width = 80;
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(291, 28);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(100, 21);
            this.txtKeyword.TabIndex = 58;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(418, 27);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 57;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(499, 32);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(11, 12);
            this.lblMessage.TabIndex = 55;
            this.lblMessage.Text = "*";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(244, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 56;
            this.label9.Text = "账号：";
            // 
            // btnReg
            // 
            this.btnReg.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReg.Location = new System.Drawing.Point(821, 4);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(117, 43);
            this.btnReg.TabIndex = 52;
            this.btnReg.Text = "注册新会员";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // lnkLblPageEnd
            // 
            this.lnkLblPageEnd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lnkLblPageEnd.AutoSize = true;
            this.lnkLblPageEnd.Location = new System.Drawing.Point(530, 540);
            this.lnkLblPageEnd.Name = "lnkLblPageEnd";
            this.lnkLblPageEnd.Size = new System.Drawing.Size(41, 12);
            this.lnkLblPageEnd.TabIndex = 61;
            this.lnkLblPageEnd.TabStop = true;
            this.lnkLblPageEnd.Text = "最后页";
            this.lnkLblPageEnd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblPageEnd_LinkClicked);
            // 
            // lnkLblPageReturn
            // 
            this.lnkLblPageReturn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lnkLblPageReturn.AutoSize = true;
            this.lnkLblPageReturn.Location = new System.Drawing.Point(482, 540);
            this.lnkLblPageReturn.Name = "lnkLblPageReturn";
            this.lnkLblPageReturn.Size = new System.Drawing.Size(41, 12);
            this.lnkLblPageReturn.TabIndex = 60;
            this.lnkLblPageReturn.TabStop = true;
            this.lnkLblPageReturn.Text = "上一页";
            this.lnkLblPageReturn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblPageReturn_LinkClicked);
            // 
            // lnkLblPageNext
            // 
            this.lnkLblPageNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lnkLblPageNext.AutoSize = true;
            this.lnkLblPageNext.Location = new System.Drawing.Point(368, 540);
            this.lnkLblPageNext.Name = "lnkLblPageNext";
            this.lnkLblPageNext.Size = new System.Drawing.Size(41, 12);
            this.lnkLblPageNext.TabIndex = 63;
            this.lnkLblPageNext.TabStop = true;
            this.lnkLblPageNext.Text = "下一页";
            this.lnkLblPageNext.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblPageNext_LinkClicked);
            // 
            // lnkLblPageFrist
            // 
            this.lnkLblPageFrist.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lnkLblPageFrist.AutoSize = true;
            this.lnkLblPageFrist.Location = new System.Drawing.Point(320, 540);
            this.lnkLblPageFrist.Name = "lnkLblPageFrist";
            this.lnkLblPageFrist.Size = new System.Drawing.Size(41, 12);
            this.lnkLblPageFrist.TabIndex = 62;
            this.lnkLblPageFrist.TabStop = true;
            this.lnkLblPageFrist.Text = "第一页";
            this.lnkLblPageFrist.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblPageFrist_LinkClicked);
            // 
            // txtPage
            // 
            this.txtPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.txtPage.Location = new System.Drawing.Point(614, 536);
            this.txtPage.Name = "txtPage";
            this.txtPage.Size = new System.Drawing.Size(56, 21);
            this.txtPage.TabIndex = 59;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(677, 540);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 56;
            this.label2.Text = "页";
            // 
            // lblPage
            // 
            this.lblPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblPage.AutoSize = true;
            this.lblPage.ForeColor = System.Drawing.Color.Red;
            this.lblPage.Location = new System.Drawing.Point(416, 540);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(59, 12);
            this.lblPage.TabIndex = 55;
            this.lblPage.Text = "当前第1页";
            // 
            // lblAllCount
            // 
            this.lblAllCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblAllCount.AutoSize = true;
            this.lblAllCount.Location = new System.Drawing.Point(224, 540);
            this.lblAllCount.Name = "lblAllCount";
            this.lblAllCount.Size = new System.Drawing.Size(89, 12);
            this.lblAllCount.TabIndex = 58;
            this.lblAllCount.Text = "共有10000000条";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(578, 540);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 57;
            this.label3.Text = "转到";
            // 
            // btnSure
            // 
            this.btnSure.Location = new System.Drawing.Point(700, 534);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(43, 23);
            this.btnSure.TabIndex = 64;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = true;
            this.btnSure.Click += new System.EventHandler(this.btnPageSure_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(712, 27);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(93, 23);
            this.btnUp.TabIndex = 52;
            this.btnUp.Text = "选中升级";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(613, 27);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(93, 23);
            this.btnAll.TabIndex = 52;
            this.btnAll.Text = "全部会员";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // AgentMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 562);
            this.Controls.Add(this.btnSure);
            this.Controls.Add(this.lnkLblPageEnd);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.btnAll);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.lnkLblPageReturn);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lnkLblPageNext);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lnkLblPageFrist);
            this.Controls.Add(this.txtPage);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgvUserList);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.lblAllCount);
            this.Controls.Add(this.lnkBtnUserType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lnkBtnChongZhi);
            this.Controls.Add(this.lblStime);
            this.Controls.Add(this.lblFund);
            this.Controls.Add(this.label1);
            this.Name = "AgentMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "会员代理平台";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AgentMain_FormClosing);
            this.Load += new System.EventHandler(this.AgentMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
