/*
 * Shows operation-log facades in a grid through a BindingSource. Toolbar actions query new logs,
 * view the cards of the selected log and export those cards. The constructor must call
 * InitializeComponent before setting the data source, because that method creates the
 * BindingSource. A search replaces the whole data source, and the card actions use the log at the
 * BindingSource's current position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AUSClient;
using ESalesClient.ClientFacadeLib;

namespace EsalesClient.ManageUniversalCard
{
    /// <summary>
    /// 一卡通操作记录
    /// </summary>
    public class frmUniversalCardOprLog : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton tsbSearch;
        private ToolStripButton tsbShowCards;
        private ToolStripButton tsbExport;
        private BindingSource bdsLog;
        private DataGridView dgvLog;

        /// <param name="logs">要显示的操作记录</param>
        /// <param name="card">从卡片打开时为该卡</param>
        public frmUniversalCardOprLog(AUSClientFacadeList<UniversalCardOprLog_LFacade> logs, UniversalCard_LFacade card, bool isCardLog)
        {
            InitializeComponent();
            // The card-specific title needs both the flag and a card. For example, a card with SNo
            // 123 gives a title that embeds 123; otherwise the generic title is used.
            this.Text = (isCardLog && card != null) ? "一卡通(" + card.SNo + ")的操作记录" : "一卡通操作记录";
            this.bdsLog.DataSource = logs;
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.tsbSearch = new ToolStripButton("查 询", global::ManageUniversalCard.Properties.Resources.find, this.tsbSearch_Click);
            this.tsbShowCards = new ToolStripButton("查看卡片", global::ManageUniversalCard.Properties.Resources.document, this.tsbShowCards_Click);
            this.tsbExport = new ToolStripButton("导 出", global::ManageUniversalCard.Properties.Resources.Excel, this.tsbExport_Click);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsbSearch, this.tsbShowCards, this.tsbExport });

            this.bdsLog = new BindingSource();
            this.dgvLog = new DataGridView();
            this.dgvLog.Dock = DockStyle.Fill;
            this.dgvLog.AutoGenerateColumns = false;
            this.dgvLog.ReadOnly = true;
            this.dgvLog.AllowUserToAddRows = false;
            this.dgvLog.MultiSelect = false;
            this.dgvLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvLog.BackgroundColor = SystemColors.Info;
            AddColumn("OprTypeName", "操作类型", 80);
            AddColumn("OprContent", "操作内容", 300);
            AddColumn("Operator", "操作员", 80);
            AddColumn("OprTime", "操作时间", 130);
            this.dgvLog.DataSource = this.bdsLog;

            this.ClientSize = new Size(640, 360);
            this.Controls.Add(this.dgvLog);
            this.Controls.Add(this.toolStrip1);
            this.ShowInTaskbar = false;
        }

        private void AddColumn(string property, string header, int width)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = property;
            col.HeaderText = header;
            col.Width = width;
            this.dgvLog.Columns.Add(col);
        }

        /// <summary>
        /// 按条件查询操作记录
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            frmSerUniCardLogConditions frmConditions = new frmSerUniCardLogConditions();
            // Cancelling the condition dialog leaves the current list in place.
            if (frmConditions.ShowDialog(this) == DialogResult.OK)
            {
                // Replaces the list with a fresh server query built from the condition dictionary.
                this.bdsLog.DataSource = UniversalCardOprLog_LFacade.GetUniversalCardOprLogList(frmConditions.BaseDictKey);
            }
        }

        /// <summary>
        /// 选中记录涉及的卡片，没有选中记录时提示并返回null
        /// </summary>
        private UniversalCardOprLog_LFacade CurrentLog()
        {
            // Current is null for an empty list. The method returns the log itself, after warning
            // the user when there is none.
            UniversalCardOprLog_LFacade log = this.bdsLog.Current as UniversalCardOprLog_LFacade;
            if (log == null)
            {
                MessageBox.Show("未选择任何操作记录，请选择后重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return log;
        }

        /// <summary>
        /// 查看选中记录的卡片，可在其中开卡
        /// </summary>
        private void tsbShowCards_Click(object sender, EventArgs e)
        {
            UniversalCardOprLog_LFacade log = CurrentLog();
            if (log == null)
                return;
            // The cards are loaded from the server by the log's card IDs every time this runs, and
            // the log's content text is passed to the card form too.
            frmUniversalCard frmCards = new frmUniversalCard(log.GetUniversalCards(), log.OprContent, true);
            frmCards.StartPosition = FormStartPosition.CenterScreen;
            frmCards.ShowDialog(this);
        }

        /// <summary>
        /// 导出选中记录的卡片
        /// </summary>
        private void tsbExport_Click(object sender, EventArgs e)
        {
            UniversalCardOprLog_LFacade log = CurrentLog();
            if (log == null)
                return;
            // Exports the same cards the view action shows, fetched from the server again.
            frmInputDataToExcel frmExport = new frmInputDataToExcel(log.GetUniversalCards());
            frmExport.ShowDialog(this);
        }
    }
}
