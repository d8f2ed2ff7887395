/*
 * Collects the settings for a new batch of universal cards and, once the user confirms them, asks
 * UniversalCard_LFacade to create the batch. On load the form fills in the logged-on organization
 * and its code, then binds the card type and physical card type lists. btnOK_Click validates
 * through CheckText, shows a summary, and on OK stores the facade's result in currUniversalCard
 * and sets DialogResult to OK, which closes the modal dialog. iCardType and realCardType are
 * filled in by the selection handlers, and btnOK_Click reads them when it calls the facade.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ESalesClient.ClientFacadeLib;
using ESalesClient.PublicService;
using AUSClient;
using CommonFacade;
using System.Text.RegularExpressions;

namespace EsalesClient.ManageUniversalCard
{   
    public partial class frmNewUniversalCard : Form
    {
        /// <summary>
        /// Card type sent to the facade; it stays 1 until the user changes cmbCardType, because
        /// binding sets the selection before isFirstBind turns on.
        /// </summary>
        private int iCardType = 1;
        /// <summary>
        /// Stays false while the combo box is being bound, so the SelectedIndexChanged calls caused
        /// by binding are ignored.
        /// </summary>
        bool isFirstBind = false;
        bool isFirstBindReal = false;
        public frmNewUniversalCard()
        {
            InitializeComponent();
        }
        

        private void txbOrgNo_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        private void txbCardNum_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        public bool isNumberR(string lstr)
        {
            // The first digit must be 1-9, so "12" passes while "0", "012", "-3" and "" fail, and
            // the number must fit an int, which btnOK_Click parses it into.
            int num;
            bool res = Regex.IsMatch(lstr, "^[1-9]\\d*$") && int.TryParse(lstr, out num);
            return res;
        }

        /// <summary>
        /// Holds the created cards for the caller after DialogResult.OK; it stays null if the user
        /// cancels at either prompt.
        /// </summary>
        public AUSClientFacadeList<UniversalCard_LFacade> currUniversalCard;


        private void frmNewUniversalCard_Load(object sender, EventArgs e)
        {
            // Runs first so that txbOrg.Tag holds the organization before btnOK_Click casts it.
            isOrgCode();
            // BindDataTocmbRealCardType shows the panel again, so after loading it is visible
            // whichever card type is selected.
            this.panel2.Visible = false;
            BindDataTocmbCardType();
            if (this.cmbValidityTime.Items.Count != 0)
            {
                // Selects "10", the first item in the designer's list; the combo box is disabled,
                // so ten years is the value sent.
                this.cmbValidityTime.SelectedIndex = 0;
            }
        }
         private void BindDataTocmbCardType()
        {
            this.cmbCardType.DataSource = CardStatus.CardStatusLst;
            this.cmbCardType.DisplayMember = "Name";
            this.cmbCardType.ValueMember = "TValue";
            // Runs before isFirstBind is set, so the handler skips it and iCardType is not taken
            // from this selection.
            this.cmbCardType.SelectedIndex = 1;
            isFirstBind = true;
            BindDataTocmbRealCardType();
            
        }

         private void BindDataTocmbRealCardType()
         {
             this.panel2.Visible = true;
             this.cmbRealCardType.DataSource = RealCardType.RealCTLst;
             this.cmbRealCardType.DisplayMember = "Name";
             this.cmbRealCardType.ValueMember = "RealCT";
             this.cmbRealCardType.SelectedIndex = 0;
             // Set after the initial selection, so realCardType keeps RealCardTypeA until the user
             // picks another entry.
             isFirstBindReal = true;
         }
        /// <summary>
        /// 加载当前操作员登陆的组织，判断是否检查录入组织代码
        /// </summary>
        private void isOrgCode()
        {
            txbOrg.Tag = LogonInstance.instance.OwnerOrgObject;
            txbOrg.Text = LogonInstance.instance.OwnerOrgObject.Name;
            // A null code lets the user type one, at most two characters; a known code is shown
            // and locked.
            string orgCode = UniversalCard_LFacade.GerOrgCode(LogonInstance.instance.OwnerOrgObject.ObjectID);
            if (orgCode != null)
            {
                txbOrgNo.Text = orgCode;
                txbOrgNo.Enabled = false; 
            }
            else
            {
                txbOrgNo.Enabled = true;
            }
        }
        /// <summary>
        /// 检查输入信息是否按要求输入
        /// </summary>
        /// <returns>验证结果，布尔类型</returns>
        private bool CheckText()
        {
            StringBuilder sb = new StringBuilder();
            if (txbOrg.Text.Trim() == "")
            {
                    sb.Append("未选择组织，请选择组织\n");
              
            }
            if (txbOrgNo.Text.Trim() == "")
            {

                sb.Append( "组织代码未输入，请输入组织代码\n");
            }
             // The character range matches Chinese ideographs anywhere in the code, so "A中" is
             // rejected, while digits and punctuation pass.
             if (System.Text.RegularExpressions.Regex.IsMatch(txbOrgNo.Text.Trim(), @"[一-龠]+"))
            {

                 sb.Append("组织代码只能是字母,不允许输入中文\n");
             }
            if (cmbFacePrice.Text.Trim() =="")
            {
               
                sb.Append("面值代码未选择，请选择面值代码\n");
               
            }
            if (txbCardNum.Text.Trim() == "")
            {
                
                sb.Append( "卡密数量未输入，请输入卡密数量\n");
                
            }
            if (cmbValidityTime.Text.Trim() == "")
            {
                sb.Append("有效期未指定，请选择有效期\n");

            }
            // An empty count fails here as well, so the user gets both the "not entered" and "not
            // a positive integer" messages.
            if (!isNumberR(txbCardNum.Text.Trim()))
            {
               
                sb.Append("输入的卡数量不是正整数，请重新输入完，在重试");
            }
             // Every check runs first, so a single message box lists all the problems at once.
             if (sb.ToString() != "")
            {
                MessageBox.Show(sb.ToString(), "输入信息不完整提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            else
            {
                return true;
            }
           
        
        }
        
        /// <summary>
        /// 显示提示信息，参数（info提示信息）
        /// </summary>
        /// <param name="info">显示的提示信息</param>
        private void ShowInformation(string info)
        {
            MessageBox.Show(info, "输入提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        
        /// <summary>
        /// 添加一卡通，按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckText())
            {
                
            }
            else
            {
                // The int.Parse calls on this and the next lines rely on CheckText; the face value
                // comes from a fixed list, so "50" parses to 50.
                int cardNum = int.Parse(txbCardNum.Text.Trim());
                int faceP = int.Parse(cmbFacePrice.Text.Trim());
                string orgcode = txbOrgNo.Text.Trim();
                int compId = 0;
                int createOrgId = (txbOrg.Tag as Organization_LFacade).ObjectID;
                int validityTime = int.Parse(cmbValidityTime.Text.Trim());
                StringBuilder sb = new StringBuilder();
                // Builds the confirmation text, for example code "AB", face value 50, 10 years and
                // 200 cards.
                sb.Append("组织代号:" + orgcode + "\n面值:" + faceP.ToString() + "\n有效期:" + validityTime.ToString()
                    + "年\n卡密数量:" + cardNum.ToString());
                if (MessageBox.Show("请检查输入的信息\n"+ sb.ToString(), "确认提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    currUniversalCard = UniversalCard_LFacade.GetUniversalCardAndPswInps(cardNum, orgcode, faceP, createOrgId, validityTime, LogonInstance.instance.AccountObject.AssPerson.Name, iCardType, realCardType);
                    // Runs only after the facade call returns, so an exception from that call
                    // leaves the dialog open.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {

                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void txbCardNum_TextChanged(object sender, EventArgs e)
        {
            string  cardnum = txbCardNum.Text.Trim();
            if (cardnum == "")
            {
                
            }
            else
            {
            if (!isNumberR(cardnum))
            {
                MessageBox.Show("输入的不是正整数，请重新输入");
                txbCardNum.Focus();
            }
            }
           
        }

        private void txbCardNum_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            // Lets digits and backspace (char 8) through; setting KeyChar to 0 drops any other
            // key.
            if (!Regex.IsMatch(e.KeyChar.ToString(), @"^[0-9]\d*$") && e.KeyChar != 8)
                e.KeyChar = (char)0;
        }

        private void cmbCardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isFirstBind)
            {
                // SelectedValue comes from the TValue member of the bound list.
                this.iCardType = int.Parse(this.cmbCardType.SelectedValue.ToString());
                // Only types whose display name contains "实物卡" show the physical card type
                // selector.
                if (this.cmbCardType.Text.Trim().Contains("实物卡"))
                {
                    this.panel2.Visible = true;
                }
                else 
                {
                    this.panel2.Visible = false;
                }
            }
        }
        private UniversalCardType realCardType = UniversalCardType.RealCardTypeA;
        private void cmbRealCardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isFirstBindReal)
            {
                // The value comes from the list's RealCT member and is cast to UniversalCardType.
                this.realCardType = (UniversalCardType)this.cmbRealCardType.SelectedValue;
            }
        }
    }
}
