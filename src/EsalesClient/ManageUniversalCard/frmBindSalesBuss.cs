/*
 * A modal dialog that collects a sales organization, a card face value and a quantity for batch
 * binding, then confirms the request with the user. Picking an organization and a face value
 * triggers a stock query whose result fills the read-only unbound count box. OK runs validation,
 * then compares the requested quantity with that count before setting DialogResult.OK. The caller
 * reads the chosen organization, face value and quantity from the public fields. The organization
 * must be chosen before any count query, because the query uses its ObjectID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ESalesClient.ClientFacadeLib;
using ESalesClient.PublicService;
using CommonFacade;

namespace EsalesClient.ManageUniversalCard
{
    public class frmBindSalesBuss : Form
    {
        /// <summary>
        /// Results for the caller. They are valid only after the dialog returns OK.
        /// </summary>
        public Organization_LFacade BindSalesAreaOrg;
        private Panel panel1;
        private Label lblBindNum;
        private Label lblFacePrice;
        private Label lblbindSalesBuss;
        private Button btnCancel;
        private Button btnOK;
        private TextBox txtBindNum;
        private ComboBox cmbFacePrice;
        private TextBox txtSalesBuss;
        private Button btnSelectSaleOrg;
        private TextBox txtCardNum;
        private Label lblCardNum;
        private Label label1;
        public string BindFacePrice = "";
        public int BindNum = 0;
        /// <summary>
        /// Unbound card count from the latest stock query. btnOK compares it with BindNum.
        /// </summary>
        public int iCardNum = 0;
        private IContainer components = null;

        public frmBindSalesBuss()
        {
            InitializeComponent();
        }

        private void frmBindSalesBuss_Load(object sender, EventArgs e)
        {
            // This raises SelectedValueChanged, but no organization has been chosen yet, so no
            // query runs.
            this.cmbFacePrice.SelectedIndex = 0;
        }

        private void btnSelectSaleOrg_Click(object sender, EventArgs e)
        {
            EsalesClient.CommonUIManage.frmSelectChildrenOrganization children = TFormManage.GetInstance.CreateMyDialog(this, typeof(EsalesClient.CommonUIManage.frmSelectChildrenOrganization), new object[] { LogonInstance.instance.OwnerOrgObject, false, default(CategoryType), true, true, "" }) as EsalesClient.CommonUIManage.frmSelectChildrenOrganization;
            if (children.ShowDialog(this) == DialogResult.OK)
            {
                this.BindSalesAreaOrg = children.SelectOrg;
                // The Tag holds the organization so that btnOK can read its AreaRegionName.
                this.txtSalesBuss.Tag = this.BindSalesAreaOrg;
                this.txtSalesBuss.Text = this.BindSalesAreaOrg.Name;
                // The count is refreshed here as well as on a face value change, because either
                // input can change last.
                if (cmbFacePrice.Text.Trim() != "")
                {
                    this.txtCardNum.Text = GetCardNumWithFacePrice().ToString();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.CheckInputInfo())
            {
                // A stored count of zero blocks binding outright, whatever quantity was entered.
                if (int.Parse(this.txtCardNum.Text.Trim()) == 0)
                {
                    MessageBox.Show((txtSalesBuss.Tag as Organization_LFacade).AreaRegionName + this.BindFacePrice + "元卡没有足够的库存绑定");
                    return;
                }
                // With 30 unbound and 50 requested, the user is asked whether to continue with
                // fewer. Cancel keeps the dialog open.
                if (this.iCardNum < this.BindNum)
                {
                    if (MessageBox.Show("未绑定数量只有" + this.iCardNum.ToString()+ "条,不足" + this.BindNum.ToString()+ "条.是否继续.", "未绑数量不足提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                else
                {
                    if (MessageBox.Show("您是否要执行绑定", "绑定提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                this.DialogResult = DialogResult.OK;
            }
        }

        private bool CheckInputInfo()
        {
            bool noSalesBuss = false;
            bool noFacePrice = false;
            bool noBindNum = false;
            bool badBindNum = false;
            if (this.txtSalesBuss.Text == "")
            {
                noSalesBuss = true;
            }
            if (this.cmbFacePrice.Text == "")
            {
                noFacePrice = true;
            }
            else
            {
                // BindFacePrice is filled here, so btnOK's stock message can only show it after
                // this check has run.
                this.BindFacePrice = this.cmbFacePrice.Text;
            }
            if (this.txtBindNum.Text == "")
            {
                noBindNum = true;
            }
            else if (!int.TryParse(this.txtBindNum.Text.Trim(), out this.BindNum))
            {
                badBindNum = true;
            }
            // This runs even when the box is empty, so an empty entry reports both the missing and
            // the invalid messages. It also rejects "0" and "007", although TryParse accepts the
            // latter.
            if (!this.isNumberR(this.txtBindNum.Text.Trim()))
            {
                badBindNum = true;
            }
            if (!noSalesBuss && !noFacePrice && !noBindNum && !badBindNum)
            {
                return true;
            }
            StringBuilder builder = new StringBuilder();
            if (noSalesBuss)
            {
                builder.Append("未指定销售商，请选择销售商\n");
            }
            if (noFacePrice)
            {
                builder.Append("未选择面值，请选择面值\n");
            }
            if (noBindNum)
            {
                builder.Append("未输入绑定数量，请输入绑定数量\n");
            }
            if (badBindNum)
            {
                builder.Append("输入的卡数量不是正整数，请重新输入完，在重试");
            }
            MessageBox.Show(builder.ToString(), "输入信息不完整提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return false;
        }

        public bool isNumberR(string lstr)
        {
            // This accepts only a positive integer with no leading zero, such as "12". "0", "012"
            // and "" all fail.
            return Regex.IsMatch(lstr, @"^[1-9]\d*$");
        }

        private void txtBindNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digit keys and backspace get through. Setting KeyChar to '\0' swallows the key.
            // CheckInputInfo still validates the final text.
            if (!System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), @"^\d*$") && e.KeyChar != '\b')
            {
                e.KeyChar = '\0';
            }
        }

        private int GetCardNumWithFacePrice()
        {
            // The face text, such as "50", becomes 50m. The query is scoped by the logged-in owner
            // organization and the chosen sales organization.
            iCardNum = UniversalCard_LFacade.GetCardNumForFacePrice(Convert.ToDecimal(this.cmbFacePrice.Text.Trim()), LogonInstance.instance.OwnerOrgObject.ObjectID, this.BindSalesAreaOrg.ObjectID);
            return iCardNum;
        }

        private void cmbFacePrice_SelectedValueChanged(object sender, EventArgs e)
        {
            // Both inputs are needed, since the query uses the chosen organization's ObjectID.
            if (this.txtSalesBuss.Text.Trim() != "")
            {
                if (this.cmbFacePrice.Text.Trim() != "")
                {
                    this.txtCardNum.Text = GetCardNumWithFacePrice().ToString();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with fixed face values from 5 to 500. Enter maps to OK, so validation
        /// runs, and Escape maps to Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBindSalesBuss));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBindNum = new System.Windows.Forms.Label();
            this.txtBindNum = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCardNum = new System.Windows.Forms.TextBox();
            this.btnSelectSaleOrg = new System.Windows.Forms.Button();
            this.lblCardNum = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbFacePrice = new System.Windows.Forms.ComboBox();
            this.txtSalesBuss = new System.Windows.Forms.TextBox();
            this.lblFacePrice = new System.Windows.Forms.Label();
            this.lblbindSalesBuss = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.lblBindNum);
            this.panel1.Controls.Add(this.txtBindNum);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtCardNum);
            this.panel1.Controls.Add(this.btnSelectSaleOrg);
            this.panel1.Controls.Add(this.lblCardNum);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.cmbFacePrice);
            this.panel1.Controls.Add(this.txtSalesBuss);
            this.panel1.Controls.Add(this.lblFacePrice);
            this.panel1.Controls.Add(this.lblbindSalesBuss);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 281);
            this.panel1.TabIndex = 0;
            this.lblBindNum.AutoSize = true;
            this.lblBindNum.Location = new System.Drawing.Point(39, 124);
            this.lblBindNum.Name = "lblBindNum";
            this.lblBindNum.Size = new System.Drawing.Size(65, 12);
            this.lblBindNum.TabIndex = 2;
            this.lblBindNum.Text = "绑定的数量";
            this.txtBindNum.Location = new System.Drawing.Point(110, 121);
            this.txtBindNum.Name = "txtBindNum";
            this.txtBindNum.Size = new System.Drawing.Size(166, 21);
            this.txtBindNum.TabIndex = 5;
            this.txtBindNum.KeyPress += new KeyPressEventHandler(this.txtBindNum_KeyPress);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(278, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 21;
            this.label1.Text = "元";
            this.txtCardNum.Location = new System.Drawing.Point(110, 165);
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.ReadOnly = true;
            this.txtCardNum.Size = new System.Drawing.Size(166, 21);
            this.txtCardNum.TabIndex = 20;
            this.btnSelectSaleOrg.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelectSaleOrg.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnSelectSaleOrg.BackgroundImage");
            this.btnSelectSaleOrg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectSaleOrg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelectSaleOrg.Location = new System.Drawing.Point(274, 35);
            this.btnSelectSaleOrg.Name = "btnSelectSaleOrg";
            this.btnSelectSaleOrg.Size = new System.Drawing.Size(21, 21);
            this.btnSelectSaleOrg.TabIndex = 18;
            this.btnSelectSaleOrg.UseVisualStyleBackColor = false;
            this.btnSelectSaleOrg.Click += new System.EventHandler(this.btnSelectSaleOrg_Click);
            this.lblCardNum.AutoSize = true;
            this.lblCardNum.Location = new System.Drawing.Point(39, 168);
            this.lblCardNum.Name = "lblCardNum";
            this.lblCardNum.Size = new System.Drawing.Size(65, 12);
            this.lblCardNum.TabIndex = 19;
            this.lblCardNum.Text = "未绑定数量";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(220, 229);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = " 取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOK.Location = new System.Drawing.Point(54, 229);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = " 确 定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            this.cmbFacePrice.Location = new System.Drawing.Point(110, 76);
            this.cmbFacePrice.Name = "cmbFacePrice";
            this.cmbFacePrice.Size = new System.Drawing.Size(166, 20);
            this.cmbFacePrice.TabIndex = 4;
            this.cmbFacePrice.SelectedValueChanged += new System.EventHandler(this.cmbFacePrice_SelectedValueChanged);
            this.txtSalesBuss.Location = new System.Drawing.Point(110, 35);
            this.txtSalesBuss.Name = "txtSalesBuss";
            this.txtSalesBuss.ReadOnly = true;
            this.txtSalesBuss.Size = new System.Drawing.Size(166, 21);
            this.txtSalesBuss.TabIndex = 3;
            this.lblFacePrice.AutoSize = true;
            this.lblFacePrice.Location = new System.Drawing.Point(75, 76);
            this.lblFacePrice.Name = "lblFacePrice";
            this.lblFacePrice.Size = new System.Drawing.Size(29, 12);
            this.lblFacePrice.TabIndex = 1;
            this.lblFacePrice.Text = "面值";
            this.lblbindSalesBuss.AutoSize = true;
            this.lblbindSalesBuss.Location = new System.Drawing.Point(63, 38);
            this.lblbindSalesBuss.Name = "lblbindSalesBuss";
            this.lblbindSalesBuss.Size = new System.Drawing.Size(41, 12);
            this.lblbindSalesBuss.TabIndex = 0;
            this.lblbindSalesBuss.Text = "销售商";
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 281);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBindSalesBuss";
            this.ShowInTaskbar = false;
            this.Text = "批量绑定销售商";
            this.Load += new System.EventHandler(this.frmBindSalesBuss_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
