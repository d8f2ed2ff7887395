namespace EsalesClient.ManageUniversalCard
{
    partial class frmSelOutputDataField
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grbDataField = new System.Windows.Forms.GroupBox();
            this.chkCardType = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txbEnterPWD = new System.Windows.Forms.TextBox();
            this.lblEnterPWD = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.txbPWD = new System.Windows.Forms.TextBox();
            this.lblOpenPwd = new System.Windows.Forms.Label();
            this.chkExpiredTime = new System.Windows.Forms.CheckBox();
            this.chkIssuedTime = new System.Windows.Forms.CheckBox();
            this.chkFaceMoney = new System.Windows.Forms.CheckBox();
            this.chkSaleOrg = new System.Windows.Forms.CheckBox();
            this.chkSalesArea = new System.Windows.Forms.CheckBox();
            this.chkIssuerOrg = new System.Windows.Forms.CheckBox();
            this.chkPWD = new System.Windows.Forms.CheckBox();
            this.chkCardNO = new System.Windows.Forms.CheckBox();
            this.chkSNO = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.grbDataField.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 313);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(403, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grbDataField);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 313);
            this.panel1.TabIndex = 1;
            // 
            // grbDataField
            // 
            this.grbDataField.Controls.Add(this.chkCardType);
            this.grbDataField.Controls.Add(this.btnCancel);
            this.grbDataField.Controls.Add(this.txbEnterPWD);
            this.grbDataField.Controls.Add(this.lblEnterPWD);
            this.grbDataField.Controls.Add(this.btnOK);
            this.grbDataField.Controls.Add(this.txbPWD);
            this.grbDataField.Controls.Add(this.lblOpenPwd);
            this.grbDataField.Controls.Add(this.chkExpiredTime);
            this.grbDataField.Controls.Add(this.chkIssuedTime);
            this.grbDataField.Controls.Add(this.chkFaceMoney);
            this.grbDataField.Controls.Add(this.chkSaleOrg);
            this.grbDataField.Controls.Add(this.chkSalesArea);
            this.grbDataField.Controls.Add(this.chkIssuerOrg);
            this.grbDataField.Controls.Add(this.chkPWD);
            this.grbDataField.Controls.Add(this.chkCardNO);
            this.grbDataField.Controls.Add(this.chkSNO);
            this.grbDataField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbDataField.Location = new System.Drawing.Point(0, 0);
            this.grbDataField.Name = "grbDataField";
            this.grbDataField.Size = new System.Drawing.Size(403, 313);
            this.grbDataField.TabIndex = 0;
            this.grbDataField.TabStop = false;
            this.grbDataField.Text = "数据字段";
            // 
            // chkCardType
            // 
            this.chkCardType.AutoSize = true;
            this.chkCardType.Location = new System.Drawing.Point(300, 83);
            this.chkCardType.Name = "chkCardType";
            this.chkCardType.Size = new System.Drawing.Size(60, 16);
            this.chkCardType.TabIndex = 15;
            this.chkCardType.Tag = "卡类型";
            this.chkCardType.Text = "卡类型";
            this.chkCardType.UseVisualStyleBackColor = true;
            this.chkCardType.CheckedChanged += new System.EventHandler(this.chkSNO_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(256, 263);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txbEnterPWD
            // 
            this.txbEnterPWD.Location = new System.Drawing.Point(152, 207);
            this.txbEnterPWD.Name = "txbEnterPWD";
            this.txbEnterPWD.PasswordChar = '*';
            this.txbEnterPWD.Size = new System.Drawing.Size(166, 21);
            this.txbEnterPWD.TabIndex = 13;
            this.txbEnterPWD.Text = "EXCEL_PASSWORD_PLACEHOLDER";
            this.txbEnterPWD.Visible = false;
            // 
            // lblEnterPWD
            // 
            this.lblEnterPWD.AutoSize = true;
            this.lblEnterPWD.Location = new System.Drawing.Point(87, 210);
            this.lblEnterPWD.Name = "lblEnterPWD";
            this.lblEnterPWD.Size = new System.Drawing.Size(53, 12);
            this.lblEnterPWD.TabIndex = 12;
            this.lblEnterPWD.Text = "确认密码";
            this.lblEnterPWD.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(59, 263);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "确 定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txbPWD
            // 
            this.txbPWD.Location = new System.Drawing.Point(152, 173);
            this.txbPWD.Name = "txbPWD";
            this.txbPWD.PasswordChar = '*';
            this.txbPWD.Size = new System.Drawing.Size(166, 21);
            this.txbPWD.TabIndex = 10;
            this.txbPWD.Text = "EXCEL_PASSWORD_PLACEHOLDER";
            this.txbPWD.Visible = false;
            // 
            // lblOpenPwd
            // 
            this.lblOpenPwd.AutoSize = true;
            this.lblOpenPwd.Location = new System.Drawing.Point(57, 176);
            this.lblOpenPwd.Name = "lblOpenPwd";
            this.lblOpenPwd.Size = new System.Drawing.Size(83, 12);
            this.lblOpenPwd.TabIndex = 9;
            this.lblOpenPwd.Text = "打开Excel密码";
            this.lblOpenPwd.Visible = false;
            // 
            // chkExpiredTime
            // 
            this.chkExpiredTime.AutoSize = true;
            this.chkExpiredTime.Checked = true;
            this.chkExpiredTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExpiredTime.Location = new System.Drawing.Point(143, 125);
            this.chkExpiredTime.Name = "chkExpiredTime";
            this.chkExpiredTime.Size = new System.Drawing.Size(72, 16);
            this.chkExpiredTime.TabIndex = 8;
            this.chkExpiredTime.Tag = "过期时间";
            this.chkExpiredTime.Text = "过期时间";
            this.chkExpiredTime.UseVisualStyleBackColor = true;
            this.chkExpiredTime.CheckedChanged += new System.EventHandler(this.chkSNO_CheckedChanged);
            // 
            // chkIssuedTime
            // 
            this.chkIssuedTime.AutoSize = true;
            this.chkIssuedTime.Checked = true;
            this.chkIssuedTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIssuedTime.Location = new System.Drawing.Point(59, 125);
            this.chkIssuedTime.Name = "chkIssuedTime";
            this.chkIssuedTime.Size = new System.Drawing.Size(72, 16);
            this.chkIssuedTime.TabIndex = 7;
            this.chkIssuedTime.Tag = "发行时间";
            this.chkIssuedTime.Text = "发行时间";
            this.chkIssuedTime.UseVisualStyleBackColor = true;
            this.chkIssuedTime.CheckedChanged += new System.EventHandler(this.chkSNO_CheckedChanged);
            // 
            // chkFaceMoney
            // 
            this.chkFaceMoney.AutoSize = true;
            this.chkFaceMoney.Checked = true;
            this.chkFaceMoney.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFaceMoney.Location = new System.Drawing.Point(59, 83);
            this.chkFaceMoney.Name = "chkFaceMoney";
            this.chkFaceMoney.Size = new System.Drawing.Size(48, 16);
            this.chkFaceMoney.TabIndex = 6;
            this.chkFaceMoney.Tag = "面值";
            this.chkFaceMoney.Text = "面值";
            this.chkFaceMoney.UseVisualStyleBackColor = true;
            this.chkFaceMoney.CheckedChanged += new System.EventHandler(this.chkSNO_CheckedChanged);
            // 
            // chkSaleOrg
            // 
            this.chkSaleOrg.AutoSize = true;
            this.chkSaleOrg.Location = new System.Drawing.Point(223, 83);
            this.chkSaleOrg.Name = "chkSaleOrg";
            this.chkSaleOrg.Size = new System.Drawing.Size(60, 16);
            this.chkSaleOrg.TabIndex = 5;
            this.chkSaleOrg.Tag = "销售商";
            this.chkSaleOrg.Text = "销售商";
            this.chkSaleOrg.UseVisualStyleBackColor = true;
            this.chkSaleOrg.CheckedChanged += new System.EventHandler(this.chkSNO_CheckedChanged);
            // 
            // chkSalesArea
            // 
            this.chkSalesArea.AutoSize = true;
            this.chkSalesArea.Location = new System.Drawing.Point(143, 83);
            this.chkSalesArea.Name = "chkSalesArea";
            this.chkSalesArea.Size = new System.Drawing.Size(72, 16);
            this.chkSalesArea.TabIndex = 4;
            this.chkSalesArea.Tag = "销售地区";
            this.chkSalesArea.Text = "销售地区";
            this.chkSalesArea.UseVisualStyleBackColor = true;
            this.chkSalesArea.CheckedChanged += new System.EventHandler(this.chkSNO_CheckedChanged);
            // 
            // chkIssuerOrg
            // 
            this.chkIssuerOrg.AutoSize = true;
            this.chkIssuerOrg.Checked = true;
            this.chkIssuerOrg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIssuerOrg.Location = new System.Drawing.Point(300, 37);
            this.chkIssuerOrg.Name = "chkIssuerOrg";
            this.chkIssuerOrg.Size = new System.Drawing.Size(60, 16);
            this.chkIssuerOrg.TabIndex = 3;
            this.chkIssuerOrg.Tag = "发行商";
            this.chkIssuerOrg.Text = "发行商";
            this.chkIssuerOrg.UseVisualStyleBackColor = true;
            this.chkIssuerOrg.CheckedChanged += new System.EventHandler(this.chkSNO_CheckedChanged);
            // 
            // chkPWD
            // 
            this.chkPWD.AutoSize = true;
            this.chkPWD.Checked = true;
            this.chkPWD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPWD.Location = new System.Drawing.Point(223, 37);
            this.chkPWD.Name = "chkPWD";
            this.chkPWD.Size = new System.Drawing.Size(48, 16);
            this.chkPWD.TabIndex = 2;
            this.chkPWD.Tag = "卡密";
            this.chkPWD.Text = "卡密";
            this.chkPWD.UseVisualStyleBackColor = true;
            this.chkPWD.CheckedChanged += new System.EventHandler(this.chkSNO_CheckedChanged);
            // 
            // chkCardNO
            // 
            this.chkCardNO.AutoSize = true;
            this.chkCardNO.Checked = true;
            this.chkCardNO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCardNO.Location = new System.Drawing.Point(143, 37);
            this.chkCardNO.Name = "chkCardNO";
            this.chkCardNO.Size = new System.Drawing.Size(48, 16);
            this.chkCardNO.TabIndex = 1;
            this.chkCardNO.Tag = "卡号";
            this.chkCardNO.Text = "卡号";
            this.chkCardNO.UseVisualStyleBackColor = true;
            this.chkCardNO.CheckedChanged += new System.EventHandler(this.chkSNO_CheckedChanged);
            // 
            // chkSNO
            // 
            this.chkSNO.AutoSize = true;
            this.chkSNO.Checked = true;
            this.chkSNO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSNO.Location = new System.Drawing.Point(59, 37);
            this.chkSNO.Name = "chkSNO";
            this.chkSNO.Size = new System.Drawing.Size(60, 16);
            this.chkSNO.TabIndex = 0;
            this.chkSNO.Tag = "序列号";
            this.chkSNO.Text = "序列号";
            this.chkSNO.UseVisualStyleBackColor = true;
            this.chkSNO.CheckedChanged += new System.EventHandler(this.chkSNO_CheckedChanged);
            // 
            // frmSelOutputDataField
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(403, 335);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelOutputDataField";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择要导出的字段";
            this.Load += new System.EventHandler(this.frmSelOutputDataField_Load);
            this.panel1.ResumeLayout(false);
            this.grbDataField.ResumeLayout(false);
            this.grbDataField.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grbDataField;
        private System.Windows.Forms.CheckBox chkExpiredTime;
        private System.Windows.Forms.CheckBox chkIssuedTime;
        private System.Windows.Forms.CheckBox chkFaceMoney;
        private System.Windows.Forms.CheckBox chkSaleOrg;
        private System.Windows.Forms.CheckBox chkSalesArea;
        private System.Windows.Forms.CheckBox chkIssuerOrg;
        private System.Windows.Forms.CheckBox chkPWD;
        private System.Windows.Forms.CheckBox chkCardNO;
        private System.Windows.Forms.CheckBox chkSNO;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txbPWD;
        private System.Windows.Forms.Label lblOpenPwd;
        private System.Windows.Forms.TextBox txbEnterPWD;
        private System.Windows.Forms.Label lblEnterPWD;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkCardType;
    }
}
