namespace EsalesClient.ManageUniversalCard
{
    partial class frmNewUniversalCard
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbCardType = new System.Windows.Forms.ComboBox();
            this.lblCardType = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txbOrg = new System.Windows.Forms.TextBox();
            this.lblOrg = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbCardNum = new System.Windows.Forms.TextBox();
            this.cmbValidityTime = new System.Windows.Forms.ComboBox();
            this.cmbFacePrice = new System.Windows.Forms.ComboBox();
            this.txbOrgNo = new System.Windows.Forms.TextBox();
            this.lblValidityTime = new System.Windows.Forms.Label();
            this.lblCardNum = new System.Windows.Forms.Label();
            this.lblFacePrice = new System.Windows.Forms.Label();
            this.lblOrgCode = new System.Windows.Forms.Label();
            this.lblRealCardType = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbRealCardType = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 336);
            this.panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(306, 283);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = " 取 消 ";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(116, 283);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = " 确 定 ";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.cmbCardType);
            this.groupBox1.Controls.Add(this.lblCardType);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txbOrg);
            this.groupBox1.Controls.Add(this.lblOrg);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txbCardNum);
            this.groupBox1.Controls.Add(this.cmbValidityTime);
            this.groupBox1.Controls.Add(this.cmbFacePrice);
            this.groupBox1.Controls.Add(this.txbOrgNo);
            this.groupBox1.Controls.Add(this.lblValidityTime);
            this.groupBox1.Controls.Add(this.lblCardNum);
            this.groupBox1.Controls.Add(this.lblFacePrice);
            this.groupBox1.Controls.Add(this.lblOrgCode);
            this.groupBox1.Location = new System.Drawing.Point(0, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(481, 261);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "设置商品基本信息";
            // 
            // cmbCardType
            // 
            this.cmbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardType.FormattingEnabled = true;
            this.cmbCardType.Location = new System.Drawing.Point(175, 190);
            this.cmbCardType.Name = "cmbCardType";
            this.cmbCardType.Size = new System.Drawing.Size(212, 20);
            this.cmbCardType.TabIndex = 16;
            this.cmbCardType.SelectedIndexChanged += new System.EventHandler(this.cmbCardType_SelectedIndexChanged);
            // 
            // lblCardType
            // 
            this.lblCardType.AutoSize = true;
            this.lblCardType.Location = new System.Drawing.Point(104, 193);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Size = new System.Drawing.Size(41, 12);
            this.lblCardType.TabIndex = 15;
            this.lblCardType.Text = "卡类型";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(364, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "元";
            // 
            // txbOrg
            // 
            this.txbOrg.Location = new System.Drawing.Point(173, 25);
            this.txbOrg.Name = "txbOrg";
            this.txbOrg.ReadOnly = true;
            this.txbOrg.Size = new System.Drawing.Size(214, 21);
            this.txbOrg.TabIndex = 13;
            // 
            // lblOrg
            // 
            this.lblOrg.AutoSize = true;
            this.lblOrg.Location = new System.Drawing.Point(104, 28);
            this.lblOrg.Name = "lblOrg";
            this.lblOrg.Size = new System.Drawing.Size(53, 12);
            this.lblOrg.TabIndex = 12;
            this.lblOrg.Text = "当前组织";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(364, 155);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "/年";
            // 
            // txbCardNum
            // 
            this.txbCardNum.Location = new System.Drawing.Point(175, 152);
            this.txbCardNum.Name = "txbCardNum";
            this.txbCardNum.Size = new System.Drawing.Size(84, 21);
            this.txbCardNum.TabIndex = 10;
            this.txbCardNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txbCardNum_KeyPress_1);
            // 
            // cmbValidityTime
            // 
            this.cmbValidityTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValidityTime.Enabled = false;
            this.cmbValidityTime.FormattingEnabled = true;
            this.cmbValidityTime.Items.AddRange(new object[] {
            "10",
            "1",
            "2",
            "3"});
            this.cmbValidityTime.Location = new System.Drawing.Point(312, 152);
            this.cmbValidityTime.Name = "cmbValidityTime";
            this.cmbValidityTime.Size = new System.Drawing.Size(46, 20);
            this.cmbValidityTime.TabIndex = 9;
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
            this.cmbFacePrice.Location = new System.Drawing.Point(173, 111);
            this.cmbFacePrice.Name = "cmbFacePrice";
            this.cmbFacePrice.Size = new System.Drawing.Size(185, 20);
            this.cmbFacePrice.TabIndex = 6;
            // 
            // txbOrgNo
            // 
            this.txbOrgNo.Location = new System.Drawing.Point(173, 67);
            this.txbOrgNo.MaxLength = 2;
            this.txbOrgNo.Name = "txbOrgNo";
            this.txbOrgNo.Size = new System.Drawing.Size(214, 21);
            this.txbOrgNo.TabIndex = 5;
            // 
            // lblValidityTime
            // 
            this.lblValidityTime.AutoSize = true;
            this.lblValidityTime.Location = new System.Drawing.Point(265, 155);
            this.lblValidityTime.Name = "lblValidityTime";
            this.lblValidityTime.Size = new System.Drawing.Size(41, 12);
            this.lblValidityTime.TabIndex = 4;
            this.lblValidityTime.Text = "有效期";
            // 
            // lblCardNum
            // 
            this.lblCardNum.AutoSize = true;
            this.lblCardNum.Location = new System.Drawing.Point(104, 155);
            this.lblCardNum.Name = "lblCardNum";
            this.lblCardNum.Size = new System.Drawing.Size(53, 12);
            this.lblCardNum.TabIndex = 3;
            this.lblCardNum.Text = "卡密数量";
            // 
            // lblFacePrice
            // 
            this.lblFacePrice.AutoSize = true;
            this.lblFacePrice.Location = new System.Drawing.Point(104, 114);
            this.lblFacePrice.Name = "lblFacePrice";
            this.lblFacePrice.Size = new System.Drawing.Size(53, 12);
            this.lblFacePrice.TabIndex = 1;
            this.lblFacePrice.Text = "面值代码";
            // 
            // lblOrgCode
            // 
            this.lblOrgCode.AutoSize = true;
            this.lblOrgCode.Location = new System.Drawing.Point(104, 70);
            this.lblOrgCode.Name = "lblOrgCode";
            this.lblOrgCode.Size = new System.Drawing.Size(53, 12);
            this.lblOrgCode.TabIndex = 0;
            this.lblOrgCode.Text = "组织代码";
            // 
            // lblRealCardType
            // 
            this.lblRealCardType.AutoSize = true;
            this.lblRealCardType.Location = new System.Drawing.Point(10, 15);
            this.lblRealCardType.Name = "lblRealCardType";
            this.lblRealCardType.Size = new System.Drawing.Size(65, 12);
            this.lblRealCardType.TabIndex = 17;
            this.lblRealCardType.Text = "实物卡类型";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cmbRealCardType);
            this.panel2.Controls.Add(this.lblRealCardType);
            this.panel2.Location = new System.Drawing.Point(94, 216);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(306, 39);
            this.panel2.TabIndex = 18;
            // 
            // cmbRealCardType
            // 
            this.cmbRealCardType.FormattingEnabled = true;
            this.cmbRealCardType.Location = new System.Drawing.Point(81, 12);
            this.cmbRealCardType.Name = "cmbRealCardType";
            this.cmbRealCardType.Size = new System.Drawing.Size(212, 20);
            this.cmbRealCardType.TabIndex = 18;
            this.cmbRealCardType.SelectedIndexChanged += new System.EventHandler(this.cmbRealCardType_SelectedIndexChanged);
            // 
            // frmNewUniversalCard
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 336);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewUniversalCard";
            this.ShowInTaskbar = false;
            this.Text = "一卡通创建";
            this.Load += new System.EventHandler(this.frmNewUniversalCard_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblOrgCode;
        private System.Windows.Forms.Label lblFacePrice;
        private System.Windows.Forms.Label lblValidityTime;
        private System.Windows.Forms.Label lblCardNum;
        private System.Windows.Forms.ComboBox cmbFacePrice;
        private System.Windows.Forms.TextBox txbOrgNo;
        private System.Windows.Forms.ComboBox cmbValidityTime;
        private System.Windows.Forms.TextBox txbCardNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbOrg;
        private System.Windows.Forms.Label lblOrg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblCardType;
        private System.Windows.Forms.ComboBox cmbCardType;
        private System.Windows.Forms.Label lblRealCardType;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ComboBox cmbRealCardType;
    }
}
