/*
 * Lets a logged-in user buy a membership tier for a target user, paid from the fund balance. On
 * load it shows the buyer's tier and balance, and the target's tier and service period; picking a
 * tier recomputes the price and projected end date. The upgrade click checks the balance, records
 * a debit, extends the target's service dates, saves them, pays rebates up the creator chain
 * through AddFund, and refreshes this form and whichever parent form opened it. fundModel is one
 * shared instance, rewritten field by field before each Add.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using laike.Model;

namespace Windows
{
    public partial class userUp : Form
    {
        User userLogin = new User();//登录的用户
        User userModel = new User();//被操作的用户
        laike.BLL.User userBLL = new laike.BLL.User();

        /// <summary>
        /// Single instance that btnUp_Click and AddFund overwrite before each fundBLL.Add, so after
        /// a call it holds the values of the last entry written.
        /// </summary>
        Fund fundModel = new Fund();
        laike.BLL.Fund fundBLL = new laike.BLL.Fund();

        /// <summary>
        /// The constructor used decides which one is set; the other stays null, and each refresh
        /// step checks for null first.
        /// </summary>
        AgentMain agentMain = null;
        UserMain userMain = null;
        public userUp(User _userLogin, User _userModel, AgentMain _agentMain)
        {
            InitializeComponent();
            userLogin = _userLogin;
            userModel = _userModel;
            agentMain = _agentMain;
        }
        public userUp(User _userLogin, User _userModel, UserMain _userMain)
        {
            InitializeComponent();
            userLogin = _userLogin;
            userModel = _userModel;
            userMain = _userMain;
        }

        /// <summary>
        /// The top labels describe the logged-in user; the group box describes userModel, the user
        /// being upgraded.
        /// </summary>
        private void userUp_Load(object sender, EventArgs e)
        {
            lnkBtnUserTypeBind((int)userLogin.typeId);

            lblStimeBind((int)userLogin.typeId);
            lblFundBind();

            grupBoxUserBind(userModel);
        }
        /// <summary>
        /// typeId 0 to 4 map to the five tier texts in the order the combo box lists them; any
        /// other value leaves the designer text.
        /// </summary>
        private void lnkBtnUserTypeBind(int _typeId)
        {
            switch (_typeId)
            {
                case 0:
                    lnkBtnUserType.Text = "试用一天";
                    break;
                case 1:
                    lnkBtnUserType.Text = "月卡会员";
                    break;
                case 2:
                    lnkBtnUserType.Text = "季卡会员";
                    break;
                case 3:
                    lnkBtnUserType.Text = "年卡会员";
                    break;
                case 4:
                    lnkBtnUserType.Text = "代理会员";
                    break;
            }
        }
        /// <summary>
        /// _typeId picks the format, but the date comes from userModel; tier 4 shows a lifetime
        /// label, and a null end time leaves the designer text.
        /// </summary>
        private void lblStimeBind(int _typeId)
        {
            if (userModel.ServiceEndTime != null)
            {
                switch (_typeId)
                {
                    case 0:
                        lblStime.Text = ((DateTime)userModel.ServiceEndTime).ToShortDateString() + "到期";
                        break;
                    case 1:
                        lblStime.Text = ((DateTime)userModel.ServiceEndTime).ToShortDateString() + "到期";
                        break;
                    case 2:
                        lblStime.Text = ((DateTime)userModel.ServiceEndTime).ToShortDateString() + "到期";
                        break;
                    case 3:
                        lblStime.Text = ((DateTime)userModel.ServiceEndTime).ToShortDateString() + "到期";
                        break;
                    case 4:
                        lblStime.Text = "服务周期:终身使用";
                        break;
                    default:
                        break;
                }
            }
        }
        private void lblFundBind()
        {
            // Balance is fetched with a creator filter on the logged-in user's id and formatted to
            // two decimals; the parent form's balance label is refreshed as well so both match.
            lblFund.Text = "当前会员余额:" + fundBLL.getBalance("creator=" + userLogin.id).ToString("0.00") + "元";
            if (agentMain != null)
            {
                agentMain.lblFundBind();
            }
            if (userMain != null)
            {
                userMain.lblFundBind();
            }
        }

        /// <summary>
        /// Setting Text on this DropDownList combo selects the item with that text, which raises
        /// SelectedIndexChanged and so refreshes the projected period and the price.
        /// </summary>
        private void cmbBoxTypeBind(int _typeId)
        {
            switch (_typeId)
            {
                case 0:
                    cmbBoxType.Text = "试用一天";
                    break;
                case 1:
                    cmbBoxType.Text = "月卡会员";
                    break;
                case 2:
                    cmbBoxType.Text = "季卡会员";
                    break;
                case 3:
                    cmbBoxType.Text = "年卡会员";
                    break;
                case 4:
                    cmbBoxType.Text = "代理会员";
                    // A tier-4 target keeps only the tier-4 item, so this form cannot move it to a
                    // lower tier.
                    cmbBoxType.Items.Remove("试用一天");
                    cmbBoxType.Items.Remove("月卡会员");
                    cmbBoxType.Items.Remove("季卡会员");
                    cmbBoxType.Items.Remove("年卡会员");
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// A null typeId is treated as tier 0. When an end time exists the box shows the stored
        /// start and end; otherwise it shows the projected end for the selected tier.
        /// </summary>
        private void grupBoxUserBind(User userOne)
        {
            txtNo.Text = userOne.no;
            if (userOne.typeId != null)
            {
                cmbBoxTypeBind((int)userOne.typeId);
            }
            else
            {
                cmbBoxTypeBind(0);
            }
            if (userModel.ServiceEndTime != null)
            {
                txtStime.Text = ((DateTime)userOne.ServiceStartTime).ToShortDateString() + "至" + ((DateTime)userOne.ServiceEndTime).ToShortDateString();
            }
            else
            {
                txtStimeBind(cmbBoxType.Text);
            }
            lblFundUpBind();
        }
        private void lblFundUpBind()
        {
            // The price depends on the buyer's tier (userLogin), not on the target's.
            lblFundUp.Text = "您需支付" + getFundMoney((int)userLogin.typeId, cmbBoxType.Text).ToString("0.00") + "元";
        }
        /// <summary>
        /// Two price tables: a tier-4 buyer pays the lower one and every other tier pays the higher
        /// one; an unknown tier text yields 0. Example: the monthly tier costs 28.00 for a tier-4
        /// buyer and 100 otherwise.
        /// </summary>
        private decimal getFundMoney(int userModelTypeId, string userType)
        {
            decimal getMone = 0;

            if (userModelTypeId == 4)
            {
                switch (userType)
                {
                    case "试用一天":
                        getMone = 3;
                        break;
                    case "月卡会员":
                        getMone = 28.00M;
                        break;
                    case "季卡会员":
                        getMone = 58.00M;
                        break;
                    case "年卡会员":
                        getMone = 88.00M;
                        break;
                    case "代理会员":
                        getMone = 128.00M;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (userType)
                {
                    case "试用一天":
                        getMone = 3;
                        break;
                    case "月卡会员":
                        getMone = 100;
                        break;
                    case "季卡会员":
                        getMone = 200;
                        break;
                    case "年卡会员":
                        getMone = 300;
                        break;
                    case "代理会员":
                        getMone = 500;
                        break;
                    default:
                        break;
                }
            }
            return getMone;
        }

        private void txtStimeBind(string userType)
        {
            // The projection starts from the later of now and the stored end time, so unexpired
            // time is kept: an end date ten days ahead plus a quarter gives that date plus three
            // months.
            DateTime dtTime = DateTime.Now;
            if (userModel.ServiceEndTime != null)
            {
                if ((DateTime)userModel.ServiceEndTime > dtTime)
                {
                    dtTime = (DateTime)userModel.ServiceEndTime;
                }
            }
            switch (userType)
            {
                case "试用一天":
                    txtStime.Text = dtTime.AddDays(1).ToShortDateString() + "到期";
                    break;
                case "月卡会员":
                    txtStime.Text = dtTime.AddMonths(1).ToShortDateString() + "到期";
                    break;
                case "季卡会员":
                    txtStime.Text = dtTime.AddMonths(3).ToShortDateString() + "到期";
                    break;
                case "年卡会员":
                    txtStime.Text = dtTime.AddYears(1).ToShortDateString() + "到期";
                    break;
                case "代理会员":
                    txtStime.Text = "终身使用";
                    break;
                default:
                    break;
            }
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // The price is computed again for the debit below, so the check and the charge both
            // use the current combo selection.
            if (fundBLL.getBalance("creator=" + userLogin.id) >= getFundMoney((int)userLogin.typeId, cmbBoxType.Text))
            {
                if (MessageBox.Show("确定升级", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                //保存资金
                fundModel.name = "购买会员";
                fundModel.passCode = "";
                fundModel.typeId = 0;
                // Stored as a negative amount, a debit from the buyer's balance, recorded before
                // the user update.
                fundModel.money = -getFundMoney((int)userLogin.typeId, cmbBoxType.Text);
                fundModel.remark = userLogin.no + "--给--" + userModel.no + "升级为" + cmbBoxType.Text;
                fundModel.creator = userLogin.id;
                fundModel.addTime = DateTime.Now;
                fundBLL.Add(fundModel);

                // stime2 keeps an earlier stored start so the service history is not reset; stime3
                // extends from a future end date, else from now. Example: an end date 10 days
                // ahead on the annual tier gives that date plus one year.
                DateTime stime1 = DateTime.Now;
                DateTime stime2 = DateTime.Now;
                DateTime stime3 = DateTime.Now;
                if (userModel.ServiceStartTime != null)
                {
                    if ((DateTime)userModel.ServiceStartTime < stime1)
                    {
                        stime2 = (DateTime)userModel.ServiceStartTime;
                    }
                }
                if (userModel.ServiceEndTime != null)
                {
                    if ((DateTime)userModel.ServiceEndTime > stime1)
                    {
                        stime3 = (DateTime)userModel.ServiceEndTime;
                    }
                }
                switch (cmbBoxType.Text)
                {
                    case "试用一天":
                        userModel.typeId = 0;
                        userModel.ServiceStartTime = stime2;
                        userModel.ServiceEndTime = stime3.AddDays(1);
                        break;
                    case "月卡会员":
                        userModel.typeId = 1;
                        userModel.ServiceStartTime = stime2;
                        userModel.ServiceEndTime = stime3.AddMonths(1);
                        break;
                    case "季卡会员":
                        userModel.typeId = 2;
                        userModel.ServiceStartTime = stime2;
                        userModel.ServiceEndTime = stime3.AddMonths(3);
                        break;
                    case "年卡会员":
                        userModel.typeId = 3;
                        userModel.ServiceStartTime = stime2;
                        userModel.ServiceEndTime = stime3.AddYears(1);
                        break;
                    case "代理会员":
                        userModel.typeId = 4;
                        userModel.ServiceStartTime = stime2;
                        // Tier 4 sets the end to now; its lifetime status comes from typeId 4,
                        // which lblStimeBind and txtStimeBind show without a date.
                        userModel.ServiceEndTime = stime1;
                        break;
                    default:
                        break;
                }
                userModel.Audit = true;
                if (userBLL.Update(userModel))
                {
                    MessageBox.Show("恭喜成功升级");
                    //保存资金表，上级会员获取下级会员的交易返现
                    if (userLogin.id == userModel.id)
                    {
                        // On a self-upgrade, the target's creator earns the gap between the
                        // standard price and the price its own tier would pay, less 3% of the
                        // standard price.
                        User toUser = userBLL.GetModel((int)userModel.creator);
                        if (toUser != null)
                        {
                            if (cmbBoxType.Text != "试用一天")
                            {
                                fundModel.name = "会员升级回扣";
                                fundModel.passCode = "";
                                fundModel.typeId = 0;
                                // Example for the monthly tier with a tier-4 creator: 100 − 28 −
                                // 100×0.03 = 69 is credited; a creator on another tier gets 100 −
                                // 100 − 3 = −3, which is not recorded.
                                fundModel.money = getFundMoney(0, cmbBoxType.Text) - getFundMoney((int)toUser.typeId, cmbBoxType.Text) - getFundMoney(0, cmbBoxType.Text) * decimal.Parse("0.03");
                                if (fundModel.money > 0)
                                {
                                    fundModel.remark = userModel.no + "升级为" + cmbBoxType.Text + "--所得回扣";
                                    fundModel.creator = toUser.id;
                                    fundModel.addTime = DateTime.Now;
                                    fundBLL.Add(fundModel);
                                }

                                string baseNo = toUser.no;
                                toUser = userBLL.GetModel((int)toUser.creator);
                                if (toUser != null)
                                {
                                    // The creator's own creator gets a tenth of that amount, read
                                    // from fundModel before AddFund overwrites it: 69 / 10 = 6.9
                                    // goes into AddFund, while −3 gives −0.3, which AddFund
                                    // ignores.
                                    AddFund(toUser.id, (decimal)fundModel.money / 10, baseNo);
                                }
                            }
                        }
                    }
                    else
                    {
                        // When upgrading someone else, fundModel.money still holds the negative
                        // debit, so its negation over ten goes to the buyer's creator; a tier-4
                        // buyer paying 28 sends 2.8.
                        User toUser = userBLL.GetModel((int)userLogin.creator);
                        if (toUser != null)
                        {
                            AddFund(toUser.id, -(decimal)fundModel.money / 10, userModel.no);
                        }
                    }
                    // Refreshes this form after the save so the labels, combo and price show the
                    // new tier and dates.
                    lnkBtnUserTypeBind((int)userLogin.typeId);
                    lblStimeBind((int)userLogin.typeId);
                    lblFundBind();
                    grupBoxUserBind(userModel);

                    if (agentMain != null)
                    {
                        agentMain.lnkBtnUserTypeBind((int)userLogin.typeId);
                        agentMain.lblStimeBind((int)userLogin.typeId);
                        agentMain.lblFundBind();
                        agentMain.dgvUserListBind();
                    }

                    if (userMain != null)
                    {
                        // The stored user in UserMain is replaced with the updated model only when
                        // the upgraded user is the one logged into UserMain.
                        if (userMain.userLogin.id == userModel.id)
                        {
                            userMain.userLogin = userModel;
                            userMain.lnkBtnUserTypeBind((int)userLogin.typeId);
                            userMain.lblStimeBind((int)userLogin.typeId);
                        }
                        userMain.lblFundBind();
                    }
                }
            }
            else
            {
                MessageBox.Show("当前您的余额不足");
                // An insufficient balance opens the recharge page for the buyer's id in the
                // default browser.
                System.Diagnostics.Process.Start("http://www.shopbell.example/YiiPay/index.asp?u=" + userLogin.id);
            }
        }

        #region 分配服务费
        /// <summary>
        /// Walks up the creator chain, crediting each user while the amount is above 2 and the id
        /// is positive, and divides the amount by 5 at each level. It returns the first amount that
        /// fails the test, or the current amount when a user is not found. Example: 12.8 is
        /// credited, then 2.56 goes to the next creator, then 0.512 stops the walk.
        /// </summary>
        private decimal AddFund(int userId, decimal Money, string DownUserNo)
        {
            //按会员级别一级一级分配钱
            if (Money > 2 && userId > 0)
            {
                fundModel.name = "会员升级回扣";
                fundModel.passCode = "";
                fundModel.typeId = 0;
                fundModel.money = Money;
                //添加资金帐
                User toUser = userBLL.GetModel(userId);
                // An unknown id ends the walk without recording an entry.
                if (toUser == null)
                {
                    return Money;
                }
                if (fundModel.money > 0)
                {
                    fundModel.remark = toUser.no + "的下级" + DownUserNo + "提成--所得回扣";
                    fundModel.creator = userId;
                    fundModel.addTime = DateTime.Now;
                    fundBLL.Add(fundModel);
                }
                Money = Money / 5;
                // A missing creator sets userId to 0, which makes the next call stop at once.
                if (userBLL.GetModel((int)toUser.creator) != null)
                {
                    userId = userBLL.GetModel((int)toUser.creator).id;
                }
                else
                {
                    userId = 0;
                }
                // The credited user's number becomes DownUserNo for the next level's remark.
                return AddFund(userId, Money, toUser.no);
            }
            return Money;
        }
        #endregion

        /// <summary>
        /// Keeps the projected period and the price in step with the selected tier.
        /// </summary>
        private void cmbBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtStimeBind(cmbBoxType.Text);
            lblFundUpBind();
        }

        private void lnkBtnChongZhi_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the same recharge page as the insufficient-balance path.
            System.Diagnostics.Process.Start("http://www.shopbell.example/YiiPay/index.asp?u=" + userLogin.id);
        }

    }
}
