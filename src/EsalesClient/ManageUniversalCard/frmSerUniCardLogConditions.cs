/*
 * Collects filter conditions for a card operation log query in a modal dialog: operator, operation
 * content, operation type and a date range. Each date picker writes its date into a paired text
 * box with a fixed start-of-day or end-of-day time, and it is that text box, not the picker, that
 * gets validated and parsed. On OK, CheckInputInfo runs first, and only if it passes does
 * SetInputInfo fill the public fields and BaseDictKey before the dialog closes with
 * DialogResult.OK. The caller reads those public members after ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ESalesClient.ClientFacadeLib;
using ESalesClient.PublicService;
using EsalesClient.CommonUIManage;

using System.Collections.Generic;
namespace EsalesClient.ManageUniversalCard
{
    /// <summary>
    /// 查询一卡通IC流水信息的条件
    /// </summary>
    public class frmSerUniCardLogConditions : Form
    {
        private Panel panel1;
        private Label lblOperateEndTime;
        private Label lblOperateBeginTime;
        private Label lblOprContent;
        private Label lblOperator;
        private ComboBox cmbOprType;
        private Label lblOprType;
        private DateTimePicker dptSerEndTime;
        private DateTimePicker dptSerBeginTime;
        private TextBox txtOprContent;
        private TextBox txtOperator;
        /// <summary>
        /// Each time text box shares its location with its picker but is narrower (181 against 200
        /// pixels), so the picker's right edge shows beside it; the box stays editable, so a typed
        /// time also reaches validation.
        /// </summary>
        private TextBox txtSerEndTime;
        private TextBox txtSerBeginTime;
        private Button btnCancel;
        private Button btnOk;
        private Button btnSelectSaleOrg;
        private IContainer components = null;
               
        /// <summary>
        /// Operator and OprContent are assigned only when their boxes are non-empty, so an empty
        /// box leaves the previous value in place.
        /// </summary>
        public string Operator = "";        
        public string OprContent = "";
        /// <summary>
        /// Stays 0 until a non-empty operation type is chosen on OK.
        /// </summary>
        public int OprType = 0;

        /// <summary>
        /// Set only by SetInputInfo, that is, only after a successful OK.
        /// </summary>
        public DateTime SerBeginTime;
        public DateTime SerEndTime;

        /// <summary>
        /// 传到后台的参数集
        /// </summary>
        public Dictionary<string, object> BaseDictKey = new Dictionary<string, object>();
        

        public frmSerUniCardLogConditions()
        {
            InitializeComponent();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSerUniCardLogConditions));
            this.panel1 = new Panel();
            this.btnSelectSaleOrg = new Button();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.txtSerEndTime = new TextBox();
            this.txtSerBeginTime = new TextBox();
            this.txtOperator = new TextBox();
            this.txtOprContent = new TextBox();
            this.dptSerEndTime = new DateTimePicker();
            this.dptSerBeginTime = new DateTimePicker();
            this.cmbOprType = new ComboBox();
            this.lblOprType = new Label();
            this.lblOperateEndTime = new Label();
            this.lblOperateBeginTime = new Label();
            this.lblOprContent = new Label();
            this.lblOperator = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSelectSaleOrg);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.txtSerEndTime);
            this.panel1.Controls.Add(this.txtSerBeginTime);
            this.panel1.Controls.Add(this.txtOperator);
            this.panel1.Controls.Add(this.txtOprContent);
            this.panel1.Controls.Add(this.dptSerEndTime);
            this.panel1.Controls.Add(this.dptSerBeginTime);
            this.panel1.Controls.Add(this.cmbOprType);
            this.panel1.Controls.Add(this.lblOprType);
            this.panel1.Controls.Add(this.lblOperateEndTime);
            this.panel1.Controls.Add(this.lblOperateBeginTime);
            this.panel1.Controls.Add(this.lblOprContent);
            this.panel1.Controls.Add(this.lblOperator);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(431, 293);
            this.panel1.TabIndex = 0;
            // 
            // btnSelectSaleOrg
            // 
            this.btnSelectSaleOrg.BackColor = SystemColors.ButtonFace;
            this.btnSelectSaleOrg.BackgroundImage = ((Image)(resources.GetObject("btnSelectSaleOrg.BackgroundImage")));
            this.btnSelectSaleOrg.FlatStyle = FlatStyle.Flat;
            this.btnSelectSaleOrg.ForeColor = SystemColors.ControlText;
            this.btnSelectSaleOrg.Location = new Point(308, 35);
            this.btnSelectSaleOrg.Name = "btnSelectSaleOrg";
            this.btnSelectSaleOrg.Size = new Size(21, 21);
            this.btnSelectSaleOrg.TabIndex = 19;
            this.btnSelectSaleOrg.UseVisualStyleBackColor = false;
            this.btnSelectSaleOrg.Click += new EventHandler(this.btnSelectSaleOrg_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(254, 233);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = " 取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(80, 233);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = " 确 定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // txtSerEndTime
            // 
            this.txtSerEndTime.Location = new Point(111, 177);
            this.txtSerEndTime.Name = "txtSerEndTime";
            this.txtSerEndTime.Size = new Size(181, 21);
            this.txtSerEndTime.TabIndex = 11;
            // 
            // txtSerBeginTime
            // 
            this.txtSerBeginTime.Location = new Point(111, 140);
            this.txtSerBeginTime.Name = "txtSerBeginTime";
            this.txtSerBeginTime.Size = new Size(181, 21);
            this.txtSerBeginTime.TabIndex = 10;
            // 
            // txtOperator
            // 
            this.txtOperator.Location = new Point(111, 35);
            this.txtOperator.Name = "txtOperator";
            this.txtOperator.Size = new Size(200, 21);
            this.txtOperator.TabIndex = 9;
            // 
            // txtOprContent
            // 
            this.txtOprContent.Location = new Point(111, 67);
            this.txtOprContent.Name = "txtOprContent";
            this.txtOprContent.Size = new Size(200, 21);
            this.txtOprContent.TabIndex = 8;
            // 
            // dptSerEndTime
            // 
            this.dptSerEndTime.Location = new Point(111, 177);
            this.dptSerEndTime.Name = "dptSerEndTime";
            this.dptSerEndTime.Size = new Size(200, 21);
            this.dptSerEndTime.TabIndex = 7;
            this.dptSerEndTime.ValueChanged += new EventHandler(this.dptSerEndTime_ValueChanged);
            // 
            // dptSerBeginTime
            // 
            this.dptSerBeginTime.Location = new Point(111, 139);
            this.dptSerBeginTime.Name = "dptSerBeginTime";
            this.dptSerBeginTime.Size = new Size(200, 21);
            this.dptSerBeginTime.TabIndex = 6;
            this.dptSerBeginTime.ValueChanged += new EventHandler(this.dptSerBeginTime_ValueChanged);
            // 
            // cmbOprType
            // 
            this.cmbOprType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOprType.FormattingEnabled = true;
            this.cmbOprType.Items.AddRange(new object[] {
            "",
            "分配",
            "发售",
            "退卡",
            "开卡",
            "生成卡",
            "报废卡",
            "禁用卡",
            "启用卡"});
            this.cmbOprType.Location = new Point(111, 106);
            this.cmbOprType.Name = "cmbOprType";
            this.cmbOprType.Size = new Size(200, 20);
            this.cmbOprType.TabIndex = 5;
            // 
            // lblOprType
            // 
            this.lblOprType.AutoSize = true;
            this.lblOprType.Location = new Point(52, 109);
            this.lblOprType.Name = "lblOprType";
            this.lblOprType.Size = new Size(53, 12);
            this.lblOprType.TabIndex = 4;
            this.lblOprType.Text = "操作类型";
            // 
            // lblOperateEndTime
            // 
            this.lblOperateEndTime.AutoSize = true;
            this.lblOperateEndTime.Location = new Point(28, 181);
            this.lblOperateEndTime.Name = "lblOperateEndTime";
            this.lblOperateEndTime.Size = new Size(77, 12);
            this.lblOperateEndTime.TabIndex = 3;
            this.lblOperateEndTime.Text = "查询结束时间";
            // 
            // lblOperateBeginTime
            // 
            this.lblOperateBeginTime.AutoSize = true;
            this.lblOperateBeginTime.Location = new Point(28, 143);
            this.lblOperateBeginTime.Name = "lblOperateBeginTime";
            this.lblOperateBeginTime.Size = new Size(77, 12);
            this.lblOperateBeginTime.TabIndex = 2;
            this.lblOperateBeginTime.Text = "查询起始时间";
            // 
            // lblOprContent
            // 
            this.lblOprContent.AutoSize = true;
            this.lblOprContent.Location = new Point(52, 76);
            this.lblOprContent.Name = "lblOprContent";
            this.lblOprContent.Size = new Size(53, 12);
            this.lblOprContent.TabIndex = 1;
            this.lblOprContent.Text = "操作内容";
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new Point(64, 38);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new Size(41, 12);
            this.lblOperator.TabIndex = 0;
            this.lblOperator.Text = "操作员";
            // 
            // frmSerUniCardLogConditions
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(431, 293);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSerUniCardLogConditions";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "查询一卡通日志条件";
            this.Load += new EventHandler(this.frmSerUniCardLogConditions_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private void frmSerUniCardLogConditions_Load(object sender, EventArgs e)
        {

            // Without these lines the boxes would stay blank until a picker value changed, because
            // the ValueChanged handlers are what fill them.
            txtSerBeginTime.Text = dptSerBeginTime.Value.ToShortDateString() + " 00:00:00";
            txtSerEndTime.Text = dptSerEndTime.Value.ToShortDateString() + " 23:59:59";

        }

        private void dptSerBeginTime_ValueChanged(object sender, EventArgs e)
        {
            // The begin date is pinned to 00:00:00 and the end date to 23:59:59, so the range
            // covers whole days on both ends.
            txtSerBeginTime.Text = dptSerBeginTime.Value.ToShortDateString() + " 00:00:00";
        }

        private void dptSerEndTime_ValueChanged(object sender, EventArgs e)
        {
            txtSerEndTime.Text = dptSerEndTime.Value.ToShortDateString() + " 23:59:59";
        }

        /// <summary>
        /// 点击取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 点击确定按钮
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Validation must come first: SetInputInfo converts the text with Convert.ToDateTime
            // and DateTime.Parse, which throw on text that is not a date.
            if (!CheckInputInfo())
                return;
            SetInputInfo();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 检查输入框
        /// </summary>
        private Boolean CheckInputInfo()
        {
            StringBuilder strTipErrInfo = new StringBuilder();
            DateTime dtTime;
            // Both dates are checked before reporting, so one message box lists every problem at
            // once.
            if (txtSerBeginTime.Text.Trim() == "")
            {
                strTipErrInfo.Append("查询问的起始时间未选择.\n");
            }
            else if (!DateTime.TryParse(txtSerBeginTime.Text.Trim(), out dtTime))
            {
                strTipErrInfo.Append("查询的起始时间格式不正确.\n");
            }

            if (txtSerEndTime.Text.Trim() == "")
            {
                strTipErrInfo.Append("查询的结束时间未选择.");
            }
            else if (!DateTime.TryParse(txtSerEndTime.Text.Trim(), out dtTime))
            {
                strTipErrInfo.Append("查询的结束时间格式不正确.");
            }

            if (strTipErrInfo.ToString() != "")
            {
                MessageBox.Show(strTipErrInfo.ToString());
                return false;
            }
            return true;

        }

        /// <summary>
        /// 根据输入框内容设置查询条件
        /// </summary>
        private void SetInputInfo()
        {
            // Dictionary.Add throws on a duplicate key, so BaseDictKey is emptied first.
            BaseDictKey.Clear();
            if (txtOperator.Text.Trim() != "")
            {
                BaseDictKey.Add("Operator", txtOperator.Text.Trim());
                this.Operator = txtOperator.Text.Trim();
            }

            if (txtOprContent.Text.Trim() != "")
            {
                BaseDictKey.Add("OprContent", txtOprContent.Text.Trim());
                this.OprContent = txtOprContent.Text.Trim();
            }

            // The text is parsed with the current culture, the same one ToShortDateString used to
            // write it, so the two must run under one culture. CheckInputInfo has already refused
            // text that is not a date.
            BaseDictKey.Add("BeginTime", Convert.ToDateTime(txtSerBeginTime.Text.Trim()));
            BaseDictKey.Add("EndTime", Convert.ToDateTime(txtSerEndTime.Text.Trim()));

            // These parse the same text as the dictionary entries above, so the fields and the
            // BaseDictKey values hold equal DateTime values.
            this.SerBeginTime = DateTime.Parse(txtSerBeginTime.Text.Trim());
            this.SerEndTime = DateTime.Parse(txtSerEndTime.Text.Trim());

            // The blank first combo item means no type filter: no "OprType" key is added and the
            // OprType field keeps its old value.
            if (cmbOprType.Text.Trim() != "")
            {
                switch (cmbOprType.Text.Trim())
                {
                    #region 操作类型
					// Each label maps to a fixed code, for example "发售" gives 500 and "分配" gives
					// 800.
					case "生成卡":
                        OprType = 100;
						break;
					case "报废卡":
                        OprType = 200;
						break;
					case "禁用卡":
                        OprType = 300;
						break;
					case "启用卡":
                        OprType = 400;
						break;
					case "发售":
                        OprType = 500;
						break;
					case "退卡":
                        OprType = 600;
						break;
					case "开卡":
                        OprType = 700;
						break;
					case "分配":
                        OprType = 800;
						break;		
                    #endregion
                    default:
                        OprType = 0;
                        break;
                }
                // The key is added only when a type was chosen, so the receiving side must treat a
                // missing "OprType" as no filter.
                BaseDictKey.Add("OprType", OprType);
            }
        }

        private void btnSelectSaleOrg_Click(object sender, EventArgs e)
        {
            // The search dialog is built from LogonInstance.instance.OwnerOrgObject, and only an
            // OK result copies the chosen person's Name into the operator box.
            frmSearchUserAccount frmSearchUserAccount = new frmSearchUserAccount(LogonInstance.instance.OwnerOrgObject);
            frmSearchUserAccount.StartPosition = FormStartPosition.CenterScreen;
            if (frmSearchUserAccount.ShowDialog() == DialogResult.OK)
            {
                txtOperator.Text = frmSearchUserAccount.currPerson.Name;
            }
            // Forms shown with ShowDialog are not disposed when they close, so the search dialog
            // is disposed here explicitly.
            frmSearchUserAccount.Dispose();
        }
    }
}
