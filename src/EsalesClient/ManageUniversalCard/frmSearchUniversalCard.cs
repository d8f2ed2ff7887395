/*
 * Collects universal card search criteria in a modal dialog, turns them into a string-keyed filter
 * dictionary and passes it to UniversalCard_LFacade.GetUniversalCardList. initData runs on Load:
 * it puts the logged-on owner organization into the issuer box's Tag and binds the two card-type
 * combos, each with a blank first entry. Change handlers on the combos, date pickers and text
 * boxes keep the public fields and the time text boxes in step with the controls. The sale area
 * and vendor pickers store the chosen object in their text box's Tag. btnOk_Click clears the
 * dictionary, reads the Tags and fields, and runs CheckAreaSaleBussFacePrice, CheckTime and
 * CheckStartEndTime in that order, stopping with a message on bad input. On success it stores the
 * result list and closes with DialogResult.OK, so the caller can read currSearchUniversalcard,
 * BaseDictKey and MaxAnswer.
 */
using System;
using System.Windows.Forms;
using ESalesClient.ClientFacadeLib;
using ESalesClient.PublicService;
using AUSClient;
using CommonFacade;

namespace EsalesClient.ManageUniversalCard
{
    /// <summary>
    /// 查询一卡通界面
    /// </summary>
    public class frmSearchUniversalCard : System.Windows.Forms.Form
    {
        private Panel panel1;
        private GroupBox groupBox1;
        private Button btnCancel;
        private Button btnOk;
        private TextBox txbIssuer;
        private Label lblIssuer;
        private TextBox txbSaleArea;
        private Label lblSaleArea;
        private TextBox txbSaleBuss;
        private Label lblSaleBuss;
        private Label lblSNO;
        private Label lblExpiredTime;
        private CheckBox chbLikeSelect;
        private TextBox txbSNO;
        private DateTimePicker dateTimePicker1;
        private TextBox txbExpiredTime;
        private Button btnSelectIssuer;
        private Button btnSelectSaleArea;
        private Button btnSelectSaleOrg;
        private TextBox txbCardNum;
        private Label lblCardNum;
        private ComboBox cmbFacePrice;
        private Label lblFacePrice;
        private CheckBox chbCardNo;
        private TextBox txbCardNo;
        private Label label1;
        private ComboBox cmbUniCardStatus;
        private int Offset = 0;
        /// <summary>
        /// Row limit of the last search; btnOk_Click overwrites it with the validated count from
        /// txbCardNum, which the designer presets to "100".
        /// </summary>
        public int MaxAnswer = 0;
        /// <summary>
        /// Result list of the last search; it is assigned only just before the dialog closes with
        /// OK.
        /// </summary>
        public AUSClient.AUSClientFacadeList<ESalesClient.ClientFacadeLib.UniversalCard_LFacade> currSearchUniversalcard;
        /// <summary>
        /// Set only when btnSelectIssuer's dialog returns OK; the search itself takes the issuer
        /// from txbIssuer.Tag.
        /// </summary>
        private ESalesClient.ClientFacadeLib.Organization_LFacade currOrg;

        /// <summary>
        /// Filter passed to GetUniversalCardList. A key is present only for a criterion the user
        /// filled in, and every key is added at most once per OK click.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> BaseDictKey = new System.Collections.Generic.Dictionary<string, object>();//查询字典
        /// <summary>
        /// Status filter as an int cast from UniversalCardStatic, or -1 for none;
        /// cmbUniCardStatus_SelectedValueChanged sets it, and CheckAreaSaleBussFacePrice forces it
        /// to -1 when the combo text is blank.
        /// </summary>
        public int isStatus = 0;
        public int sAreaid = 0;
        public string sTempSNO = "";
        public string sCardSNO = "";
        public int sSaleBuss = 0;
        public bool isCardLike = false;
        public bool isLike = false;
        public string sTempFacePrice = "";
        /// <summary>
        /// Boxed DateTime parsed from txbExpiredTime, or null when that box is empty.
        /// </summary>
        public object sTempExpiredTime = null;
        /// <summary>
        /// TValue of the chosen cmbCardType entry: btnOk_Click turns 0 and 1 into the IsVirtualCard
        /// filter, and -1 (the blank entry) adds no filter.
        /// </summary>
        public int iCardType = -1;
        private DateTimePicker dtpStartTime;
        private Label lblStartTime;
        /// <summary>
        /// Sits at the same location as dtpStartTime but is narrower (200 against 217), so the
        /// picker's drop button stays visible beside it; it is added to groupBox1 before the picker
        /// and so lies in front of it.
        /// </summary>
        private TextBox txtStartTime;
        private Label lblUniCardStatus;
        private TextBox txtEndTime;
        private DateTimePicker dtpEndTime;
        private Label lblEndTime;
        private ComboBox cmbCardType;
        private Label lblCardType;
        private BindingSource bdsCardStatus;
        /// <summary>
        /// False until initData has bound cmbCardType; the combo handlers skip their work while it
        /// is false, because setting DataSource and SelectedIndex raises SelectedIndexChanged
        /// during binding.
        /// </summary>
        private bool isFirstBind = false;//是否第一次绑定paytype
        /// <summary>
        /// Boxed DateTime from txtStartTime, and below from txtEndTime, or null when the box is
        /// empty; CheckStartEndTime requires both or neither.
        /// </summary>
        public object sGenerationStartTime = null;
        public object sGendrationEndTime = null;

        private bool isFirstBindReal = false;//是否第一次绑定
        private Panel panel2;
        private ComboBox cmbRealCardType;
        private Label lblRealCardType;
        /// <summary>
        /// Physical-card type as an int cast of UniversalCardType, or -1 for none; when it is not
        /// -1, btnOk_Click sends it as CardType and skips the IsVirtualCard filter.
        /// </summary>
        public int iRealCardType = -1;

        public frmSearchUniversalCard()
        {
            InitializeComponent();
        }
        #region 事件
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // The designer also gives btnCancel DialogResult.Cancel and makes it the form's
            // CancelButton, so Esc closes the dialog the same way.
            this.DialogResult = DialogResult.Cancel;

        }
        /// <summary>
        /// 查询一卡通
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Clearing first lets the user press OK again after a failed check; entries left from
            // the earlier attempt would otherwise make the Add calls below throw for duplicate
            // keys.
            this.BaseDictKey.Clear();
            int cardNum = 0;
            // The Tag holds the Organization_LFacade placed there by initData or
            // btnSelectIssuer_Click; the cast and the ObjectID read need it to be set.
            int issuerID = ((ESalesClient.ClientFacadeLib.Organization_LFacade)(this.txbIssuer.Tag)).ObjectID;
            this.BaseDictKey.Add("Issuer", issuerID);
            // An empty count box maps to 100 here, while text that int.Parse rejects, such as
            // "12a", shows a message and leaves the dialog open.
            try
            {
                if (txbCardNum.Text.Trim() == "")
                {
                    cardNum = 0;
                    MaxAnswer = 100;
                }
                else
                {
                    cardNum = int.Parse(txbCardNum.Text.Trim());
                    MaxAnswer = cardNum;
                }
            }
            catch
            {
                MessageBox.Show("输入的数量不是纯数字");
                return;
            }
            // These checkboxes are enabled only while their text box holds text, but Checked is
            // read whether or not they are enabled.
            this.isLike = this.chbLikeSelect.Checked;//是否模糊查询
            this.isCardLike = this.chbCardNo.Checked; //卡号是否模糊查询
            this.BaseDictKey.Add("IsLike", this.isLike);
            this.BaseDictKey.Add("IsCardLike", this.isCardLike);
            if (this.txbSNO.Text.Trim() != "")
            {
                this.sTempSNO = this.txbSNO.Text.Trim();
                this.BaseDictKey.Add("SNo", this.sTempSNO);
            }
            if (this.txbCardNo.Text.Trim() != "")
            {
                this.sCardSNO = this.txbCardNo.Text.Trim();
                this.BaseDictKey.Add("CardNo", this.sCardSNO);
            }
            // Order matters: this call sets isStatus to -1 for a blank status before the Status
            // key is decided below, and CheckTime fills the time fields that CheckStartEndTime
            // then tests.
            CheckAreaSaleBussFacePrice();
            //检测失效时间
            try
            {
                // DateTime.Parse throws FormatException for text that is not a date; keys added
                // before the throw stay in the dictionary until the next click clears it.
                CheckTime();
            }
            catch (FormatException)
            {
                MessageBox.Show("输入的时间格式不正确!");
                return;
            }

            if (!CheckStartEndTime())
            {
                return;
            }

            // The count is read again, untrimmed, and must parse and lie between 1 and 1000
            // inclusive. For example, "250" gives MaxSize 250, "1500" or "0" shows the range
            // message, and an empty box lands in the catch.
            int iCount = 100;
            try
            {
                iCount = System.Convert.ToInt32(this.txbCardNum.Text);
                if (iCount > 1000 || iCount <= 0)
                {
                    MessageBox.Show("查询条数必须在0-1000之间!");
                    return;
                }
            }
            catch
            {
                MessageBox.Show("请输入数字!");
                return;
            }

            this.MaxAnswer = iCount;
            this.BaseDictKey.Add("MaxSize", MaxAnswer);
            this.BaseDictKey.Add("PageIndex", 0);
            if (isStatus != -1)
                BaseDictKey.Add("Status", isStatus);
            // A chosen physical-card type takes precedence. Otherwise iCardType 0 asks for virtual
            // cards, 1 for physical ones, and -1 adds no filter; for example, card type 1 with a
            // physical type chosen sends only CardType.
            if (iRealCardType != -1)
                BaseDictKey.Add("CardType", iRealCardType);
            else
            {
                if (iCardType == 0)//虚拟卡
                    BaseDictKey.Add("IsVirtualCard", true);
                else if (iCardType == 1)//实体卡
                    BaseDictKey.Add("IsVirtualCard", false);
            }
            // The query runs only after every check passes; setting DialogResult to OK then closes
            // the modal dialog so the caller can read the result and the filter.
            currSearchUniversalcard = UniversalCard_LFacade.GetUniversalCardList(BaseDictKey);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Adds area, vendor and face-value keys when their boxes have text. The area and vendor
        /// boxes are read-only, so their text comes only from the pickers, which put the matching
        /// object in Tag; the status handler clears text and Tag together.
        /// </summary>
        private void CheckAreaSaleBussFacePrice()
        {
            if (this.txbSaleArea.Text.Trim() != "")
            {
                this.sAreaid = ((ESalesClient.ClientFacadeLib.AreaRegion_LFacade)(this.txbSaleArea.Tag)).ObjectID;
                this.BaseDictKey.Add("AreaRegion", this.sAreaid);
            }
            if (this.txbSaleBuss.Text.Trim() != "")
            {
                this.sSaleBuss = ((ESalesClient.ClientFacadeLib.Organization_LFacade)(this.txbSaleBuss.Tag)).ObjectID;
                this.BaseDictKey.Add("Orderer", this.sSaleBuss);
            }
            if (this.cmbFacePrice.Text.Trim() != "")
            {
                this.sTempFacePrice = this.cmbFacePrice.Text.Trim();
                // Every non-empty face-value item in the designer is a whole number, so
                // Convert.ToDecimal turns, for example, "50" into 50m.
                this.BaseDictKey.Add("ParValue", System.Convert.ToDecimal(this.sTempFacePrice));
            }
            // The blank status item is a single space, which Trim turns into "", so picking it, or
            // picking nothing, sets isStatus to -1.
            if (cmbUniCardStatus.Text.Trim() == "")
            {
                isStatus = -1;
            }
        }
        /// <summary>
        /// 检测失效时间
        /// </summary>
        private void CheckTime()
        {
            // Each of the three boxes adds its key only when it has text and otherwise resets its
            // field to null, so a filter the user clears drops out on the next click.
            if (this.txbExpiredTime.Text.Trim() != "")
            {
                // The text normally comes from the picker's ToString and is parsed back with the
                // current culture; text that is not a date throws, and btnOk_Click reports it.
                this.sTempExpiredTime = System.DateTime.Parse(this.txbExpiredTime.Text.Trim());
                this.BaseDictKey.Add("ExpiredTime", sTempExpiredTime);
            }
            else
            {
                sTempExpiredTime = null;
            }
            //检测生成时间
            if (this.txtStartTime.Text.Trim() != "")
            {
                // dtpStartTime_ValueChanged fills this box, but the box is editable, so any text
                // DateTime.Parse accepts is taken.
                sGenerationStartTime = System.DateTime.Parse(txtStartTime.Text.Trim());
                BaseDictKey.Add("BeginTime", sGenerationStartTime);
            }
            else
            {
                sGenerationStartTime = null;
            }
            if (this.txtEndTime.Text.Trim() != "")
            {
                sGendrationEndTime = System.DateTime.Parse(txtEndTime.Text.Trim());
                BaseDictKey.Add("EndTime", sGendrationEndTime);
            }
            else
            {
                sGendrationEndTime = null;
            }
        }

        /// <summary>
        /// 检查生成时间的有效性
        /// </summary>
        /// <returns></returns>
        private bool CheckStartEndTime()
        {
            //当开始时间不为null 结束时间 为null
            if (sGenerationStartTime != null) 
            {
                // Both time bounds must be given together: a start date with an empty end box
                // shows the first message and returns false, and btnOk_Click stops before
                // querying.
                if (sGendrationEndTime == null)
                {
                    MessageBox.Show("指定了开始时间，就要指定结束时间。");
                    return false;
                }
            }
            //当结束时间不为null 开始时间 为null
            if (sGendrationEndTime != null)
            {
                if (sGenerationStartTime == null)
                {
                    MessageBox.Show("指定了结束时间，就要指定开始时间");
                    return false;
                }
            }
            return true;
        }
        private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
        {
            // The picker writes text only on ValueChanged, so until the user changes it the box
            // stays empty and no ExpiredTime filter is sent.
            this.txbExpiredTime.Text = this.dateTimePicker1.Value.ToString();
        }
        private void frmSearchUniversalCard_Load(object sender, System.EventArgs e)
        {
            // initData runs at Load, after InitializeComponent has created the controls it binds.
            initData();
        }
        private void initData()
        {
            //加载发行商属性
            txbIssuer.Tag = ESalesClient.PublicService.LogonInstance.instance.OwnerOrgObject;
            // The owner organization is the default issuer, and btnOk_Click reads its ObjectID
            // from this Tag.
            txbIssuer.Text = ESalesClient.PublicService.LogonInstance.instance.OwnerOrgObject.Name;

            //加载一卡通卡类型下拉框
            CardStatus aCardStatus = new CardStatus();
            aCardStatus.Name = "";
            // A blank entry with TValue -1 stands for no card-type filter.
            aCardStatus.TValue = -1;
            System.Collections.Generic.List<CardStatus> CardStatusLst = CardStatus.CardStatusLst;
            CardStatusLst.Add(aCardStatus);
            // The blank entry, appended last, becomes index 0 after Reverse, which also reverses
            // the order of the other entries; Add and Reverse act on the list the property
            // returned.
            CardStatusLst.Reverse();
            this.cmbCardType.DataSource = CardStatusLst;
            cmbCardType.DisplayMember = "Name";
            cmbCardType.ValueMember = "TValue";
            cmbCardType.SelectedIndex = 0;
            // Set only after SelectedIndex is fixed, so cmbCardType_SelectedIndexChanged ignores
            // the binding events and iCardType stays -1 until the user changes the combo.
            this.isFirstBind = true;


            RealCardType aRealCardType = new RealCardType();
            aRealCardType.Name = "";
            System.Collections.Generic.List<RealCardType> CardRealLst = RealCardType.RealCTLst;
            CardRealLst.Add(aRealCardType);
            CardRealLst.Reverse();
            this.cmbRealCardType.DataSource = CardRealLst;
            this.cmbRealCardType.DisplayMember = "Name";
            // RealCT is the value that cmbRealCardType_SelectedIndexChanged compares with the
            // UniversalCardType names.
            this.cmbRealCardType.ValueMember = "RealCT";
            this.cmbRealCardType.SelectedIndex = 0;
            this.isFirstBindReal = true;
        }

        private void btnSelectIssuer_Click(object sender, System.EventArgs e)
        {
            // btnSelectIssuer is hidden in the designer, so the issuer normally stays the owner
            // organization set by initData; the dialog gets its arguments through TFormManage as
            // an object array.
            EsalesClient.CommonUIManage.frmSelectChildrenOrganization frmSOrg = TFormManage.GetInstance.CreateMyDialog(this, typeof(EsalesClient.CommonUIManage.frmSelectChildrenOrganization), new object[] { ESalesClient.PublicService.LogonInstance.instance.OwnerOrgObject, false, CommonFacade.CategoryType.Organization }) as EsalesClient.CommonUIManage.frmSelectChildrenOrganization;

            if (frmSOrg.ShowDialog(this) == DialogResult.OK)
            {
                currOrg = frmSOrg.SelectOrg;
                txbIssuer.Tag = frmSOrg.SelectOrg;
                txbIssuer.Text = frmSOrg.SelectOrg.Name;
            }
        }

        private void btnSelectSaleArea_Click(object sender, System.EventArgs e)
        {
            // The "待分配" status cannot be combined with a sale area; its status case clears the
            // area, and this guard stops a new one from being picked.
            if (cmbUniCardStatus.Text.Trim() != "")
            {
                if (cmbUniCardStatus.SelectedItem.ToString() == "待分配")
                {
                    MessageBox.Show("\"待分配\"状态不用指定销售地区", "提示");
                    return;
                }
            }
            EsalesClient.CommonUIManage.frmRegionList frmSAera = TFormManage.GetInstance.CreateMyDialog(this, typeof(EsalesClient.CommonUIManage.frmRegionList), new object[] { null, true }) as EsalesClient.CommonUIManage.frmRegionList;

            if (frmSAera.ShowDialog(this) == DialogResult.OK)
            {
                txbSaleArea.Tag = frmSAera.anSaleArea;
                txbSaleArea.Text = frmSAera.anSaleArea.Name;
            }
        }

        private void btnSelectSaleOrg_Click(object sender, System.EventArgs e)
        {
            if (cmbUniCardStatus.Text.Trim() != "")
            {
                // The "待发售" and "待分配" statuses block picking a vendor; only the "待发售" case in the
                // status handler clears an already chosen vendor.
                if (cmbUniCardStatus.SelectedItem.ToString() == "待发售" || cmbUniCardStatus.SelectedItem.ToString() == "待分配")
                {
                    MessageBox.Show("\"待发售\"或者\"待分配\"状态不用指定销售商", "提示");
                    return;
                }
            }
            EsalesClient.CommonUIManage.frmSelectChildrenOrganization frmSOrg = TFormManage.GetInstance.CreateMyDialog(this, typeof(EsalesClient.CommonUIManage.frmSelectChildrenOrganization), new object[] { ESalesClient.PublicService.LogonInstance.instance.OwnerOrgObject, false, CommonFacade.CategoryType.Organization, true, false, "" }) as EsalesClient.CommonUIManage.frmSelectChildrenOrganization;

            if (frmSOrg.ShowDialog(this) == DialogResult.OK)
            {
                txbSaleBuss.Tag = frmSOrg.SelectOrg;
                txbSaleBuss.Text = frmSOrg.SelectOrg.Name;
            }
        }

        private void txbSNO_TextChanged(object sender, System.EventArgs e)
        {
            string SNO = txbSNO.Text.Trim();
            // The serial-number fuzzy checkbox starts disabled in the designer and follows whether
            // the trimmed text is empty.
            if (SNO == "")
            {
                chbLikeSelect.Enabled = false;
            }
            else
            {
                chbLikeSelect.Enabled = true;
            }
        }

        private void txbCardNo_TextChanged(object sender, System.EventArgs e)
        {
            string CardNo = txbCardNo.Text.Trim();
            if (CardNo == "")
            {
                chbCardNo.Enabled = false;
            }
            else
            {
                chbCardNo.Enabled = true;
            }
        }
        private void dtpStartTime_ValueChanged(object sender, EventArgs e)
        {
            // The start bound begins the chosen day at midnight; together with the " 23:59:59"
            // end, picking the same day on both pickers gives a one-day range.
            this.txtStartTime.Text = this.dtpStartTime.Value.ToShortDateString() + " 00:00:00";
        }
        private void cmbUniCardStatus_SelectedValueChanged(object sender, EventArgs e)
        {
            // The cases must match the designer's Items strings exactly; the blank item matches
            // none and leaves isStatus unchanged, and CheckAreaSaleBussFacePrice then resets it to
            // -1.
            switch (this.cmbUniCardStatus.SelectedItem.ToString())
            {
                case "待发售":
                    this.isStatus = (int)UniversalCardStatic.oprToSale;
                    this.txbSaleBuss.Text = "";
                    this.txbSaleBuss.Tag = null;
                    break;
                case "待开卡":
                    this.isStatus = (int)UniversalCardStatic.oprToOpen;
                    break;
                case "已使用":
                    this.isStatus = (int)UniversalCardStatic.oprUse;
                    break;
                case "已报废":
                    this.isStatus = (int)UniversalCardStatic.oprExpire;
                    break;
                case "已禁用":
                    this.isStatus = (int)UniversalCardStatic.oprIneffective;
                    break;
                case "已消耗":
                    this.isStatus = (int)UniversalCardStatic.oprPartExpired;
                    break;
                case "待使用":
                    this.isStatus = (int)UniversalCardStatic.oprToUse;
                    break;
                case "待分配":
                    this.isStatus = (int)UniversalCardStatic.oprToAssign;
                    this.txbSaleArea.Text = "";
                    this.txbSaleArea.Tag = null;
                    break;
            }
        }
        private void dtpEndTime_ValueChanged(object sender, EventArgs e)
        {
            this.txtEndTime.Text = this.dtpEndTime.Value.ToShortDateString() + " 23:59:59";
        }

        private void cmbCardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while initData binds; afterwards the TValue of the chosen entry is parsed
            // into iCardType.
            if (isFirstBind)
            {
                this.iCardType = int.Parse(this.cmbCardType.SelectedValue.ToString());
                // An entry whose text contains "电子卡" hides the physical-type panel and drops any
                // chosen physical type, so btnOk_Click falls back to the IsVirtualCard filter.
                if (this.cmbCardType.Text.Trim().Contains("电子卡"))
                {
                    iRealCardType = -1;
                    panel2.Visible = false;
                }
                else
                {
                    panel2.Visible = true;
                }
            }
        }

        private void cmbRealCardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Gated by isFirstBind, which initData has already set when it binds this combo, so
            // this handler also runs during that binding and yields -1 for the blank first entry.
            if (isFirstBind)
            {
                // Blank text, or a value matching neither UniversalCardType name, gives -1, and
                // then btnOk_Click sends no CardType key.
                if (cmbRealCardType.Text.Trim() == "")
                {
                    iRealCardType = -1;
                }
                
                else if (cmbRealCardType.SelectedValue.ToString() == UniversalCardType.RealCardTypeA.ToString())
                {
                    iRealCardType = (int)UniversalCardType.RealCardTypeA;
                }
                else if (cmbRealCardType.SelectedValue.ToString() == UniversalCardType.RealCardTypeB.ToString())
                {
                    iRealCardType = (int)UniversalCardType.RealCardTypeB;
                }
                else
                {
                    iRealCardType = -1;
                }
            }
        }

        #endregion
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the base Form disposes the
            // child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchUniversalCard));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbRealCardType = new System.Windows.Forms.ComboBox();
            this.lblRealCardType = new System.Windows.Forms.Label();
            this.cmbCardType = new System.Windows.Forms.ComboBox();
            this.lblCardType = new System.Windows.Forms.Label();
            this.txtEndTime = new System.Windows.Forms.TextBox();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.lblUniCardStatus = new System.Windows.Forms.Label();
            this.cmbUniCardStatus = new System.Windows.Forms.ComboBox();
            this.txtStartTime = new System.Windows.Forms.TextBox();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.chbCardNo = new System.Windows.Forms.CheckBox();
            this.txbCardNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFacePrice = new System.Windows.Forms.ComboBox();
            this.lblFacePrice = new System.Windows.Forms.Label();
            this.txbCardNum = new System.Windows.Forms.TextBox();
            this.lblCardNum = new System.Windows.Forms.Label();
            this.btnSelectSaleArea = new System.Windows.Forms.Button();
            this.btnSelectSaleOrg = new System.Windows.Forms.Button();
            this.btnSelectIssuer = new System.Windows.Forms.Button();
            this.txbExpiredTime = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.lblExpiredTime = new System.Windows.Forms.Label();
            this.chbLikeSelect = new System.Windows.Forms.CheckBox();
            this.txbSNO = new System.Windows.Forms.TextBox();
            this.lblSNO = new System.Windows.Forms.Label();
            this.txbSaleArea = new System.Windows.Forms.TextBox();
            this.lblSaleArea = new System.Windows.Forms.Label();
            this.txbSaleBuss = new System.Windows.Forms.TextBox();
            this.lblSaleBuss = new System.Windows.Forms.Label();
            this.txbIssuer = new System.Windows.Forms.TextBox();
            this.lblIssuer = new System.Windows.Forms.Label();
            this.bdsCardStatus = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCardStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(508, 530);
            this.panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(413, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = " 取 消 ";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(413, 52);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = " 确 定 ";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.cmbCardType);
            this.groupBox1.Controls.Add(this.lblCardType);
            this.groupBox1.Controls.Add(this.txtEndTime);
            this.groupBox1.Controls.Add(this.dtpEndTime);
            this.groupBox1.Controls.Add(this.lblEndTime);
            this.groupBox1.Controls.Add(this.lblUniCardStatus);
            this.groupBox1.Controls.Add(this.cmbUniCardStatus);
            this.groupBox1.Controls.Add(this.txtStartTime);
            this.groupBox1.Controls.Add(this.dtpStartTime);
            this.groupBox1.Controls.Add(this.lblStartTime);
            this.groupBox1.Controls.Add(this.chbCardNo);
            this.groupBox1.Controls.Add(this.txbCardNo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbFacePrice);
            this.groupBox1.Controls.Add(this.lblFacePrice);
            this.groupBox1.Controls.Add(this.txbCardNum);
            this.groupBox1.Controls.Add(this.lblCardNum);
            this.groupBox1.Controls.Add(this.btnSelectSaleArea);
            this.groupBox1.Controls.Add(this.btnSelectSaleOrg);
            this.groupBox1.Controls.Add(this.btnSelectIssuer);
            this.groupBox1.Controls.Add(this.txbExpiredTime);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.lblExpiredTime);
            this.groupBox1.Controls.Add(this.chbLikeSelect);
            this.groupBox1.Controls.Add(this.txbSNO);
            this.groupBox1.Controls.Add(this.lblSNO);
            this.groupBox1.Controls.Add(this.txbSaleArea);
            this.groupBox1.Controls.Add(this.lblSaleArea);
            this.groupBox1.Controls.Add(this.txbSaleBuss);
            this.groupBox1.Controls.Add(this.lblSaleBuss);
            this.groupBox1.Controls.Add(this.txbIssuer);
            this.groupBox1.Controls.Add(this.lblIssuer);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(407, 530);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbRealCardType);
            this.panel2.Controls.Add(this.lblRealCardType);
            this.panel2.Location = new System.Drawing.Point(40, 453);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(310, 36);
            this.panel2.TabIndex = 39;
            // 
            // cmbRealCardType
            // 
            this.cmbRealCardType.FormattingEnabled = true;
            this.cmbRealCardType.Location = new System.Drawing.Point(74, 9);
            this.cmbRealCardType.Name = "cmbRealCardType";
            this.cmbRealCardType.Size = new System.Drawing.Size(217, 20);
            this.cmbRealCardType.TabIndex = 1;
            this.cmbRealCardType.SelectedIndexChanged += new System.EventHandler(this.cmbRealCardType_SelectedIndexChanged);
            // 
            // lblRealCardType
            // 
            this.lblRealCardType.AutoSize = true;
            this.lblRealCardType.Location = new System.Drawing.Point(3, 12);
            this.lblRealCardType.Name = "lblRealCardType";
            this.lblRealCardType.Size = new System.Drawing.Size(65, 12);
            this.lblRealCardType.TabIndex = 0;
            this.lblRealCardType.Text = "实物卡类型";
            // 
            // cmbCardType
            // 
            this.cmbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardType.FormattingEnabled = true;
            this.cmbCardType.Location = new System.Drawing.Point(115, 421);
            this.cmbCardType.Name = "cmbCardType";
            this.cmbCardType.Size = new System.Drawing.Size(217, 20);
            this.cmbCardType.TabIndex = 38;
            this.cmbCardType.SelectedIndexChanged += new System.EventHandler(this.cmbCardType_SelectedIndexChanged);
            // 
            // lblCardType
            // 
            this.lblCardType.AutoSize = true;
            this.lblCardType.Location = new System.Drawing.Point(62, 424);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Size = new System.Drawing.Size(41, 12);
            this.lblCardType.TabIndex = 37;
            this.lblCardType.Text = "卡类型";
            // 
            // txtEndTime
            // 
            this.txtEndTime.Location = new System.Drawing.Point(115, 261);
            this.txtEndTime.Name = "txtEndTime";
            this.txtEndTime.Size = new System.Drawing.Size(200, 21);
            this.txtEndTime.TabIndex = 36;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Location = new System.Drawing.Point(115, 261);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(217, 21);
            this.dtpEndTime.TabIndex = 35;
            this.dtpEndTime.ValueChanged += new System.EventHandler(this.dtpEndTime_ValueChanged);
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Location = new System.Drawing.Point(38, 270);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(77, 12);
            this.lblEndTime.TabIndex = 34;
            this.lblEndTime.Text = "查询结束时间";
            // 
            // lblUniCardStatus
            // 
            this.lblUniCardStatus.AutoSize = true;
            this.lblUniCardStatus.Location = new System.Drawing.Point(61, 381);
            this.lblUniCardStatus.Name = "lblUniCardStatus";
            this.lblUniCardStatus.Size = new System.Drawing.Size(41, 12);
            this.lblUniCardStatus.TabIndex = 33;
            this.lblUniCardStatus.Text = "卡状态";
            // 
            // cmbUniCardStatus
            // 
            this.cmbUniCardStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUniCardStatus.FormattingEnabled = true;
            this.cmbUniCardStatus.Items.AddRange(new object[] {
            " ",
            "待分配",
            "待发售",
            "待开卡",
            "已使用",
            "已报废",
            "已禁用",
            "已消耗",
            "待使用"});
            this.cmbUniCardStatus.Location = new System.Drawing.Point(114, 381);
            this.cmbUniCardStatus.Name = "cmbUniCardStatus";
            this.cmbUniCardStatus.Size = new System.Drawing.Size(217, 20);
            this.cmbUniCardStatus.TabIndex = 4;
            this.cmbUniCardStatus.SelectedValueChanged += new System.EventHandler(this.cmbUniCardStatus_SelectedValueChanged);
            // 
            // txtStartTime
            // 
            this.txtStartTime.Location = new System.Drawing.Point(115, 223);
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Size = new System.Drawing.Size(200, 21);
            this.txtStartTime.TabIndex = 29;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.Location = new System.Drawing.Point(115, 223);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(217, 21);
            this.dtpStartTime.TabIndex = 28;
            this.dtpStartTime.ValueChanged += new System.EventHandler(this.dtpStartTime_ValueChanged);
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(38, 226);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(77, 12);
            this.lblStartTime.TabIndex = 26;
            this.lblStartTime.Text = "查询开始时间";
            // 
            // chbCardNo
            // 
            this.chbCardNo.AutoSize = true;
            this.chbCardNo.Enabled = false;
            this.chbCardNo.Location = new System.Drawing.Point(284, 186);
            this.chbCardNo.Name = "chbCardNo";
            this.chbCardNo.Size = new System.Drawing.Size(48, 16);
            this.chbCardNo.TabIndex = 25;
            this.chbCardNo.Text = "模糊";
            this.chbCardNo.UseVisualStyleBackColor = true;
            // 
            // txbCardNo
            // 
            this.txbCardNo.Location = new System.Drawing.Point(115, 184);
            this.txbCardNo.MaxLength = 50;
            this.txbCardNo.Name = "txbCardNo";
            this.txbCardNo.Size = new System.Drawing.Size(167, 21);
            this.txbCardNo.TabIndex = 24;
            this.txbCardNo.TextChanged += new System.EventHandler(this.txbCardNo_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 184);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "卡号 ";
            // 
            // cmbFacePrice
            // 
            this.cmbFacePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFacePrice.FormattingEnabled = true;
            this.cmbFacePrice.Items.AddRange(new object[] {
            "",
            "5",
            "10",
            "15",
            "30",
            "50",
            "100",
            "200",
            "500"});
            this.cmbFacePrice.Location = new System.Drawing.Point(114, 341);
            this.cmbFacePrice.Name = "cmbFacePrice";
            this.cmbFacePrice.Size = new System.Drawing.Size(73, 20);
            this.cmbFacePrice.TabIndex = 22;
            // 
            // lblFacePrice
            // 
            this.lblFacePrice.AutoSize = true;
            this.lblFacePrice.Location = new System.Drawing.Point(61, 344);
            this.lblFacePrice.Name = "lblFacePrice";
            this.lblFacePrice.Size = new System.Drawing.Size(47, 12);
            this.lblFacePrice.TabIndex = 21;
            this.lblFacePrice.Text = "卡面值 ";
            // 
            // txbCardNum
            // 
            this.txbCardNum.Location = new System.Drawing.Point(258, 340);
            this.txbCardNum.Name = "txbCardNum";
            this.txbCardNum.Size = new System.Drawing.Size(73, 21);
            this.txbCardNum.TabIndex = 20;
            this.txbCardNum.Text = "100";
            // 
            // lblCardNum
            // 
            this.lblCardNum.AutoSize = true;
            this.lblCardNum.Location = new System.Drawing.Point(193, 344);
            this.lblCardNum.Name = "lblCardNum";
            this.lblCardNum.Size = new System.Drawing.Size(53, 12);
            this.lblCardNum.TabIndex = 19;
            this.lblCardNum.Text = "查询数量";
            // 
            // btnSelectSaleArea
            // 
            this.btnSelectSaleArea.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelectSaleArea.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectSaleArea.BackgroundImage")));
            this.btnSelectSaleArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectSaleArea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelectSaleArea.Location = new System.Drawing.Point(311, 104);
            this.btnSelectSaleArea.Name = "btnSelectSaleArea";
            this.btnSelectSaleArea.Size = new System.Drawing.Size(21, 21);
            this.btnSelectSaleArea.TabIndex = 18;
            this.btnSelectSaleArea.UseVisualStyleBackColor = false;
            this.btnSelectSaleArea.Click += new System.EventHandler(this.btnSelectSaleArea_Click);
            // 
            // btnSelectSaleOrg
            // 
            this.btnSelectSaleOrg.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelectSaleOrg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectSaleOrg.BackgroundImage")));
            this.btnSelectSaleOrg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectSaleOrg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelectSaleOrg.Location = new System.Drawing.Point(311, 65);
            this.btnSelectSaleOrg.Name = "btnSelectSaleOrg";
            this.btnSelectSaleOrg.Size = new System.Drawing.Size(21, 21);
            this.btnSelectSaleOrg.TabIndex = 17;
            this.btnSelectSaleOrg.UseVisualStyleBackColor = false;
            this.btnSelectSaleOrg.Click += new System.EventHandler(this.btnSelectSaleOrg_Click);
            // 
            // btnSelectIssuer
            // 
            this.btnSelectIssuer.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelectIssuer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectIssuer.BackgroundImage")));
            this.btnSelectIssuer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectIssuer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelectIssuer.Location = new System.Drawing.Point(311, 29);
            this.btnSelectIssuer.Name = "btnSelectIssuer";
            this.btnSelectIssuer.Size = new System.Drawing.Size(21, 21);
            this.btnSelectIssuer.TabIndex = 16;
            this.btnSelectIssuer.UseVisualStyleBackColor = false;
            this.btnSelectIssuer.Visible = false;
            this.btnSelectIssuer.Click += new System.EventHandler(this.btnSelectIssuer_Click);
            // 
            // txbExpiredTime
            // 
            this.txbExpiredTime.Location = new System.Drawing.Point(115, 301);
            this.txbExpiredTime.Name = "txbExpiredTime";
            this.txbExpiredTime.Size = new System.Drawing.Size(202, 21);
            this.txbExpiredTime.TabIndex = 12;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(115, 300);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(217, 21);
            this.dateTimePicker1.TabIndex = 11;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // lblExpiredTime
            // 
            this.lblExpiredTime.AutoSize = true;
            this.lblExpiredTime.Location = new System.Drawing.Point(62, 304);
            this.lblExpiredTime.Name = "lblExpiredTime";
            this.lblExpiredTime.Size = new System.Drawing.Size(53, 12);
            this.lblExpiredTime.TabIndex = 10;
            this.lblExpiredTime.Text = "过期时间";
            // 
            // chbLikeSelect
            // 
            this.chbLikeSelect.AutoSize = true;
            this.chbLikeSelect.Enabled = false;
            this.chbLikeSelect.Location = new System.Drawing.Point(284, 147);
            this.chbLikeSelect.Name = "chbLikeSelect";
            this.chbLikeSelect.Size = new System.Drawing.Size(48, 16);
            this.chbLikeSelect.TabIndex = 9;
            this.chbLikeSelect.Text = "模糊";
            this.chbLikeSelect.UseVisualStyleBackColor = true;
            // 
            // txbSNO
            // 
            this.txbSNO.Location = new System.Drawing.Point(115, 145);
            this.txbSNO.MaxLength = 50;
            this.txbSNO.Name = "txbSNO";
            this.txbSNO.Size = new System.Drawing.Size(167, 21);
            this.txbSNO.TabIndex = 8;
            this.txbSNO.TextChanged += new System.EventHandler(this.txbSNO_TextChanged);
            // 
            // lblSNO
            // 
            this.lblSNO.AutoSize = true;
            this.lblSNO.Location = new System.Drawing.Point(62, 145);
            this.lblSNO.Name = "lblSNO";
            this.lblSNO.Size = new System.Drawing.Size(47, 12);
            this.lblSNO.TabIndex = 7;
            this.lblSNO.Text = "序列号 ";
            // 
            // txbSaleArea
            // 
            this.txbSaleArea.Location = new System.Drawing.Point(115, 105);
            this.txbSaleArea.Name = "txbSaleArea";
            this.txbSaleArea.ReadOnly = true;
            this.txbSaleArea.Size = new System.Drawing.Size(190, 21);
            this.txbSaleArea.TabIndex = 6;
            // 
            // lblSaleArea
            // 
            this.lblSaleArea.AutoSize = true;
            this.lblSaleArea.Location = new System.Drawing.Point(62, 108);
            this.lblSaleArea.Name = "lblSaleArea";
            this.lblSaleArea.Size = new System.Drawing.Size(53, 12);
            this.lblSaleArea.TabIndex = 5;
            this.lblSaleArea.Text = "销售地区";
            // 
            // txbSaleBuss
            // 
            this.txbSaleBuss.Location = new System.Drawing.Point(115, 65);
            this.txbSaleBuss.Name = "txbSaleBuss";
            this.txbSaleBuss.ReadOnly = true;
            this.txbSaleBuss.Size = new System.Drawing.Size(190, 21);
            this.txbSaleBuss.TabIndex = 4;
            // 
            // lblSaleBuss
            // 
            this.lblSaleBuss.AutoSize = true;
            this.lblSaleBuss.Location = new System.Drawing.Point(62, 68);
            this.lblSaleBuss.Name = "lblSaleBuss";
            this.lblSaleBuss.Size = new System.Drawing.Size(47, 12);
            this.lblSaleBuss.TabIndex = 3;
            this.lblSaleBuss.Text = "销售商 ";
            // 
            // txbIssuer
            // 
            this.txbIssuer.Location = new System.Drawing.Point(115, 29);
            this.txbIssuer.Name = "txbIssuer";
            this.txbIssuer.ReadOnly = true;
            this.txbIssuer.Size = new System.Drawing.Size(190, 21);
            this.txbIssuer.TabIndex = 2;
            // 
            // lblIssuer
            // 
            this.lblIssuer.AutoSize = true;
            this.lblIssuer.Location = new System.Drawing.Point(62, 32);
            this.lblIssuer.Name = "lblIssuer";
            this.lblIssuer.Size = new System.Drawing.Size(47, 12);
            this.lblIssuer.TabIndex = 1;
            this.lblIssuer.Text = "发行商 ";
            // 
            // frmSearchUniversalCard
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(508, 530);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchUniversalCard";
            this.ShowInTaskbar = false;
            this.Text = "一卡通查询";
            this.Load += new System.EventHandler(this.frmSearchUniversalCard_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCardStatus)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
