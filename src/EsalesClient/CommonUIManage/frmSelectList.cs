/*
 * Generic modal picker that builds a read-only, single-row grid from "property:header" column
 * specs and binds it to any data source. It exposes the object bound to the current row. OK, Enter
 * or a double-click on a data row closes with OK only when a row is current, while Cancel and Esc
 * close with Cancel. Subclasses pass in their list and columns, and cast SelectedItem to their
 * item type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EsalesClient.CommonUIManage
{
    /// <summary>
    /// 选择列表对话框：列出数据，选中一行后确定
    /// </summary>
    public class frmSelectList : Form
    {
        protected DataGridView dgvList;
        private Button btnOK;
        private Button btnCancel;

        /// <param name="columns">每列为"属性名:列标题"</param>
        public frmSelectList(string title, object dataSource, params string[] columns)
        {
            this.Text = title;
            this.ClientSize = new Size(360, 300);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;

            dgvList = new DataGridView();
            dgvList.Location = new Point(8, 8);
            dgvList.Size = new Size(344, 250);
            // With automatic columns off, only the listed properties appear.
            dgvList.AutoGenerateColumns = false;
            dgvList.ReadOnly = true;
            dgvList.AllowUserToAddRows = false;
            dgvList.MultiSelect = false;
            dgvList.RowHeadersVisible = false;
            dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (string column in columns)
            {
                // Each spec needs a colon, or parts[1] throws. For "Name:Title" the grid binds
                // Name under the header Title, and any text after a second colon is dropped.
                string[] parts = column.Split(':');
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.DataPropertyName = parts[0];
                col.HeaderText = parts[1];
                col.Width = 160;
                dgvList.Columns.Add(col);
            }
            // Set after the columns exist, so binding fills them by DataPropertyName.
            dgvList.DataSource = dataSource;
            dgvList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvList_CellDoubleClick);

            btnOK = new Button();
            btnOK.Text = "确 定";
            btnOK.Location = new Point(88, 266);
            btnOK.Click += new EventHandler(this.btnOK_Click);
            btnCancel = new Button();
            btnCancel.Text = "取 消";
            btnCancel.Location = new Point(196, 266);
            btnCancel.DialogResult = DialogResult.Cancel;

            this.Controls.Add(dgvList);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// 选中行绑定的对象，没有选中时为null
        /// </summary>
        protected object SelectedItem
        {
            // Null when there is no current row, as with an empty list; otherwise the object bound
            // to that row.
            get { return dgvList.CurrentRow == null ? null : dgvList.CurrentRow.DataBoundItem; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With no current row the dialog stays open. Setting DialogResult below is what closes
            // a modal form.
            if (SelectedItem == null)
            {
                MessageBox.Show("未选择任何数据，请选择后重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so double-clicking a header does not accept.
            if (e.RowIndex >= 0)
            {
                btnOK_Click(sender, e);
            }
        }
    }
}
