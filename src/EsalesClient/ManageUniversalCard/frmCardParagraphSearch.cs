/*
 * Collects the search criteria for universal cards in one of three modes: single-card lookup by
 * serial or card number, a serial-range search with status and type filters, or assignment of a
 * serial range to a sales region. In the range modes, a serial header is built from the
 * organisation code, a two-character face value code and a two-digit year. The user types only the
 * trailing digits, and setSNO pads them to ten and prefixes that header. Combo box events keep the
 * header and the filter fields current as choices change. The OK handlers write the criteria into
 * BaseDictKey and the public fields and close the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EsalesClient.CommonUIManage;
using ESalesClient.PublicService;

using ESalesClient.ClientFacadeLib;
using CommonFacade;

namespace EsalesClient.ManageUniversalCard
{
    public class frmCardParagraphSearch : Form
    {
        #region 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSaleArea;
        private System.Windows.Forms.TextBox txbSaleArea;
        private System.Windows.Forms.Label lblFacePrice;
        private System.Windows.Forms.ComboBox cmbFacePrice;
        private System.Windows.Forms.Label lblCreateTime;
        private System.Windows.Forms.TextBox txtEndSNO;
        private System.Windows.Forms.TextBox txtStartSNO;
        private System.Windows.Forms.Label lblStartSNO;
        private System.Windows.Forms.Label lblEndSNO;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtSNOTop8;
        private System.Windows.Forms.ComboBox cmbCreateTime;
        private System.Windows.Forms.Button btnSelectSaleArea;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblCardNO;
        private System.Windows.Forms.Label lblSNO;
        private System.Windows.Forms.Button btnCancel1;
        private System.Windows.Forms.Button btnOK1;
        private System.Windows.Forms.TextBox txbCardNo;
        private System.Windows.Forms.TextBox txbSNO;
        private System.Windows.Forms.ComboBox cmbCardState;
        private System.Windows.Forms.Label lblCardState;
        private System.Windows.Forms.ComboBox cmbCardType;
        private System.Windows.Forms.Label lblCardType;
        private System.Windows.Forms.Panel pnlBindToArea;
        private System.Windows.Forms.Panel pnlCardTypeAndStatus;
        private System.Windows.Forms.ComboBox cmbRealCardType;
        private System.Windows.Forms.Label lblRealCardType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMaxSize;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Releases the designer's component container, which owns the tool tip, before the base
        /// form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 and panel2 are both docked to fill the whole client area, so they overlap and the
        /// Load handler decides which one is visible. The Enter and Escape keys are bound only to
        /// the range panel's buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCardParagraphSearch));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlCardTypeAndStatus = new System.Windows.Forms.Panel();
            this.cmbRealCardType = new System.Windows.Forms.ComboBox();
            this.lblRealCardType = new System.Windows.Forms.Label();
            this.lblCardState = new System.Windows.Forms.Label();
            this.cmbCardState = new System.Windows.Forms.ComboBox();
            this.cmbCardType = new System.Windows.Forms.ComboBox();
            this.lblCardType = new System.Windows.Forms.Label();
            this.pnlBindToArea = new System.Windows.Forms.Panel();
            this.txbSaleArea = new System.Windows.Forms.TextBox();
            this.lblSaleArea = new System.Windows.Forms.Label();
            this.btnSelectSaleArea = new System.Windows.Forms.Button();
            this.txtSNOTop8 = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtEndSNO = new System.Windows.Forms.TextBox();
            this.txtStartSNO = new System.Windows.Forms.TextBox();
            this.lblStartSNO = new System.Windows.Forms.Label();
            this.lblEndSNO = new System.Windows.Forms.Label();
            this.cmbCreateTime = new System.Windows.Forms.ComboBox();
            this.lblCreateTime = new System.Windows.Forms.Label();
            this.cmbFacePrice = new System.Windows.Forms.ComboBox();
            this.lblFacePrice = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel1 = new System.Windows.Forms.Button();
            this.btnOK1 = new System.Windows.Forms.Button();
            this.txbCardNo = new System.Windows.Forms.TextBox();
            this.txbSNO = new System.Windows.Forms.TextBox();
            this.lblCardNO = new System.Windows.Forms.Label();
            this.lblSNO = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMaxSize = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlCardTypeAndStatus.SuspendLayout();
            this.pnlBindToArea.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlCardTypeAndStatus);
            this.panel1.Controls.Add(this.pnlBindToArea);
            this.panel1.Controls.Add(this.txtSNOTop8);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.txtEndSNO);
            this.panel1.Controls.Add(this.txtStartSNO);
            this.panel1.Controls.Add(this.lblStartSNO);
            this.panel1.Controls.Add(this.lblEndSNO);
            this.panel1.Controls.Add(this.cmbCreateTime);
            this.panel1.Controls.Add(this.lblCreateTime);
            this.panel1.Controls.Add(this.cmbFacePrice);
            this.panel1.Controls.Add(this.lblFacePrice);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(379, 320);
            this.panel1.TabIndex = 0;
            // 
            // pnlCardTypeAndStatus
            // 
            this.pnlCardTypeAndStatus.Controls.Add(this.label2);
            this.pnlCardTypeAndStatus.Controls.Add(this.txtMaxSize);
            this.pnlCardTypeAndStatus.Controls.Add(this.label1);
            this.pnlCardTypeAndStatus.Controls.Add(this.cmbRealCardType);
            this.pnlCardTypeAndStatus.Controls.Add(this.lblRealCardType);
            this.pnlCardTypeAndStatus.Controls.Add(this.lblCardState);
            this.pnlCardTypeAndStatus.Controls.Add(this.cmbCardState);
            this.pnlCardTypeAndStatus.Controls.Add(this.cmbCardType);
            this.pnlCardTypeAndStatus.Controls.Add(this.lblCardType);
            this.pnlCardTypeAndStatus.Location = new System.Drawing.Point(26, 122);
            this.pnlCardTypeAndStatus.Name = "pnlCardTypeAndStatus";
            this.pnlCardTypeAndStatus.Size = new System.Drawing.Size(324, 145);
            this.pnlCardTypeAndStatus.TabIndex = 50;
            // 
            // cmbRealCardType
            // 
            this.cmbRealCardType.FormattingEnabled = true;
            this.cmbRealCardType.Location = new System.Drawing.Point(80, 77);
            this.cmbRealCardType.Name = "cmbRealCardType";
            this.cmbRealCardType.Size = new System.Drawing.Size(220, 20);
            this.cmbRealCardType.TabIndex = 50;
            this.cmbRealCardType.SelectedIndexChanged += new System.EventHandler(this.cmbRealCardType_SelectedIndexChanged);
            // 
            // lblRealCardType
            // 
            this.lblRealCardType.AutoSize = true;
            this.lblRealCardType.Location = new System.Drawing.Point(3, 77);
            this.lblRealCardType.Name = "lblRealCardType";
            this.lblRealCardType.Size = new System.Drawing.Size(65, 12);
            this.lblRealCardType.TabIndex = 49;
            this.lblRealCardType.Text = "实物卡类型";
            // 
            // lblCardState
            // 
            this.lblCardState.AutoSize = true;
            this.lblCardState.Location = new System.Drawing.Point(20, 11);
            this.lblCardState.Name = "lblCardState";
            this.lblCardState.Size = new System.Drawing.Size(41, 12);
            this.lblCardState.TabIndex = 45;
            this.lblCardState.Text = "卡状态";
            // 
            // cmbCardState
            // 
            this.cmbCardState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardState.FormattingEnabled = true;
            this.cmbCardState.Items.AddRange(new object[] {
            "",
            "待分配",
            "已使用",
            "已报废",
            "已禁用",
            "已消耗",
            "待发售",
            "待开卡",
            "待使用"});
            this.cmbCardState.Location = new System.Drawing.Point(80, 8);
            this.cmbCardState.Name = "cmbCardState";
            this.cmbCardState.Size = new System.Drawing.Size(220, 20);
            this.cmbCardState.TabIndex = 46;
            this.cmbCardState.SelectedValueChanged += new System.EventHandler(this.cmbCardState_SelectedValueChanged);
            // 
            // cmbCardType
            // 
            this.cmbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardType.FormattingEnabled = true;
            this.cmbCardType.Location = new System.Drawing.Point(80, 43);
            this.cmbCardType.Name = "cmbCardType";
            this.cmbCardType.Size = new System.Drawing.Size(220, 20);
            this.cmbCardType.TabIndex = 48;
            this.cmbCardType.SelectedIndexChanged += new System.EventHandler(this.cmbCardType_SelectedIndexChanged);
            // 
            // lblCardType
            // 
            this.lblCardType.AutoSize = true;
            this.lblCardType.Location = new System.Drawing.Point(20, 46);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Size = new System.Drawing.Size(41, 12);
            this.lblCardType.TabIndex = 47;
            this.lblCardType.Text = "卡类型";
            // 
            // pnlBindToArea
            // 
            this.pnlBindToArea.Controls.Add(this.txbSaleArea);
            this.pnlBindToArea.Controls.Add(this.lblSaleArea);
            this.pnlBindToArea.Controls.Add(this.btnSelectSaleArea);
            this.pnlBindToArea.Location = new System.Drawing.Point(43, 119);
            this.pnlBindToArea.Name = "pnlBindToArea";
            this.pnlBindToArea.Size = new System.Drawing.Size(307, 58);
            this.pnlBindToArea.TabIndex = 49;
            // 
            // txbSaleArea
            // 
            this.txbSaleArea.Location = new System.Drawing.Point(66, 13);
            this.txbSaleArea.Name = "txbSaleArea";
            this.txbSaleArea.ReadOnly = true;
            this.txbSaleArea.Size = new System.Drawing.Size(190, 21);
            this.txbSaleArea.TabIndex = 19;
            // 
            // lblSaleArea
            // 
            this.lblSaleArea.AutoSize = true;
            this.lblSaleArea.Location = new System.Drawing.Point(7, 16);
            this.lblSaleArea.Name = "lblSaleArea";
            this.lblSaleArea.Size = new System.Drawing.Size(53, 12);
            this.lblSaleArea.TabIndex = 0;
            this.lblSaleArea.Text = "销售地区";
            // 
            // btnSelectSaleArea
            // 
            this.btnSelectSaleArea.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelectSaleArea.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelectSaleArea.BackgroundImage")));
            this.btnSelectSaleArea.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectSaleArea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelectSaleArea.Location = new System.Drawing.Point(262, 12);
            this.btnSelectSaleArea.Name = "btnSelectSaleArea";
            this.btnSelectSaleArea.Size = new System.Drawing.Size(21, 21);
            this.btnSelectSaleArea.TabIndex = 20;
            this.btnSelectSaleArea.UseVisualStyleBackColor = false;
            this.btnSelectSaleArea.Click += new System.EventHandler(this.btnSelectSaleArea_Click);
            // 
            // txtSNOTop8
            // 
            this.txtSNOTop8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSNOTop8.Location = new System.Drawing.Point(109, 59);
            this.txtSNOTop8.Multiline = true;
            this.txtSNOTop8.Name = "txtSNOTop8";
            this.txtSNOTop8.ReadOnly = true;
            this.txtSNOTop8.Size = new System.Drawing.Size(64, 53);
            this.txtSNOTop8.TabIndex = 44;
            this.toolTip1.SetToolTip(this.txtSNOTop8, "序列号前8位");
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(237, 285);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Text = " 取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(67, 285);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 41;
            this.btnOK.Text = " 确 定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtEndSNO
            // 
            this.txtEndSNO.Location = new System.Drawing.Point(179, 91);
            this.txtEndSNO.MaxLength = 18;
            this.txtEndSNO.Name = "txtEndSNO";
            this.txtEndSNO.Size = new System.Drawing.Size(150, 21);
            this.txtEndSNO.TabIndex = 40;
            this.toolTip1.SetToolTip(this.txtEndSNO, "只须输入序列号后10位.");
            this.txtEndSNO.TextChanged += new System.EventHandler(this.txtEndSNO_TextChanged);
            this.txtEndSNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStartSNO_KeyPress);
            // 
            // txtStartSNO
            // 
            this.txtStartSNO.Location = new System.Drawing.Point(179, 59);
            this.txtStartSNO.MaxLength = 18;
            this.txtStartSNO.Name = "txtStartSNO";
            this.txtStartSNO.Size = new System.Drawing.Size(150, 21);
            this.txtStartSNO.TabIndex = 39;
            this.toolTip1.SetToolTip(this.txtStartSNO, "只须输入序列号后10位.");
            this.txtStartSNO.TextChanged += new System.EventHandler(this.txtStartSNO_TextChanged);
            this.txtStartSNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtEndSNO_KeyPress);
            // 
            // lblStartSNO
            // 
            this.lblStartSNO.AutoSize = true;
            this.lblStartSNO.Location = new System.Drawing.Point(41, 59);
            this.lblStartSNO.Name = "lblStartSNO";
            this.lblStartSNO.Size = new System.Drawing.Size(65, 12);
            this.lblStartSNO.TabIndex = 37;
            this.lblStartSNO.Text = "起始序列号";
            // 
            // lblEndSNO
            // 
            this.lblEndSNO.AutoSize = true;
            this.lblEndSNO.Location = new System.Drawing.Point(41, 88);
            this.lblEndSNO.Name = "lblEndSNO";
            this.lblEndSNO.Size = new System.Drawing.Size(65, 12);
            this.lblEndSNO.TabIndex = 38;
            this.lblEndSNO.Text = "结束序列号";
            // 
            // cmbCreateTime
            // 
            this.cmbCreateTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCreateTime.FormattingEnabled = true;
            this.cmbCreateTime.Items.AddRange(new object[] {
            "2008",
            "2009",
            "2010",
            "2011",
            "2012",
            "2013",
            "2014",
            "2015",
            "2016",
            "2017"});
            this.cmbCreateTime.Location = new System.Drawing.Point(237, 25);
            this.cmbCreateTime.Name = "cmbCreateTime";
            this.cmbCreateTime.Size = new System.Drawing.Size(89, 20);
            this.cmbCreateTime.TabIndex = 25;
            this.cmbCreateTime.SelectedValueChanged += new System.EventHandler(this.cmbCreateTime_SelectedValueChanged);
            // 
            // lblCreateTime
            // 
            this.lblCreateTime.AutoSize = true;
            this.lblCreateTime.Location = new System.Drawing.Point(186, 28);
            this.lblCreateTime.Name = "lblCreateTime";
            this.lblCreateTime.Size = new System.Drawing.Size(53, 12);
            this.lblCreateTime.TabIndex = 24;
            this.lblCreateTime.Text = "发行时间";
            // 
            // cmbFacePrice
            // 
            this.cmbFacePrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFacePrice.FormattingEnabled = true;
            this.cmbFacePrice.Items.AddRange(new object[] {
            "5",
            "10",
            "15",
            "30",
            "50",
            "100",
            "200",
            "500"});
            this.cmbFacePrice.Location = new System.Drawing.Point(109, 25);
            this.cmbFacePrice.Name = "cmbFacePrice";
            this.cmbFacePrice.Size = new System.Drawing.Size(73, 20);
            this.cmbFacePrice.TabIndex = 23;
            this.cmbFacePrice.SelectedValueChanged += new System.EventHandler(this.cmbFacePrice_SelectedValueChanged);
            // 
            // lblFacePrice
            // 
            this.lblFacePrice.AutoSize = true;
            this.lblFacePrice.Location = new System.Drawing.Point(65, 25);
            this.lblFacePrice.Name = "lblFacePrice";
            this.lblFacePrice.Size = new System.Drawing.Size(41, 12);
            this.lblFacePrice.TabIndex = 21;
            this.lblFacePrice.Text = "卡面值";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel1);
            this.panel2.Controls.Add(this.btnOK1);
            this.panel2.Controls.Add(this.txbCardNo);
            this.panel2.Controls.Add(this.txbSNO);
            this.panel2.Controls.Add(this.lblCardNO);
            this.panel2.Controls.Add(this.lblSNO);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(379, 320);
            this.panel2.TabIndex = 1;
            // 
            // btnCancel1
            // 
            this.btnCancel1.Location = new System.Drawing.Point(227, 191);
            this.btnCancel1.Name = "btnCancel1";
            this.btnCancel1.Size = new System.Drawing.Size(75, 23);
            this.btnCancel1.TabIndex = 5;
            this.btnCancel1.Text = "取消";
            this.btnCancel1.UseVisualStyleBackColor = true;
            this.btnCancel1.Click += new System.EventHandler(this.btnCancel1_Click);
            // 
            // btnOK1
            // 
            this.btnOK1.Location = new System.Drawing.Point(80, 191);
            this.btnOK1.Name = "btnOK1";
            this.btnOK1.Size = new System.Drawing.Size(75, 23);
            this.btnOK1.TabIndex = 4;
            this.btnOK1.Text = "确定";
            this.btnOK1.UseVisualStyleBackColor = true;
            this.btnOK1.Click += new System.EventHandler(this.btnOK1_Click);
            // 
            // txbCardNo
            // 
            this.txbCardNo.Location = new System.Drawing.Point(131, 115);
            this.txbCardNo.Name = "txbCardNo";
            this.txbCardNo.Size = new System.Drawing.Size(181, 21);
            this.txbCardNo.TabIndex = 3;
            // 
            // txbSNO
            // 
            this.txbSNO.Location = new System.Drawing.Point(131, 61);
            this.txbSNO.Name = "txbSNO";
            this.txbSNO.Size = new System.Drawing.Size(181, 21);
            this.txbSNO.TabIndex = 2;
            // 
            // lblCardNO
            // 
            this.lblCardNO.AutoSize = true;
            this.lblCardNO.Location = new System.Drawing.Point(87, 116);
            this.lblCardNO.Name = "lblCardNO";
            this.lblCardNO.Size = new System.Drawing.Size(29, 12);
            this.lblCardNO.TabIndex = 1;
            this.lblCardNO.Text = "卡号";
            // 
            // lblSNO
            // 
            this.lblSNO.AutoSize = true;
            this.lblSNO.Location = new System.Drawing.Point(87, 70);
            this.lblSNO.Name = "lblSNO";
            this.lblSNO.Size = new System.Drawing.Size(41, 12);
            this.lblSNO.TabIndex = 0;
            this.lblSNO.Text = "序列号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 51;
            this.label1.Text = "查找条数";
            // 
            // txtMaxSize
            // 
            this.txtMaxSize.Location = new System.Drawing.Point(80, 104);
            this.txtMaxSize.Name = "txtMaxSize";
            this.txtMaxSize.Size = new System.Drawing.Size(110, 21);
            this.txtMaxSize.TabIndex = 52;
            this.txtMaxSize.Text = "100";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(199, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 53;
            this.label2.Text = "注:不超过1000条";
            // 
            // frmCardParagraphSearch
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(379, 320);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCardParagraphSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "一卡通序列号区段查询";
            this.Load += new System.EventHandler(this.frmCardParagraphSearch_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlCardTypeAndStatus.ResumeLayout(false);
            this.pnlCardTypeAndStatus.PerformLayout();
            this.pnlBindToArea.ResumeLayout(false);
            this.pnlBindToArea.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The three private strings are the parts of the serial header: organisation code, face
        /// value code and two-digit year, joined in that order by getSnoTop8.
        /// </summary>
        private string OrgCode="";
        private string SaleAreaCode= "";
        private string sFacePrice="";
        private string sTime="";
        /// <summary>
        /// These hold the trimmed text of the start and end boxes until setSNO overwrites them with
        /// the full serial numbers, header included.
        /// </summary>
        public string sBeginSNO = "";
        public string sEndSNO = "";
        /// <summary>
        /// Status, iCardType and iRealCardType use -1 for "no filter", and while a value is -1
        /// btnOK_Click adds no key for it to BaseDictKey.
        /// </summary>
        public int Status = -1;
        public int iCardType = -1;
        /// <summary>
        /// Set only when the user confirms a region in the picker opened by
        /// btnSelectSaleArea_Click.
        /// </summary>
        public AreaRegion_LFacade SaleArea = null;
        public int iRealCardType = -1;
        /// <summary>
        /// Named criteria filled by btnOK_Click in the range modes or by btnOK1_Click in
        /// single-card mode.
        /// </summary>
        public Dictionary<string, object> BaseDictKey = new Dictionary<string, object>();
        /// <summary>
        /// Mode value read by the Load handler: 1, 2, 4, or anything else for the default range
        /// search.
        /// </summary>
        public int _isSNOorCardNO = 0;
        public string sSNO = "";
        public string sCardNO = "";
        /// <summary>
        /// These stay false while the combo boxes are being bound, so the selection events raised
        /// during binding do not set the filters.
        /// </summary>
        private bool isFirstBind = false;
        private bool isFirstBindReal = false;
        /// <summary>
        /// Leaves the mode at 0, which takes the default branch in the Load handler.
        /// </summary>
        public frmCardParagraphSearch()
        {
            InitializeComponent();
        }
        public frmCardParagraphSearch(int isSNOorCardNO)
        {
            InitializeComponent();
            _isSNOorCardNO = isSNOorCardNO;
        }
        #region 初始化
        /// <summary>
        /// The mode decides which panel is shown. Mode 1 shows single-card lookup. Mode 2 shows a
        /// range search with status and type filters. Mode 4 shows range assignment to a sales
        /// region. Any other value shows the range search, its header built from the codes that
        /// the face value and year boxes set when they were filled.
        /// </summary>
        private void frmCardParagraphSearch_Load(object sender, EventArgs e)
        {
            // Runs first in every mode so the year list exists before setTime reads it.
            setCreateTime();
            switch (_isSNOorCardNO)
            {
                case 1:
                    panel1.Visible = false;
                    panel2.Visible = true;
                    this.Text = "单卡查询";
                    break;
                case 2:
                    panel2.Visible = false;
                    panel1.Visible = true;
                    pnlBindToArea.Visible = false;
                    pnlCardTypeAndStatus.Visible = true;
                    // Setting index 0 raises the face value handler while OrgCode is still empty.
                    // The explicit getFaceCode and setTime calls here, and getSnoTop8 after
                    // OrgCode is fetched, leave the header complete.
                    cmbFacePrice.SelectedIndex = 0;
                    getFaceCode(cmbFacePrice.Text.Trim());
                    setTime();
                    // OrgCode must be set before the final getSnoTop8 call in this branch, or the
                    // header shown and used by setSNO lacks it.
                    OrgCode = UniversalCard_LFacade.GerOrgCode(ESalesClient.PublicService.LogonInstance.instance.OwnerOrgObject.ObjectID);
                    BindDataToCmb();
                    getSnoTop8();
                    break;
                case 4:
                    this.Text = "分配到地区";
                    panel2.Visible = false;
                    panel1.Visible = true;
                    pnlBindToArea.Visible = true;
                    pnlCardTypeAndStatus.Visible = false;
                    // The filter panel is hidden in this mode and BindDataToCmb is not called, so
                    // all three filters keep -1.
                    cmbFacePrice.SelectedIndex = 0;
                    getFaceCode(cmbFacePrice.Text.Trim());
                    setTime();
                    OrgCode = UniversalCard_LFacade.GerOrgCode(ESalesClient.PublicService.LogonInstance.instance.OwnerOrgObject.ObjectID);
                    getSnoTop8();
                    break;
                default:
                    panel2.Visible = false;
                    panel1.Visible = true;
                    pnlBindToArea.Visible = false;
                    pnlCardTypeAndStatus.Visible = true;
                    cmbFacePrice.SelectedIndex = 0;
                    OrgCode = UniversalCard_LFacade.GerOrgCode(ESalesClient.PublicService.LogonInstance.instance.OwnerOrgObject.ObjectID);
                    BindDataToCmb();
                    getSnoTop8();
                    break;
            }  
        }
        private void BindDataToCmb()
        {
            // A blank entry with TValue -1 is appended and the list is reversed, which moves it to
            // index 0 (and reverses the other entries). Index 0 therefore means no type filter.
            CardStatus c = new CardStatus();
            c.Name = "";
            c.TValue = -1;
            List<CardStatus> lst = CardStatus.CardStatusLst;
            lst.Add(c);
            lst.Reverse();
            cmbCardType.DataSource = lst;
            cmbCardType.DisplayMember = "Name";
            cmbCardType.ValueMember = "TValue";
            cmbCardType.SelectedIndex = 0;
            // Set only after the initial selection, so that selection leaves iCardType at -1.
            isFirstBind = true;
            BindDataRealToCmb();
        }

        private void BindDataRealToCmb()
        {
            // Here the blank entry is added at the end and the list is not reversed.
            RealCardType rc = new RealCardType();
            rc.Name = "";
            List<RealCardType> lstrc = RealCardType.RealCTLst;
            lstrc.Add(rc);
            cmbRealCardType.DataSource = lstrc;
            cmbRealCardType.DisplayMember = "Name";
            cmbRealCardType.ValueMember = "RealCT";
            // isFirstBindReal becomes true only after this line, so the preselected entry leaves
            // iRealCardType at -1 until the user changes the selection.
            cmbRealCardType.SelectedIndex = 2;
            isFirstBindReal = true;


        }
       
        #endregion

        #region 获取查询条件
        /// <summary>
        /// Replaces the items with every year from 2009 to the current year and selects the current
        /// year. For example, in 2012 iCount is 3, so the loop adds 2009 to 2012 and selects
        /// "2012". In 2009 or earlier, only "2009" is listed.
        /// </summary>
        private void setCreateTime()
        {
            cmbCreateTime.Items.Clear();
            int iyear = System.DateTime.Now.Year;
            int iCount = iyear - 2009;
            int iStart = 2009;
            if (iCount > 0)
            {
                for (int i = 0; i <= iCount; i++)
                {
                    cmbCreateTime.Items.Add(iStart.ToString());
                    iStart++;
                }
                cmbCreateTime.Text = iyear.ToString();
            }
            else
            {
                cmbCreateTime.Items.Add(iStart.ToString());
                cmbCreateTime.Text = "2009";
            }
        }

        private void btnSelectSaleArea_Click(object sender, EventArgs e)
        {
            frmRegionList frmSaleArea = TFormManage.GetInstance.CreateMyDialog(
                this,
                typeof(frmRegionList), null, true) as frmRegionList;
            // On OK the chosen region is kept in the text box Tag, its name is shown, and it is
            // stored in SaleArea. CheckInput tests that read-only text in mode 4. Cancel keeps the
            // earlier choice.
            if (frmSaleArea.ShowDialog(this) == DialogResult.OK)
            {
                txbSaleArea.Tag = frmSaleArea.anSaleArea;
                txbSaleArea.Text = frmSaleArea.anSaleArea.Name;
                SaleArea = frmSaleArea.anSaleArea;
            }
        }

        private void cmbCreateTime_SelectedValueChanged(object sender, EventArgs e)
        {
            // A year change rebuilds the header immediately.
            setTime();
            getSnoTop8();
        }
        private void setTime()
        {
            string iTime = cmbCreateTime.Text.Trim();
            if (iTime == "")
            {
                return;
            }
            // Drops the century, so "2012" becomes "12". Empty text returns early and keeps the
            // previous sTime.
            sTime = iTime.Remove(0, 2);
        }
        private void cmbFacePrice_SelectedValueChanged(object sender, EventArgs e)
        {
            string ifacePrice = cmbFacePrice.Text.Trim();
            if (ifacePrice == "")
            {
                return;
            }
            // An empty face value changes nothing. Otherwise the code and the header are
            // refreshed.
            getFaceCode(ifacePrice);
            getSnoTop8();

        }
        private void getFaceCode(string facePrice)
        {
            // Maps the value to a two-character code: values under 10 are zero-padded and hundreds
            // become digit plus H, so "5" gives "05" and "200" gives "2H". An unlisted value
            // leaves the previous code in place.
            switch(facePrice)
            {
                case "5":
                    sFacePrice = "05";
                    break;
                case "10":
                    sFacePrice = "10";
                    break;
                case "15":
                    sFacePrice = "15";
                    break;
                case "30":
                    sFacePrice = "30";
                    break;
                case "50":
                    sFacePrice = "50";
                    break;
                case "100":
                    sFacePrice = "1H";
                    break;
                case "200":
                    sFacePrice = "2H";
                    break;
                case "500":
                    sFacePrice = "5H";
                    break;
            }
        }
        /// <summary>
        /// Null until getSnoTop8 first runs. setSNO reads it, so the header must have been built
        /// before the range OK button is used.
        /// </summary>
        StringBuilder sSNOTop8 = null;
        private void getSnoTop8()
        {
            sSNOTop8 = new StringBuilder();
            sSNOTop8.Append(OrgCode+ sFacePrice+sTime);
            // The tab and newline only position the text in the multiline box. They are not part
            // of the header that setSNO prefixes.
            txtSNOTop8.Text = "\t\n" + sSNOTop8.ToString();
        }
        #endregion

        #region 查询按钮
        public int MaxAnswer = 0;
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cleared first because Dictionary.Add throws on an existing key, and a click rejected
            // later in this method may already have added entries.
            BaseDictKey.Clear();
            if (!CheckInput())
                return;
            // setSNO runs before the count check. A click rejected there has already prefixed
            // sBeginSNO and sEndSNO, but on the next click setSNO keeps their last ten characters
            // and prefixes again, giving the same serials.
            setSNO();
            BaseDictKey.Add("Issuer", ESalesClient.PublicService.LogonInstance.instance.OwnerOrgObject.ObjectID);
            if (Status != -1)
            {
                BaseDictKey.Add("Status", Status);
            }
            // 0 adds IsVirtualCard true and 1 adds false. The blank value -1 or any other value
            // adds no key.
            if (iCardType == 0)
                BaseDictKey.Add("IsVirtualCard", true);
            else if (iCardType == 1)
                BaseDictKey.Add("IsVirtualCard", false);
            if (iRealCardType != -1)
                BaseDictKey.Add("CardType", iRealCardType);
            int num = 100;
            try
            {
                // Accepts 1 to 1000: 0 or 1500 is rejected. Empty text, a non-number or a value
                // outside the Int32 range throws and is caught below.
                num = Convert.ToInt32(txtMaxSize.Text);
                if (num > 1000 || num <= 0)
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
            BaseDictKey.Add("MaxSize", num);
            // PageIndex 0 asks for the first page of results.
            BaseDictKey.Add("PageIndex", 0);
            // Setting DialogResult on a modal form closes it.
            this.DialogResult = DialogResult.OK;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private bool CheckInput()
        {
            StringBuilder resultText = new StringBuilder();
            // The sales region is required only in mode 4.
            if (_isSNOorCardNO == 4)
            {
                if (txbSaleArea.Text.Trim() == "")
                {
                    resultText.Append("未指定销售地区，请指定销售地区,\n");
                }
            }
            if (cmbFacePrice.Text.Trim() == "")
            {
                resultText.Append("未指定面值，请选择面值.\n");
            }
            if (cmbCreateTime.Text.Trim() == "")
            {
                resultText.Append("未指定发卡时间，请指定.\n");
            }
            // Both ends of the range must have been typed. The values come from the TextChanged
            // handlers, which clear them when a box is emptied.
            if (sBeginSNO == "" || sEndSNO == "")
            {
                resultText.Append("序列号的起始和结束都要输入.\n");
            }
            // All problems are collected first and shown together in one message box.
            if (resultText.ToString() != "")
            {
                MessageBox.Show(resultText.ToString(),
                        "输入信息不完整", MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        private void setSNO()
        {
            // This local variable hides the public field of the same name, which this method
            // leaves untouched.
            string sSNO = "";
            // siB and siE are the number of zeros needed to reach ten digits. A negative value
            // means the text is longer than ten characters.
            int siB = 10 - sBeginSNO.Length;
            int siE = 10 - sEndSNO.Length;
            // Left-pads with zeros, for example "123" gives siB 7 and "0000000123".
            if (siB >= 0)
            {
                sSNO = "";
                for (int i = 0; i < siB; i++)
                {
                    sSNO += "0";
                }
                sBeginSNO = sSNO + sBeginSNO;
            }
            else
            {
                sSNO = "";
                // Keeps the last ten characters, for example "991234567890" becomes "1234567890".
                sSNO = sBeginSNO.Substring(sBeginSNO.Length - 10,10);
                sBeginSNO = sSNO;
            }
            if (siE >= 0)
            {
                sSNO = "";
                for (int i = 0; i <siE; i++)
                {
                    sSNO += "0";
                }
                sEndSNO = sSNO + sEndSNO;
            }
            else
            {
                sSNO = "";
                sSNO = sEndSNO.Substring(sEndSNO.Length-10, 10);
                sEndSNO = sSNO;
            }
            // The final serial is the header followed by the ten digits, and the same header is
            // used for both ends.
            sBeginSNO = sSNOTop8.ToString() + sBeginSNO;
            sEndSNO = sSNOTop8.ToString() + sEndSNO;
            BaseDictKey.Add("SnoBegin", sBeginSNO);
            BaseDictKey.Add("SnoEnd", sEndSNO);
        }
       

        private void txtStartSNO_TextChanged(object sender, EventArgs e)
        {
            // Blank or whitespace-only text clears the value, so CheckInput reports the missing
            // end.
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

        private void txtStartSNO_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtEndSNO_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        #endregion


        //单卡查询确定
        private void btnCancel1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK1_Click(object sender, EventArgs e)
        {
            // At least one of the two boxes must be filled.
            if (!CheckSNOorCardNO())
                return;
            // Both keys are added when both boxes are filled. The trimmed values are also kept in
            // sSNO and sCardNO.
            if (txbSNO.Text.Trim() != "")
            {
                sSNO = txbSNO.Text.Trim();
                BaseDictKey.Add("SNo", sSNO);
            }
            if (txbCardNo.Text.Trim() != "")
            {
                sCardNO = txbCardNo.Text.Trim();
                BaseDictKey.Add("CardNo", sCardNO);
            }
            this.DialogResult = DialogResult.OK;
        }
        private bool CheckSNOorCardNO()
        {
            if (txbSNO.Text.Trim() == "" && txbCardNo.Text.Trim() == "")
            {
                MessageBox.Show("至少要输入序列号或卡号其中一种，请重新输入.", "输入提示", MessageBoxButtons.OK,
                         MessageBoxIcon.Asterisk);
                return false;
            }
            else
                return true;
        }

        private void cmbCardState_SelectedValueChanged(object sender, EventArgs e)
        {
            // The labels match the cmbCardState items. The blank first item falls to the default
            // case and clears the status filter.
            switch (cmbCardState.SelectedItem.ToString())
            {
                case "待发售":
                    Status = (int)UniversalCardStatic.oprToSale;
                    break;
                case "待开卡":
                    Status = (int)UniversalCardStatic.oprToOpen;
                    break;
                case "已使用":
                    Status = (int)UniversalCardStatic.oprUse;
                    break;
                case "已报废":
                    Status = (int)UniversalCardStatic.oprExpire;
                    break;
                case "已禁用":
                    Status = (int)UniversalCardStatic.oprIneffective;
                    break;
                case "已消耗":
                    Status = (int)UniversalCardStatic.oprPartExpired;
                    break;
                case "待使用":
                    Status = (int)UniversalCardStatic.oprToUse;
                    break;
                case "待分配":
                    Status = (int)UniversalCardStatic.oprToAssign;
                    break;
                default:
                    Status = -1;
                    break;
            }
        }

        private void cmbCardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isFirstBind)
            {
                // SelectedValue is the TValue of the bound CardStatus, so the blank entry yields
                // -1.
                iCardType = int.Parse(cmbCardType.SelectedValue.ToString());
                // Electronic cards have no physical type, so the physical card type list is hidden
                // and its filter reset.
                if (cmbCardType.Text.Trim().Contains("电子卡"))
                {
                    iRealCardType = -1;
                    lblRealCardType.Visible = false;
                    cmbRealCardType.Visible = false;
                }
                else
                {
                    lblRealCardType.Visible = true;
                    cmbRealCardType.Visible = true;
                }
            }
        }

        /// <summary>
        /// Only class A and class B produce a filter value (0 and 100). The blank entry and any
        /// other type map to -1, meaning no filter.
        /// </summary>
        private void cmbRealCardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isFirstBindReal)
            {
                // The selected RealCT value and each UniversalCardType member are compared by
                // their string forms.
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
        
    }
}
