/*
 * Lets the user choose which card fields to export and confirm a password for opening the Excel
 * file. All ten checkboxes share one CheckedChanged handler, which uses each box's Tag to pick the
 * public bool field it updates. The caller reads those fields and OPenXlsPWD after the dialog
 * returns. The field defaults match the designer's initial Checked states, and they must stay in
 * sync, because the handler only runs when a box changes.
 */
using System;
using System.Windows.Forms;

namespace EsalesClient.ManageUniversalCard
{
    /// <summary>
    /// 选择要导出的字段
    /// </summary>
    public partial class frmSelOutputDataField : Form
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public frmSelOutputDataField()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="_isTxt">是否是Txt导出</param>
        public frmSelOutputDataField(bool _isTxt)
        {
            // isTxt is stored here but used only later, in the Load handler, which runs after
            // construction once the form is shown.
            InitializeComponent();
            isTxt = _isTxt;
        }

        /// <summary>
        /// 是否是Txt导出
        /// </summary>
        private bool isTxt = false;

        /// <summary>
        /// 序列号
        /// </summary>
        public bool SNO = true;
        /// <summary>
        /// 卡号
        /// </summary>
        public bool CardNO = true;
        /// <summary>
        /// 卡密
        /// </summary>
        public bool CardPWD = true;
        /// <summary>
        /// 发行商
        /// </summary>
        public bool IssuerOrg = true;
        /// <summary>
        /// 销售地区
        /// </summary>
        public bool SalesArea = false;
        /// <summary>
        /// 销售商
        /// </summary>
        public bool SalesOrg = false;
        /// <summary>
        /// 面值
        /// </summary>
        public bool FaceMoney = true;
        /// <summary>
        /// 发行时间
        /// </summary>
        public bool IssuerTime = true;
        /// <summary>
        /// 过期时间
        /// </summary>
        public bool ExpiredTime = true;
        /// <summary>
        /// 打开Excel 密码
        /// </summary>
        public string OPenXlsPWD = "EXCEL_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// 卡类型
        /// </summary>
        public bool IsChkCardType = false;

        #region 字段值显示

        /// <summary>
        /// 选择栏位事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSNO_CheckedChanged(object sender, EventArgs e)
        {
            // The direct cast assumes the sender is a CheckBox, which holds for every control
            // wired to this handler in the designer.
            CheckBox cbx = (CheckBox)sender;
            // Each Tag is set in the designer to the same string as the box's Text. If a Tag is
            // changed without changing its case label, that box falls through to default and its
            // field stops tracking the box.
            switch ((string)cbx.Tag)
            {
                case "序列号":
                    // The same pattern repeats in every case: the field simply takes the box's
                    // Checked value, so unchecking "序列号" sets SNO to false.
                    if (cbx.Checked == true)
                        SNO = true;
                    else
                        SNO = false;
                    break;
                case "卡号":
                    if (cbx.Checked == true)
                        CardNO = true;
                    else
                        CardNO = false;
                    break;
                case "卡密":
                    if (cbx.Checked == true)
                        CardPWD = true;
                    else
                        CardPWD = false;
                    break;
                case "发行商":
                    if (cbx.Checked == true)
                        IssuerOrg = true;
                    else
                        IssuerOrg = false;
                    break;
                case "销售地区":
                    if (cbx.Checked == true)
                        SalesArea = true;
                    else
                        SalesArea = false;
                    break;
                case "销售商":
                    if (cbx.Checked == true)
                        SalesOrg = true;
                    else
                        SalesOrg = false;
                    break;
                case "面值":
                    if (cbx.Checked == true)
                        FaceMoney = true;
                    else
                        FaceMoney = false;
                    break;
                case "发行时间":
                    if (cbx.Checked == true)
                        IssuerTime = true;
                    else
                        IssuerTime = false;
                    break;
                case "过期时间":
                    if (cbx.Checked == true)
                        ExpiredTime = true;
                    else
                        ExpiredTime = false;
                    break;
                // IsChkCardType is the only flag here whose box starts unchecked apart from the
                // two sales boxes, so it stays false unless the user ticks it.
                case "卡类型":
                    if (cbx.Checked == true)
                        IsChkCardType = true;
                    else
                        IsChkCardType = false;
                    break;
                // A Tag that is null or has no matching case lands here and changes nothing.
                default:
                    break;
            }
        }

        #endregion

        #region 检测密码
        /// <summary>
        /// 检测密码
        /// </summary>
        /// <returns>成功返回true，否则返回false</returns>
        private bool CheckPWD()
        {
            // Both boxes are trimmed before comparing, so " abc" and "abc " count as equal, and
            // the trimmed value is what gets stored. Both boxes start with the same designer text,
            // so if neither is edited they match.
            if (txbPWD.Text.Trim() == txbEnterPWD.Text.Trim())
            {
                OPenXlsPWD = txbPWD.Text.Trim();
                return true;
            }
            else
                return false;
        } 
        #endregion


        #region 事件

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // On a mismatch, DialogResult is not set, so the dialog stays open and keeps the
            // user's choices.
            if (!CheckPWD())
            {
                MessageBox.Show("两次输入的密码不一致，请重新输入!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Focus moves to the confirmation box so the user can retype only that entry.
                txbEnterPWD.Focus();
            }
            else
                DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, so a modal ShowDialog
            // caller gets Cancel either way.
            this.Close();
        }
        #endregion
  
        private void frmSelOutputDataField_Load(object sender, EventArgs e)
        {
            // This only ever hides the password controls; there is no else branch, so for non-text
            // exports they keep the visibility set in the designer.
            if (isTxt == true)
            {
                lblOpenPwd.Visible = false;
                lblEnterPWD.Visible = false;
                txbPWD.Visible = false;
                txbEnterPWD.Visible = false;
            }

        }

    }
}
