namespace EsalesClient.ManageUniversalCard {
    using System;
    
    
    /// <summary>
    ///一卡通管理
    /// </summary>
    public partial class frmUniversalCard : System.Windows.Forms.Form {
        
        /// <summary>
        /// Dispose method
        /// </summary>
        /// <param name="disposing">a flag, indicating whether or not dispose components</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUniversalCard));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsdbSearch = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSNOSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbAddUniversalCard = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBindCardToArea = new System.Windows.Forms.ToolStripButton();
            this.tsdbtnBindCard = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmibtnElecCard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmibtnRealCard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmbtnRealBindB = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.ToolStrip2 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bdsUniversalCard = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigatorCountItem1 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveFirstItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem1 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem1 = new System.Windows.Forms.ToolStripButton();
            this.tsbBindsomeSaleBuss = new System.Windows.Forms.ToolStripButton();
            this.tsbRemoveBind = new System.Windows.Forms.ToolStripButton();
            this.tsbSetExpiredStatus = new System.Windows.Forms.ToolStripButton();
            this.tsbStartCard = new System.Windows.Forms.ToolStripButton();
            this.tsbAbleUni = new System.Windows.Forms.ToolStripButton();
            this.tsbDisableUni = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbNextPage = new System.Windows.Forms.ToolStripButton();
            this.tsbTestBind = new System.Windows.Forms.ToolStripButton();
            this.dgvUniversalCard = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabUniversalCard = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.colIssuerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCardPsw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFacePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBalance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIssuedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExpiredTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSaleAreaName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrdererName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerarchLog = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colCardType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRealCardType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolStrip2)).BeginInit();
            this.ToolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUniversalCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUniversalCard)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.tabUniversalCard.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsdbSearch,
            this.tsbAddUniversalCard,
            this.tsbtnBindCardToArea,
            this.tsdbtnBindCard,
            this.tsbClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(986, 35);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsdbSearch
            // 
            this.tsdbSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSearch,
            this.tsmSNOSearch});
            this.tsdbSearch.Image = ((System.Drawing.Image)(global::ManageUniversalCard.Properties.Resources.find));
            this.tsdbSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsdbSearch.Name = "tsdbSearch";
            this.tsdbSearch.Size = new System.Drawing.Size(76, 32);
            this.tsdbSearch.Text = " 查 找 ";
            // 
            // tsmSearch
            // 
            this.tsmSearch.Name = "tsmSearch";
            this.tsmSearch.Size = new System.Drawing.Size(142, 22);
            this.tsmSearch.Text = "普通查询";
            this.tsmSearch.Click += new System.EventHandler(this.tsmSearch_Click);
            // 
            // tsmSNOSearch
            // 
            this.tsmSNOSearch.Name = "tsmSNOSearch";
            this.tsmSNOSearch.Size = new System.Drawing.Size(142, 22);
            this.tsmSNOSearch.Text = "序列号段查询";
            this.tsmSNOSearch.Click += new System.EventHandler(this.tsmSNOSearch_Click);
            // 
            // tsbAddUniversalCard
            // 
            this.tsbAddUniversalCard.Image = ((System.Drawing.Image)(global::ManageUniversalCard.Properties.Resources.plus));
            this.tsbAddUniversalCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddUniversalCard.Name = "tsbAddUniversalCard";
            this.tsbAddUniversalCard.Size = new System.Drawing.Size(85, 32);
            this.tsbAddUniversalCard.Tag = "CreateUniversal";
            this.tsbAddUniversalCard.Text = "创建一卡通";
            this.tsbAddUniversalCard.Click += new System.EventHandler(this.tsbAddUniversalCard_Click);
            // 
            // tsbtnBindCardToArea
            // 
            this.tsbtnBindCardToArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnBindCardToArea.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnBindCardToArea.Image")));
            this.tsbtnBindCardToArea.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnBindCardToArea.Name = "tsbtnBindCardToArea";
            this.tsbtnBindCardToArea.Size = new System.Drawing.Size(69, 32);
            this.tsbtnBindCardToArea.Text = "分配到地区";
            this.tsbtnBindCardToArea.Click += new System.EventHandler(this.tsbtnBindCardToArea_Click);
            // 
            // tsdbtnBindCard
            // 
            this.tsdbtnBindCard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsdbtnBindCard.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmibtnElecCard,
            this.tsmibtnRealCard,
            this.tsmbtnRealBindB});
            this.tsdbtnBindCard.Image = ((System.Drawing.Image)(resources.GetObject("tsdbtnBindCard.Image")));
            this.tsdbtnBindCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsdbtnBindCard.Name = "tsdbtnBindCard";
            this.tsdbtnBindCard.Size = new System.Drawing.Size(66, 32);
            this.tsdbtnBindCard.Tag = "BindSaleOrg";
            this.tsdbtnBindCard.Text = "批量发售";
            // 
            // tsmibtnElecCard
            // 
            this.tsmibtnElecCard.Name = "tsmibtnElecCard";
            this.tsmibtnElecCard.Size = new System.Drawing.Size(148, 22);
            this.tsmibtnElecCard.Tag = "BindSaleOrg";
            this.tsmibtnElecCard.Text = "发售电子卡";
            this.tsmibtnElecCard.Click += new System.EventHandler(this.tsmibtnElecCard_Click);
            // 
            // tsmibtnRealCard
            // 
            this.tsmibtnRealCard.Name = "tsmibtnRealCard";
            this.tsmibtnRealCard.Size = new System.Drawing.Size(148, 22);
            this.tsmibtnRealCard.Tag = "BindSaleOrg";
            this.tsmibtnRealCard.Text = "发售A类实物卡";
            this.tsmibtnRealCard.Click += new System.EventHandler(this.tsmibtnRealCard_Click);
            // 
            // tsmbtnRealBindB
            // 
            this.tsmbtnRealBindB.Name = "tsmbtnRealBindB";
            this.tsmbtnRealBindB.Size = new System.Drawing.Size(148, 22);
            this.tsmbtnRealBindB.Tag = "BindSaleOrg";
            this.tsmbtnRealBindB.Text = "发售B类实物卡";
            this.tsmbtnRealBindB.Click += new System.EventHandler(this.tsmibtnRealCard_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.Image = ((System.Drawing.Image)(resources.GetObject("tsbClose.Image")));
            this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Size = new System.Drawing.Size(57, 32);
            this.tsbClose.Text = "关    闭";
            this.tsbClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // ToolStrip2
            // 
            this.ToolStrip2.AddNewItem = null;
            this.ToolStrip2.BindingSource = this.bdsUniversalCard;
            this.ToolStrip2.CountItem = this.bindingNavigatorCountItem1;
            this.ToolStrip2.DeleteItem = null;
            this.ToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorSeparator5,
            this.bindingNavigatorMoveFirstItem1,
            this.bindingNavigatorMovePreviousItem1,
            this.bindingNavigatorSeparator3,
            this.bindingNavigatorPositionItem1,
            this.bindingNavigatorCountItem1,
            this.bindingNavigatorSeparator4,
            this.bindingNavigatorMoveNextItem1,
            this.bindingNavigatorMoveLastItem1,
            this.tsbBindsomeSaleBuss,
            this.tsbRemoveBind,
            this.tsbSetExpiredStatus,
            this.tsbStartCard,
            this.tsbAbleUni,
            this.tsbDisableUni,
            this.toolStripSeparator2,
            this.tsbNextPage,
            this.tsbTestBind});
            this.ToolStrip2.Location = new System.Drawing.Point(0, 35);
            this.ToolStrip2.MoveFirstItem = this.bindingNavigatorMoveFirstItem1;
            this.ToolStrip2.MoveLastItem = this.bindingNavigatorMoveLastItem1;
            this.ToolStrip2.MoveNextItem = this.bindingNavigatorMoveNextItem1;
            this.ToolStrip2.MovePreviousItem = this.bindingNavigatorMovePreviousItem1;
            this.ToolStrip2.Name = "ToolStrip2";
            this.ToolStrip2.PositionItem = this.bindingNavigatorPositionItem1;
            this.ToolStrip2.Size = new System.Drawing.Size(986, 25);
            this.ToolStrip2.TabIndex = 6;
            this.ToolStrip2.Text = "bindingNavigator2";
            this.bdsUniversalCard.DataSource = typeof(ESalesClient.ClientFacadeLib.UniversalCard_LFacade);
            this.bdsUniversalCard.CurrentChanged += new System.EventHandler(this.bdsUniversalCard_CurrentChanged);
            // 
            // bindingNavigatorCountItem1
            // 
            this.bindingNavigatorCountItem1.Name = "bindingNavigatorCountItem1";
            this.bindingNavigatorCountItem1.Size = new System.Drawing.Size(35, 22);
            this.bindingNavigatorCountItem1.Text = "/ {0}";
            this.bindingNavigatorCountItem1.ToolTipText = "总项数";
            // 
            // bindingNavigatorSeparator5
            // 
            this.bindingNavigatorSeparator5.Name = "bindingNavigatorSeparator5";
            this.bindingNavigatorSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveFirstItem1
            // 
            this.bindingNavigatorMoveFirstItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveFirstItem1.Image")));
            this.bindingNavigatorMoveFirstItem1.Name = "bindingNavigatorMoveFirstItem1";
            this.bindingNavigatorMoveFirstItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveFirstItem1.Text = "移到第一条记录";
            // 
            // bindingNavigatorMovePreviousItem1
            // 
            this.bindingNavigatorMovePreviousItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMovePreviousItem1.Image")));
            this.bindingNavigatorMovePreviousItem1.Name = "bindingNavigatorMovePreviousItem1";
            this.bindingNavigatorMovePreviousItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMovePreviousItem1.Text = "移到上一条记录";
            // 
            // bindingNavigatorSeparator3
            // 
            this.bindingNavigatorSeparator3.Name = "bindingNavigatorSeparator3";
            this.bindingNavigatorSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorPositionItem1
            // 
            this.bindingNavigatorPositionItem1.AccessibleName = "位置";
            this.bindingNavigatorPositionItem1.AutoSize = false;
            this.bindingNavigatorPositionItem1.Name = "bindingNavigatorPositionItem1";
            this.bindingNavigatorPositionItem1.Size = new System.Drawing.Size(40, 21);
            this.bindingNavigatorPositionItem1.Text = "0";
            this.bindingNavigatorPositionItem1.ToolTipText = "当前位置";
            // 
            // bindingNavigatorSeparator4
            // 
            this.bindingNavigatorSeparator4.Name = "bindingNavigatorSeparator4";
            this.bindingNavigatorSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // bindingNavigatorMoveNextItem1
            // 
            this.bindingNavigatorMoveNextItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveNextItem1.Image")));
            this.bindingNavigatorMoveNextItem1.Name = "bindingNavigatorMoveNextItem1";
            this.bindingNavigatorMoveNextItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveNextItem1.Text = "移到下一条记录";
            // 
            // bindingNavigatorMoveLastItem1
            // 
            this.bindingNavigatorMoveLastItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem1.Image = ((System.Drawing.Image)(resources.GetObject("bindingNavigatorMoveLastItem1.Image")));
            this.bindingNavigatorMoveLastItem1.Name = "bindingNavigatorMoveLastItem1";
            this.bindingNavigatorMoveLastItem1.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem1.Size = new System.Drawing.Size(23, 22);
            this.bindingNavigatorMoveLastItem1.Text = "移到最后一条记录";
            // 
            // tsbBindsomeSaleBuss
            // 
            this.tsbBindsomeSaleBuss.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBindsomeSaleBuss.Enabled = false;
            this.tsbBindsomeSaleBuss.Image = ((System.Drawing.Image)(resources.GetObject("tsbBindsomeSaleBuss.Image")));
            this.tsbBindsomeSaleBuss.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBindsomeSaleBuss.Name = "tsbBindsomeSaleBuss";
            this.tsbBindsomeSaleBuss.Size = new System.Drawing.Size(93, 22);
            this.tsbBindsomeSaleBuss.Text = "批量绑定销售商";
            this.tsbBindsomeSaleBuss.Visible = false;
            this.tsbBindsomeSaleBuss.Click += new System.EventHandler(this.tsbBindsomeSaleBuss_Click);
            // 
            // tsbRemoveBind
            // 
            this.tsbRemoveBind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbRemoveBind.Image = ((System.Drawing.Image)(resources.GetObject("tsbRemoveBind.Image")));
            this.tsbRemoveBind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemoveBind.Name = "tsbRemoveBind";
            this.tsbRemoveBind.Size = new System.Drawing.Size(57, 22);
            this.tsbRemoveBind.Tag = "RemoveBindSaleOrg";
            this.tsbRemoveBind.Text = "批量退卡";
            this.tsbRemoveBind.Click += new System.EventHandler(this.tsbRemoveBind_Click);
            // 
            // tsbSetExpiredStatus
            // 
            this.tsbSetExpiredStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSetExpiredStatus.Image = ((System.Drawing.Image)(resources.GetObject("tsbSetExpiredStatus.Image")));
            this.tsbSetExpiredStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetExpiredStatus.Name = "tsbSetExpiredStatus";
            this.tsbSetExpiredStatus.Size = new System.Drawing.Size(45, 22);
            this.tsbSetExpiredStatus.Tag = "ScrappedUni";
            this.tsbSetExpiredStatus.Text = "报废卡";
            this.tsbSetExpiredStatus.Click += new System.EventHandler(this.tsbSetExpiredStatus_Click);
            // 
            // tsbStartCard
            // 
            this.tsbStartCard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbStartCard.Image = ((System.Drawing.Image)(resources.GetObject("tsbStartCard.Image")));
            this.tsbStartCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStartCard.Name = "tsbStartCard";
            this.tsbStartCard.Size = new System.Drawing.Size(33, 22);
            this.tsbStartCard.Tag = "StartCard";
            this.tsbStartCard.Text = "开卡";
            this.tsbStartCard.Visible = false;
            this.tsbStartCard.Click += new System.EventHandler(this.tsbStartCard_Click);
            // 
            // tsbAbleUni
            // 
            this.tsbAbleUni.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAbleUni.Image = ((System.Drawing.Image)(resources.GetObject("tsbAbleUni.Image")));
            this.tsbAbleUni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAbleUni.Name = "tsbAbleUni";
            this.tsbAbleUni.Size = new System.Drawing.Size(45, 22);
            this.tsbAbleUni.Tag = "AbleCard";
            this.tsbAbleUni.Text = "启用卡";
            this.tsbAbleUni.Click += new System.EventHandler(this.tsbAbleUni_Click);
            // 
            // tsbDisableUni
            // 
            this.tsbDisableUni.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbDisableUni.Image = ((System.Drawing.Image)(resources.GetObject("tsbDisableUni.Image")));
            this.tsbDisableUni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDisableUni.Name = "tsbDisableUni";
            this.tsbDisableUni.Size = new System.Drawing.Size(45, 22);
            this.tsbDisableUni.Tag = "DisableCard";
            this.tsbDisableUni.Text = "禁用卡";
            this.tsbDisableUni.Click += new System.EventHandler(this.tsbDisableUni_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbNextPage
            // 
            this.tsbNextPage.Enabled = false;
            this.tsbNextPage.Image = ((System.Drawing.Image)(resources.GetObject("tsbNextPage.Image")));
            this.tsbNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNextPage.Name = "tsbNextPage";
            this.tsbNextPage.Size = new System.Drawing.Size(61, 22);
            this.tsbNextPage.Text = "下一页";
            this.tsbNextPage.Click += new System.EventHandler(this.tsbNextPage_Click);
            // 
            // tsbTestBind
            // 
            this.tsbTestBind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTestBind.Image = ((System.Drawing.Image)(resources.GetObject("tsbTestBind.Image")));
            this.tsbTestBind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTestBind.Name = "tsbTestBind";
            this.tsbTestBind.Size = new System.Drawing.Size(57, 22);
            this.tsbTestBind.Text = "测试绑定";
            this.tsbTestBind.Visible = false;
            this.tsbTestBind.Click += new System.EventHandler(this.tsbTestBind_Click);
            // 
            // dgvUniversalCard
            // 
            this.dgvUniversalCard.AllowUserToAddRows = false;
            this.dgvUniversalCard.AllowUserToDeleteRows = false;
            this.dgvUniversalCard.AutoGenerateColumns = false;
            this.dgvUniversalCard.BackgroundColor = System.Drawing.SystemColors.Info;
            this.dgvUniversalCard.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvUniversalCard.ColumnHeadersHeight = 26;
            this.dgvUniversalCard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIssuerName,
            this.colSNo,
            this.colCardNo,
            this.colCardPsw,
            this.colFacePrice,
            this.colBalance,
            this.colIssuedTime,
            this.colExpiredTime,
            this.colSaleAreaName,
            this.colOrdererName,
            this.colStatus,
            this.colSerarchLog,
            this.colCardType,
            this.colRealCardType});
            this.dgvUniversalCard.DataSource = this.bdsUniversalCard;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUniversalCard.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUniversalCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUniversalCard.Location = new System.Drawing.Point(3, 3);
            this.dgvUniversalCard.Name = "dgvUniversalCard";
            this.dgvUniversalCard.RowHeadersWidth = 25;
            this.dgvUniversalCard.RowTemplate.Height = 23;
            this.dgvUniversalCard.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUniversalCard.Size = new System.Drawing.Size(972, 397);
            this.dgvUniversalCard.TabIndex = 7;
            this.dgvUniversalCard.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvUniversalCard_CellFormatting);
            this.dgvUniversalCard.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUniversalCard_CellClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.statusStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 488);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(986, 22);
            this.statusStrip1.TabIndex = 8;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // tabUniversalCard
            // 
            this.tabUniversalCard.Controls.Add(this.tabPage1);
            this.tabUniversalCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabUniversalCard.Location = new System.Drawing.Point(0, 60);
            this.tabUniversalCard.Name = "tabUniversalCard";
            this.tabUniversalCard.SelectedIndex = 0;
            this.tabUniversalCard.Size = new System.Drawing.Size(986, 428);
            this.tabUniversalCard.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvUniversalCard);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(978, 403);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "一卡通列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // colIssuerName
            // 
            this.colIssuerName.DataPropertyName = "IssuerName";
            this.colIssuerName.HeaderText = "发行商";
            this.colIssuerName.Name = "colIssuerName";
            this.colIssuerName.ReadOnly = true;
            // 
            // colSNo
            // 
            this.colSNo.DataPropertyName = "SNo";
            this.colSNo.HeaderText = "序列号";
            this.colSNo.Name = "colSNo";
            this.colSNo.ReadOnly = true;
            this.colSNo.Width = 120;
            // 
            // colCardNo
            // 
            this.colCardNo.DataPropertyName = "CardNo";
            this.colCardNo.HeaderText = "卡号";
            this.colCardNo.Name = "colCardNo";
            this.colCardNo.ReadOnly = true;
            this.colCardNo.Width = 90;
            // 
            // colCardPsw
            // 
            this.colCardPsw.DataPropertyName = "CardPsw";
            this.colCardPsw.HeaderText = "卡密";
            this.colCardPsw.Name = "colCardPsw";
            this.colCardPsw.ReadOnly = true;
            this.colCardPsw.Visible = false;
            this.colCardPsw.Width = 70;
            // 
            // colFacePrice
            // 
            this.colFacePrice.DataPropertyName = "ParValue";
            this.colFacePrice.HeaderText = "面 值";
            this.colFacePrice.Name = "colFacePrice";
            this.colFacePrice.ReadOnly = true;
            this.colFacePrice.Width = 50;
            // 
            // colBalance
            // 
            this.colBalance.DataPropertyName = "Balance";
            this.colBalance.HeaderText = "余 额";
            this.colBalance.Name = "colBalance";
            this.colBalance.ReadOnly = true;
            this.colBalance.Width = 50;
            // 
            // colIssuedTime
            // 
            this.colIssuedTime.DataPropertyName = "IssuedTime";
            this.colIssuedTime.HeaderText = "生成时间";
            this.colIssuedTime.Name = "colIssuedTime";
            this.colIssuedTime.ReadOnly = true;
            this.colIssuedTime.Width = 80;
            // 
            // colExpiredTime
            // 
            this.colExpiredTime.DataPropertyName = "ExpiredTime";
            this.colExpiredTime.HeaderText = "过期时间";
            this.colExpiredTime.Name = "colExpiredTime";
            this.colExpiredTime.ReadOnly = true;
            this.colExpiredTime.Width = 80;
            // 
            // colSaleAreaName
            // 
            this.colSaleAreaName.DataPropertyName = "SaleAreaName";
            this.colSaleAreaName.HeaderText = "销售地区";
            this.colSaleAreaName.Name = "colSaleAreaName";
            this.colSaleAreaName.ReadOnly = true;
            this.colSaleAreaName.Width = 60;
            // 
            // colOrdererName
            // 
            this.colOrdererName.DataPropertyName = "OrdererName";
            this.colOrdererName.HeaderText = "销售商";
            this.colOrdererName.Name = "colOrdererName";
            this.colOrdererName.ReadOnly = true;
            this.colOrdererName.Width = 80;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "状 态";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Width = 120;
            // 
            // colSerarchLog
            // 
            this.colSerarchLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colSerarchLog.HeaderText = "操作记录";
            this.colSerarchLog.Name = "colSerarchLog";
            this.colSerarchLog.ReadOnly = true;
            this.colSerarchLog.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSerarchLog.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colSerarchLog.Text = "...";
            this.colSerarchLog.UseColumnTextForButtonValue = true;
            this.colSerarchLog.Width = 60;
            // 
            // colCardType
            // 
            this.colCardType.DataPropertyName = "CardTypeName";
            this.colCardType.HeaderText = "卡类型";
            this.colCardType.Name = "colCardType";
            this.colCardType.ReadOnly = true;
            this.colCardType.Width = 60;
            // 
            // colRealCardType
            // 
            this.colRealCardType.DataPropertyName = "ReadCardTypeName";
            this.colRealCardType.HeaderText = "卡种类";
            this.colRealCardType.Name = "colRealCardType";
            this.colRealCardType.ReadOnly = true;
            // 
            // frmUniversalCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(986, 510);
            this.Controls.Add(this.tabUniversalCard);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ToolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmUniversalCard";
            this.ShowInTaskbar = false;
            this.Text = "一卡通";
            this.Load += new System.EventHandler(this.frmUniversalCard_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmUniversalCard_Paint);
            this.Shown += new System.EventHandler(this.frmUniversalCard_Shown);
            this.VisibleChanged += new System.EventHandler(this.frmUniversalCard_VisibleChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolStrip2)).EndInit();
            this.ToolStrip2.ResumeLayout(false);
            this.ToolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUniversalCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUniversalCard)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabUniversalCard.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.BindingNavigator ToolStrip2;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem1;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator5;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem1;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator3;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem1;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator4;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem1;
        private System.Windows.Forms.ToolStripButton tsbNextPage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbAddUniversalCard;
        private System.Windows.Forms.DataGridView dgvUniversalCard;
        private System.Windows.Forms.BindingSource bdsUniversalCard;
        private System.Windows.Forms.ToolStripButton tsbBindsomeSaleBuss;
        private System.Windows.Forms.ToolStripButton tsbSetExpiredStatus;
        private System.Windows.Forms.ToolStripButton tsbRemoveBind;
        private System.Windows.Forms.ToolStripButton tsbStartCard;
        private System.Windows.Forms.ToolStripButton tsbAbleUni;
        private System.Windows.Forms.ToolStripButton tsbDisableUni;
        private System.Windows.Forms.ToolStripButton tsbTestBind;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TabControl tabUniversalCard;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripDropDownButton tsdbSearch;
        private System.Windows.Forms.ToolStripMenuItem tsmSearch;
        private System.Windows.Forms.ToolStripMenuItem tsmSNOSearch;
        private System.Windows.Forms.ToolStripDropDownButton tsdbtnBindCard;
        private System.Windows.Forms.ToolStripMenuItem tsmibtnElecCard;
        private System.Windows.Forms.ToolStripMenuItem tsmibtnRealCard;
        private System.Windows.Forms.ToolStripButton tsbtnBindCardToArea;
        private System.Windows.Forms.ToolStripMenuItem tsmbtnRealBindB;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIssuerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardPsw;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFacePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBalance;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIssuedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExpiredTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSaleAreaName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrdererName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewButtonColumn colSerarchLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCardType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRealCardType;
    }
}
