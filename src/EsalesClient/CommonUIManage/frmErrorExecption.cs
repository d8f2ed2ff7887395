/*
 * Builds a fixed-size message dialog in code. Its detail text box starts hidden below the visible
 * area, and the Details button reveals it and enlarges the window to fit. OK or Enter closes the
 * dialog with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EsalesClient.CommonUIManage
{
    /// <summary>
    /// 提示信息，"详细信息"显示明细
    /// </summary>
    public class frmErrorExecption : Form
    {
        private Label lblMessage;
        private TextBox txtDetail;
        private Button btnOK;
        private Button btnDetail;

        public frmErrorExecption(string message, string detail)
        {
            this.Text = "提示";
            // A height of 130 ends just above the detail box at y 126, so the box stays out of
            // view until the dialog is expanded.
            this.ClientSize = new Size(400, 130);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            lblMessage = new Label();
            lblMessage.Location = new Point(12, 12);
            lblMessage.Size = new Size(376, 70);
            lblMessage.Text = message;
            btnOK = new Button();
            btnOK.Text = "确 定";
            btnOK.Location = new Point(220, 92);
            // Giving the button a DialogResult makes it close the modal dialog with OK.
            // AcceptButton below lets Enter do the same.
            btnOK.DialogResult = DialogResult.OK;
            btnDetail = new Button();
            btnDetail.Text = "详细信息";
            btnDetail.Location = new Point(305, 92);
            btnDetail.Click += new EventHandler(this.btnDetail_Click);
            txtDetail = new TextBox();
            txtDetail.Multiline = true;
            txtDetail.ReadOnly = true;
            txtDetail.ScrollBars = ScrollBars.Vertical;
            txtDetail.Location = new Point(12, 126);
            txtDetail.Size = new Size(376, 160);
            // A multiline TextBox only breaks lines on the platform newline, so bare \n is
            // widened. A null detail throws here.
            txtDetail.Text = detail.Replace("\n", Environment.NewLine);
            txtDetail.Visible = false;

            this.Controls.Add(lblMessage);
            this.Controls.Add(btnOK);
            this.Controls.Add(btnDetail);
            this.Controls.Add(txtDetail);
            this.AcceptButton = btnOK;
        }

        private void btnDetail_Click(object sender, EventArgs e)
        {
            txtDetail.Visible = true;
            // 298 is the box top of 126, plus the box height of 160, plus a 12 margin below.
            // Clicking again just sets the same size.
            this.ClientSize = new Size(400, 298);
        }
    }
}
