/*
 * Collects a sales organization, a card face value, an issue year and start and end sequence
 * numbers, and turns them into full begin and end serial numbers for binding physical cards. A
 * prefix is built from the login organization's code (fetched on Load), a two-character face-value
 * code and the last two digits of the year. The combo-box handlers keep that prefix current and
 * show it in a read-only box. On OK the input is checked, each sequence number is fitted to ten
 * characters and prefixed, and after the user confirms, the dialog returns OK with the results
 * left in sBeginSNO, sEndSNO and BindSalesAreaOrg.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using EsalesClient.CommonUIManage;
using ESalesClient.ClientFacadeLib ;
using ESalesClient.PublicService;

namespace EsalesClient.ManageUniversalCard
{
    public partial class frmBindRealCardToBuss : Form 
    {
        /// <summary>
        /// 0 or 1 selects the A or B title in the constructor; the value is also passed on to the
        /// organization picker.
        /// </summary>
        private int isReadCardType = 0;
        public int iCardNum = 0;
        public frmBindRealCardToBuss()
        {
            InitializeComponent();
            setCreateTime();
        }
        /// <summary>
        /// Chains to the default constructor so the controls and the year list exist before the
        /// title is set; any value other than 0 or 1 keeps the designer title.
        /// </summary>
        public frmBindRealCardToBuss(int isRCT):this ()
        {
            isReadCardType = isRCT;
            if (isRCT == 0)
            {
                this.Text = "绑定实卡A类到销售商"; 
            }
            else if (isRCT == 1) { this.Text = "绑定实卡B类到销售商"; }
        }
        private void btnSelBussOrg_Click(object sender, EventArgs e)
        {
            // The picker is opened on the login user's own organization with category CACHESALER;
            // only an OK result changes the bound organization.
            frmSelectChildrenOrganization frmSelOrg 
                = ESalesClient.PublicService.TFormManage.GetInstance.
                CreateMyDialog(this, typeof(frmSelectChildrenOrganization)
                , new object[] { LogonInstance.instance.OwnerOrgObject,false , CommonFacade.CategoryType.CACHESALER, true ,isReadCardType}) as frmSelectChildrenOrganization;
            if (frmSelOrg.ShowDialog(this) == DialogResult.OK)
            {
                BindSalesAreaOrg = frmSelOrg.SelectOrg;
                txtBussOrg.Tag = BindSalesAreaOrg;
                txtBussOrg.Text = BindSalesAreaOrg.Name ;
                getSnoTop8();
            }
        }

        /// <summary>
        /// BindSalesAreaOrg must already be chosen and the face value must parse as a decimal; the
        /// count is cached in iCardNum as well as returned.
        /// </summary>
        private int GetCardNumWithFacePrice() {
            iCardNum = UniversalCard_LFacade.GetCardNumForFacePrice(Convert.ToDecimal(cmbFacePrice.Text.Trim()), LogonInstance.instance.OwnerOrgObject.ObjectID, BindSalesAreaOrg.ObjectID);
            return iCardNum;
        }

        /// <summary>
        /// 得到序列号的前8位
        /// </summary>
        private void  getSnoTop8()
        {
            // setSNO reads this builder, so it must have been built (Load does so) before OK is
            // handled.
            sSNOTop8 = new StringBuilder();
            sSNOTop8.Append(OrgCode + sFacePrice + sTime);
            // The tab and newline only position the text in the multiline box and are not part of
            // the prefix.
            txtSNOTop8.Text = "\t\n"+ sSNOTop8.ToString();
        }
        private void setCreateTime()
        { 
            cmbCreateTime.Items.Clear();
            int nYear = System.DateTime.Now.Year;
            // Replaces the designer's year list. Two years past 2009 gives 3, so the loop adds
            // three entries from 2009 up to the current year; a non-positive difference leaves
            // only 2009.
            int icurCardEndYear = nYear-2009;
            int icurCardBeginYear = 2009;
            if (icurCardEndYear > 0)
            {
                for (int i = 0; i <= icurCardEndYear; i++)
                {
                    cmbCreateTime.Items.Add(icurCardBeginYear.ToString ());
                    icurCardBeginYear++;
                    
                }
                // On a drop-down list, setting Text selects the matching item.
                cmbCreateTime.Text = nYear.ToString();
            }
            else {
                cmbCreateTime.Items.Add(icurCardBeginYear.ToString());
                cmbCreateTime.Text = icurCardBeginYear.ToString();
            
            }
        }

        private void cmbFacePrice_SelectedValueChanged(object sender, EventArgs e)
        {
            string sfacePrice = cmbFacePrice.Text.Trim();
            if (sfacePrice == "")
            {
                return;
            }
            // A value with no case in setFaceCode keeps the previous code.
            setFaceCode(sfacePrice);
            getSnoTop8();
        }

        /// <summary>
        /// Each code is two characters, with hundreds written as a digit plus H; for example 5
        /// gives 05 and 200 gives 2H.
        /// </summary>
        private void setFaceCode(string anFace)
        {
            switch (anFace)
            {
                case ("5"):
                    sFacePrice = "05";
                    break;
                case ("10"):
                    sFacePrice = "10";
                    break;
                case ("15"):
                    sFacePrice = "15";
                    break; 
                case ("30"):
                    sFacePrice = "30";
                    break;
                case ("50"):
                    sFacePrice = "50";
                    break; 
                case ("100"):
                    sFacePrice = "1H";
                    break;
                case ("200"):
                    sFacePrice = "2H";
                    break;
                case ("500"):
                    sFacePrice = "5H";
                    break;
            }
        }

        private void cmbCreateTime_SelectedValueChanged(object sender, EventArgs e)
        {
            setTime();
            getSnoTop8();
        }
        private void setTime()
        {
            string sTimeYear = cmbCreateTime.Text.Trim();
            if (sTimeYear == "")
            {
                return;
            }
            // Keeps the last two digits, so 2012 becomes 12.
            sTime = sTimeYear.Remove(0, 2);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
            {
                return;
            }
            // setSNO rewrites sBeginSNO and sEndSNO in place. After a cancelled confirmation, a
            // second OK trims them back to their last ten characters before prefixing again, so
            // the serials come out the same unless the prefix changed.
            setSNO();
            if (MessageBox.Show("请确认序列号:\n起始序列号"+sBeginSNO +"\n结束序列号"+ sEndSNO, "确认提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
            {
                return;
            }
            this.DialogResult  = DialogResult.OK ;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private bool CheckInput() {
            StringBuilder stbInfo = new StringBuilder ();
            if (txtBussOrg.Text.Trim() == "")
            {
                stbInfo.Append("未指定销售商，请指定销售商,\n");
            }
            if (cmbFacePrice.Text.Trim() == "")
            {
                stbInfo.Append("未指定面值，请选择面值.\n"); 
            }
            if (cmbCreateTime.Text.Trim() == "")
            {
                stbInfo.Append("未指定发卡时间，请指定.\n");
            }
            // These fields are kept in step by the TextChanged handlers, so they reflect the
            // trimmed box text.
            if (sBeginSNO == "" || sEndSNO == "")
            {
                stbInfo.Append("序列号的起始和结束都要输入.\n");
            }
            if (stbInfo.ToString() != "")
            {
                MessageBox.Show(stbInfo.ToString(), "输入信息不完整", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else return true;
        }
        /// <summary>
        /// Each sequence number becomes exactly ten characters. 123 gets seven leading zeros,
        /// giving 0000000123, while the twelve-character 123456789012 keeps its last ten,
        /// 3456789012.
        /// </summary>
        private void setSNO() {
            //向上填充
            string sFillStr = "";
            int ibS = 10 - sBeginSNO.Length;
            int ibE = 10 - sEndSNO.Length;
            if (ibS >= 0)
            {
                sFillStr = "";
                for (int i = 0; i < ibS; i++)
                {
                    sFillStr += "0";
                }
                sBeginSNO = sFillStr + sBeginSNO;
            }
            else {
                sFillStr = "";
                sFillStr = sBeginSNO.Substring(sBeginSNO.Length-10,10);
                sBeginSNO = sFillStr;
            }
            if (ibE >= 0)
            {
                sFillStr = "";
                for (int i = 0; i < ibE; i++)
                {
                    sFillStr += "0";
                }
                sEndSNO = sFillStr + sEndSNO;
            }
            else {
                sFillStr = "";
                sFillStr = sEndSNO.Substring(sEndSNO.Length-10,10);
                sEndSNO = sFillStr;
            }
            // The prefix goes in front of the ten-character part to form the full serial.
            sBeginSNO = sSNOTop8.ToString()+ sBeginSNO;
            sEndSNO = sSNOTop8.ToString() + sEndSNO;
        }
        /// <summary>
        /// An emptied box clears sBeginSNO, so CheckInput reports the missing serial.
        /// </summary>
        private void txtStartSNO_TextChanged(object sender, EventArgs e)
        {
            if (txtStartSNO.Text.Trim() == "")
            {
                sBeginSNO = "";
                return;
            }
            sBeginSNO = txtStartSNO.Text.Trim();
        }

        private void txtEndSNO_TextChanged(object sender, EventArgs e)
        {
            if (txtEndSNO.Text.Trim() == "")
            {
                sEndSNO = "";
                return;
            }
            sEndSNO = txtEndSNO.Text.Trim();
        }

        private void frmBindRealCardToBuss_Load(object sender, EventArgs e)
        {
            // Selecting the first face value and reading the current year text sets the face and
            // year codes, so the prefix is shown before any user choice.
            OrgCode = UniversalCard_LFacade.GerOrgCode(LogonInstance .instance.OwnerOrgObject.ObjectID );
            cmbFacePrice.SelectedIndex = 0;
            setFaceCode(cmbFacePrice.Text.Trim());
            setTime();
            getSnoTop8();
        }

    }
}
