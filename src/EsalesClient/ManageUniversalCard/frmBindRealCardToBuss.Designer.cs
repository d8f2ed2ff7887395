namespace EsalesClient.ManageUniversalCard
{
    partial class frmBindRealCardToBuss
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtSNOTop8;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtEndSNO;
        private System.Windows.Forms.TextBox txtStartSNO;
        private System.Windows.Forms.Label lblStartSNO;
        private System.Windows.Forms.Label lblEndSNO;
        private System.Windows.Forms.ComboBox cmbCreateTime;
        private System.Windows.Forms.Label lblCreateTime;
        private System.Windows.Forms.ComboBox cmbFacePrice;
        private System.Windows.Forms.Label lblFacePrice;
        private string OrgCode = "";
        private string sFacePrice = "";
        private string sTime = "";
        /// <summary>
        /// 绑定面值
        /// </summary>
        public string BindFacePrice="";
        /// <summary>
        /// 当前起始序列号
        /// </summary>
        public string sBeginSNO="";
        /// <summary>
        /// 当前结束序列号
        /// </summary>
        public string sEndSNO="";
        /// <summary>
        /// 要绑定的营销机构
        /// </summary>
        public ESalesClient.ClientFacadeLib.Organization_LFacade BindSalesAreaOrg;
        private System.Windows.Forms.Button btnSelBussOrg;
        private System.Windows.Forms.TextBox txtBussOrg;
        private System.Windows.Forms.Label lblBussOrg;
        private System.Text.StringBuilder sSNOTop8;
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBindRealCardToBuss));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelBussOrg = new System.Windows.Forms.Button();
            this.txtBussOrg = new System.Windows.Forms.TextBox();
            this.lblBussOrg = new System.Windows.Forms.Label();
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
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSelBussOrg);
            this.panel1.Controls.Add(this.txtBussOrg);
            this.panel1.Controls.Add(this.lblBussOrg);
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
            this.panel1.Size = new System.Drawing.Size(380, 244);
            this.panel1.TabIndex = 1;
            // 
            // btnSelBussOrg
            // 
            this.btnSelBussOrg.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSelBussOrg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSelBussOrg.BackgroundImage")));
            this.btnSelBussOrg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelBussOrg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSelBussOrg.Location = new System.Drawing.Point(312, 15);
            this.btnSelBussOrg.Name = "btnSelBussOrg";
            this.btnSelBussOrg.Size = new System.Drawing.Size(21, 21);
            this.btnSelBussOrg.TabIndex = 47;
            this.btnSelBussOrg.UseVisualStyleBackColor = false;
            this.btnSelBussOrg.Click += new System.EventHandler(this.btnSelBussOrg_Click);
            // 
            // txtBussOrg
            // 
            this.txtBussOrg.Location = new System.Drawing.Point(116, 15);
            this.txtBussOrg.Name = "txtBussOrg";
            this.txtBussOrg.ReadOnly = true;
            this.txtBussOrg.Size = new System.Drawing.Size(190, 21);
            this.txtBussOrg.TabIndex = 46;
            // 
            // lblBussOrg
            // 
            this.lblBussOrg.AutoSize = true;
            this.lblBussOrg.Location = new System.Drawing.Point(69, 18);
            this.lblBussOrg.Name = "lblBussOrg";
            this.lblBussOrg.Size = new System.Drawing.Size(41, 12);
            this.lblBussOrg.TabIndex = 45;
            this.lblBussOrg.Text = "销售商";
            // 
            // txtSNOTop8
            // 
            this.txtSNOTop8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSNOTop8.Location = new System.Drawing.Point(116, 91);
            this.txtSNOTop8.Multiline = true;
            this.txtSNOTop8.Name = "txtSNOTop8";
            this.txtSNOTop8.ReadOnly = true;
            this.txtSNOTop8.Size = new System.Drawing.Size(64, 53);
            this.txtSNOTop8.TabIndex = 44;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(241, 184);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 42;
            this.btnCancel.Text = " 取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(71, 184);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 41;
            this.btnOK.Text = " 确 定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtEndSNO
            // 
            this.txtEndSNO.Location = new System.Drawing.Point(186, 123);
            this.txtEndSNO.MaxLength = 18;
            this.txtEndSNO.Name = "txtEndSNO";
            this.txtEndSNO.Size = new System.Drawing.Size(150, 21);
            this.txtEndSNO.TabIndex = 40;
            this.txtEndSNO.TextChanged += new System.EventHandler(this.txtEndSNO_TextChanged);
            // 
            // txtStartSNO
            // 
            this.txtStartSNO.Location = new System.Drawing.Point(186, 91);
            this.txtStartSNO.MaxLength = 18;
            this.txtStartSNO.Name = "txtStartSNO";
            this.txtStartSNO.Size = new System.Drawing.Size(150, 21);
            this.txtStartSNO.TabIndex = 39;
            this.txtStartSNO.TextChanged += new System.EventHandler(this.txtStartSNO_TextChanged);
            // 
            // lblStartSNO
            // 
            this.lblStartSNO.AutoSize = true;
            this.lblStartSNO.Location = new System.Drawing.Point(48, 91);
            this.lblStartSNO.Name = "lblStartSNO";
            this.lblStartSNO.Size = new System.Drawing.Size(65, 12);
            this.lblStartSNO.TabIndex = 37;
            this.lblStartSNO.Text = "起始序列号";
            // 
            // lblEndSNO
            // 
            this.lblEndSNO.AutoSize = true;
            this.lblEndSNO.Location = new System.Drawing.Point(48, 120);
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
            this.cmbCreateTime.Location = new System.Drawing.Point(244, 53);
            this.cmbCreateTime.Name = "cmbCreateTime";
            this.cmbCreateTime.Size = new System.Drawing.Size(89, 20);
            this.cmbCreateTime.TabIndex = 25;
            this.cmbCreateTime.SelectedValueChanged += new System.EventHandler(this.cmbCreateTime_SelectedValueChanged);
            // 
            // lblCreateTime
            // 
            this.lblCreateTime.AutoSize = true;
            this.lblCreateTime.Location = new System.Drawing.Point(193, 56);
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
            this.cmbFacePrice.Location = new System.Drawing.Point(116, 53);
            this.cmbFacePrice.Name = "cmbFacePrice";
            this.cmbFacePrice.Size = new System.Drawing.Size(73, 20);
            this.cmbFacePrice.TabIndex = 23;
            this.cmbFacePrice.SelectedValueChanged += new System.EventHandler(this.cmbFacePrice_SelectedValueChanged);
            // 
            // lblFacePrice
            // 
            this.lblFacePrice.AutoSize = true;
            this.lblFacePrice.Location = new System.Drawing.Point(72, 53);
            this.lblFacePrice.Name = "lblFacePrice";
            this.lblFacePrice.Size = new System.Drawing.Size(41, 12);
            this.lblFacePrice.TabIndex = 21;
            this.lblFacePrice.Text = "卡面值";
            // 
            // frmBindRealCardToBuss
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 244);
            this.Controls.Add(this.panel1);
            this.Name = "frmBindRealCardToBuss";
            this.Text = "绑定实卡到销售商";
            this.Load += new System.EventHandler(this.frmBindRealCardToBuss_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
