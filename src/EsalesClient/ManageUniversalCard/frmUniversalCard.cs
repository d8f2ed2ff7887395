/*
 * Lists universal cards (一卡通) and lets the user search them, create them, sell them in batches,
 * assign a serial range to an area, and scrap, return, open, enable or disable the selected cards.
 * Every list shown is bound to bdsUniversalCard, which drives both the grid and the navigator.
 * Search handlers copy the dialog's criteria into fields, keep the result in
 * _currUniversalCardList and rebind it. bdsUniversalCard_CurrentChanged turns paging on only for
 * that list and calls setBtn, which enables the batch buttons from the current card's status. Each
 * batch handler demands the permission named by its control's Tag, checks the statuses of all
 * selected rows, collects their ObjectIDs, calls a static UniversalCard_LFacade method with the
 * logged-on person's name, and reports success and failure counts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using AUSClient;

using ESalesClient.PublicService;
using CommonFacade;
using ESalesClient.ClientFacadeLib;
using EsalesClient.CommonUIManage;

namespace EsalesClient.ManageUniversalCard
{
    /// <summary>
    ///一卡通管理
    /// </summary>
    public partial class frmUniversalCard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the designer-created components, including the BindingNavigator and the
        /// BindingSource. Dispose releases them only when disposing is true and the container
        /// exists.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Result list of the last normal or serial-range search. tsbNextPage_Click appends later
        /// pages to this same object. bdsUniversalCard_CurrentChanged compares the grid's
        /// DataSource with it by reference to decide whether paging is allowed.
        /// </summary>
        private AUSClient.AUSClientFacadeList<ESalesClient.ClientFacadeLib.UniversalCard_LFacade> _currUniversalCardList;
        /// <summary>
        /// Filled in Load from the logged-on owner organization. The handlers below read
        /// LogonInstance.instance.OwnerOrgObject directly when they need the organization.
        /// </summary>
        private Organization_LFacade currentOrg;
        #region   声明查询条件

        /// <summary>
        /// Example: a search sets this to 0, so the first next-page click writes PageIndex 1 into
        /// BaseDictKey, the second writes 2, and so on.
        /// </summary>
        private int Offset = 0; //卡片查询时的偏移量
        /// <summary>
        /// Copied from the search dialog and shown only in the status bar as 查询基数.
        /// </summary>
        private int MaxAnswer = 0;  //查询出来的结果数量
        /// <summary>
        /// Status code chosen in the search dialog. setStatusToString turns it into the label shown
        /// in the status bar.
        /// </summary>
        public int isStatus = 0;
        /// <summary>
        /// Area id from the search dialog. The status bar prints it as a raw number, not as a name.
        /// </summary>
        public int sAreaid = 0;
        public object sTempExpiredTime;    //查询时需要用到的过期时间
        /// <summary>
        /// Either null or a boxed DateTime, because setStatusBar casts it to DateTime whenever
        /// either generation time is non-null. The same rule holds for sTempExpiredTime and
        /// sGendrationEndTime.
        /// </summary>
        public object sGenerationStartTime;  //一卡通的生成开始时间
        public object sGendrationEndTime;    //一卡通的生成结束时间
        public string sSNO = "";    //查询时用到的序列号查询条件
        public string sCardSNO = ""; //查询时的卡号查询条件
        public bool isCardLike = false; //标识是否为模糊查询的卡号
        /// <summary>
        /// 0 means no dealer was chosen. Any other value makes setStatusBar build an
        /// Organization_LFacade from this id to print its name.
        /// </summary>
        public int sSaleBuss = 0;   //查询时用到的销售商id
        public bool isLike = false; //标识是否为模糊查询的序列号
        public string sTempFacePrice = ""; //查询时用到的面额条件
        public int Status = -1;     //该字段用来存储当前记录的状态
        /// <summary>
        /// Given by the log-search constructor and used only in the window title set in Load.
        /// </summary>
        private string _OprContent;  //查询记录时的操作类型，比如清除历史记录，初始化出厂设置，或单笔充值查询等
        
        /// <summary>
        /// Query dictionary of the last normal or range search, replaced by the dialog's dictionary
        /// each time. tsbNextPage_Click writes PageIndex into this same object and queries with it
        /// again.
        /// </summary>
        public Dictionary<string, object> BaseDictKey = new Dictionary<string, object>();
        public Dictionary<string, object> SnoBaseDictKey = new Dictionary<string, object>();
        #endregion

        /// <summary>
        /// Recreated on each scrap with one slot per selected row, filled in SelectedRows order.
        /// Its length is the total from which the failure count is subtracted.
        /// </summary>
        private int[] AllSelectExpiredCard;   //报废操作时汇总所有被选中的卡片
        /// <summary>
        /// Entries returned by CardExpired for cards that could not be scrapped. Null means the
        /// server reported no failures.
        /// </summary>
        private string[] ExpiredCardFaild = null; //报废操作时未能操作的卡片
        /// <summary>
        /// Recreated on each batch return with one ObjectID per selected row, in SelectedRows
        /// order.
        /// </summary>
        private int[] AllObjectIDWithRemoveBind; //解除绑定操作时汇总所有被选中的卡片

        private int iCardType = 0; //卡片类型：0一卡通卡，100ID卡
        private int iRealCardType = 0; //卡种类：0 A类，1 B类
        #region 启用、禁用一卡通
        /// <summary>
        /// Sized to the selection on each open-card click and filled by GetCardInfo.
        /// </summary>
        private int[] SelectOpenCard = null;  //一次全部开启的潜在用户
        /// <summary>
        /// Filled by tsbAbleUni_Click with the IDs of disabled cards that are being enabled again.
        /// </summary>
        private int[] SelectDisableCard = null; //一次全部禁用的潜在用户

        /// <summary>
        /// Filled by tsbDisableUni_Click with the IDs of cards that are being disabled.
        /// </summary>
        private int[] SelectUseCard = null;   //一次全部禁用的潜在用户
        #endregion
        /// <summary>
        /// Chooses the mode in Load. True only when the three-argument constructor passes true.
        /// </summary>
        private bool _isLogSearch = false;  //判断是从普通查询还是从操作记录查询进来的
        /// <summary>
        /// Bound to the grid in Load, and only in log-search mode when it is not null.
        /// </summary>
        private AUSClient.AUSClientFacadeList<ESalesClient.ClientFacadeLib.UniversalCard_LFacade> _LogWithUniversalCardList = null;//从操作记录查询进来的卡片
        /// <summary>
        /// setStatusToString writes this field and returns it. A code with no matching case returns
        /// whatever label was stored last, or "" before the first match.
        /// </summary>
        private string strStatus = "";    //根据传进来的参数设置当前一卡通的状态
        /// <summary>
        /// Overwritten once per selected row during scrapping. It holds the last row's ID
        /// afterwards.
        /// </summary>
        private int ObjectID = 0;  //检测卡状态时，临时存放所要检测的卡在客户端的ObjectID
        
        private bool isflag = false;
        /// <summary>
        /// 构造函数
        /// </summary>
        public frmUniversalCard()
        {
            // Normal mode. _isLogSearch stays false, so Load shows the search, create and sale
            // buttons.
            InitializeComponent();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="LogWithUniversalCardList">从操作记录查询进来的卡片</param>
        public frmUniversalCard(AUSClientFacadeList<UniversalCard_LFacade> LogWithUniversalCardList, string OprContent, bool isLogSearch)
        {
            // InitializeComponent runs first so the controls exist. The stored arguments are read
            // only later, in Load.
            InitializeComponent();
            _LogWithUniversalCardList = LogWithUniversalCardList;
            _OprContent = OprContent;
            _isLogSearch = isLogSearch;
        }

        /// <summary>
        /// 验证功能权限是否有效
        /// </summary>
        /// <param name="validate"></param>
        /// <returns></returns>
        private bool CheckValidate(string validate)
        {
            // Returns exactly what Demand reports for the permission name. Each permission-checked
            // handler passes its control's Tag here, for example "CreateUniversal" or
            // "DisableCard".
            if (!CommonMeta_LFacade.Demand(validate))//权限验证
            {
                return false;
            }
            return true;
        }

        #region 新建一卡通的点击事件

        private void tsbAddUniversalCard_Click(object sender, EventArgs e)
        {
            // The designer gives this button the Tag "CreateUniversal". An empty Tag skips the
            // check and still opens the dialog, whereas the batch handlers below return on an
            // empty Tag.
            string tag = ((ToolStripButton)sender).Tag.ToString();
            if (tag != "")//权限验证
            {
                if (!CheckValidate(tag))
                    return;
            }
            // The dialog is created through TFormManage with this form as owner. Only an OK result
            // changes the grid.
            frmNewUniversalCard newUniversalCard = (TFormManage.GetInstance.CreateMyDialog(this, typeof(frmNewUniversalCard)) as frmNewUniversalCard);
            if (newUniversalCard.ShowDialog(this) == DialogResult.OK)
            {
                // The new cards are a different list from _currUniversalCardList, so the
                // CurrentChanged handler turns paging off while they are shown.
                bdsUniversalCard.DataSource = newUniversalCard.currUniversalCard;
            }
        }

        #endregion

        #region 退出事件
        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 卡片查询的点击事件

        /// <summary>
        /// Follows the same flow as tsmSearch_Click, except that it does not take the card type,
        /// the real card type or BaseDictKey from the dialog.
        /// </summary>
        private void tsbSearch_Click(object sender, EventArgs e)
        {
            frmSearchUniversalCard frmSeach = (TFormManage.GetInstance.CreateMyDialog(this, typeof(frmSearchUniversalCard)) as frmSearchUniversalCard);
            if (frmSeach.ShowDialog(this) == DialogResult.OK)
            {
                // A null result and an empty result both fall through to the assignments below.
                // Those assignments rebind the grid to that same null or empty list and record the
                // new criteria.
                if (frmSeach.currSearchUniversalcard == null)
                {
                    MessageBox.Show("当前条件未找到数据，请更改条件查询", "未找到数据提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bdsUniversalCard.DataSource = null;
                }

                else if (frmSeach.currSearchUniversalcard.Count == 0)
                {
                    MessageBox.Show("当前条件未找到数据，请更改条件查询", "未找到数据提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bdsUniversalCard.DataSource = null;

                }
                // A new search restarts paging, so the next-page click fetches page 1 of these
                // criteria.
                Offset = 0;
                MaxAnswer = frmSeach.MaxAnswer;
                sAreaid = frmSeach.sAreaid;
                isStatus = frmSeach.isStatus;
                sSNO = frmSeach.sTempSNO;
                sSaleBuss = frmSeach.sSaleBuss;
                sTempExpiredTime = frmSeach.sTempExpiredTime;
                isLike = frmSeach.isLike;
                sTempFacePrice = frmSeach.sTempFacePrice;
                sCardSNO = frmSeach.sCardSNO;
                isCardLike = frmSeach.isCardLike;
                sGenerationStartTime = frmSeach.sGenerationStartTime;
                sGendrationEndTime = frmSeach.sGendrationEndTime;
                _currUniversalCardList = frmSeach.currSearchUniversalcard;
                // The status bar is built from the fields copied just above, so it must run after
                // them.
                setStatusBar("SearchUni");
                this.bdsUniversalCard.DataSource = _currUniversalCardList;
                this.dgvUniversalCard.Focus();
            }
        }
        /// <summary>
        /// 设置状态栏
        /// </summary>
        /// <param name="oprType">当前操作</param>
        private void setStatusBar(string oprType)
        {
            // Builds one line of text for toolStripStatusLabel1 from the search fields or from the
            // operation name. An oprType with no case leaves the label empty.
            StringBuilder tempString = new StringBuilder();
            Organization_LFacade org;
            switch (oprType)
            {
                case "SearchUni":
                    tempString.Append("查询条件：");

                    if (sSaleBuss != 0)
                    {
                        // The facade is built from the stored id only to read its Name for
                        // display.
                        org = new Organization_LFacade(sSaleBuss);
                        tempString.Append("销售商=" + org.Name + " ，");
                    }
                    else
                    {
                        tempString.Append("销售商=  ，");
                    }

                    // The area is printed as its id, for example "销售地区=0 ，" when no area was
                    // chosen.
                    tempString.Append("销售地区=" + this.sAreaid + " ，");
                    // Example: sSNO "123" with isLike true appends "序列号=123 模糊 True，", because
                    // bool.ToString gives True or False.
                    tempString.Append("序列号=" + this.sSNO + " 模糊 " + this.isLike.ToString() + "，");
                    tempString.Append("卡号=" + this.sCardSNO + " 模糊 " + this.isCardLike.ToString() + "，");
                    // Both dates are cast whenever either one is set. The search dialog refuses a
                    // search with only one date (CheckStartEndTime), so both are set here.
                    if (sGenerationStartTime != null || sGendrationEndTime != null)
                    {
                        tempString.Append("开始时间=" + ((DateTime)sGenerationStartTime).ToShortDateString() + "-");
                        tempString.Append("结束时间=" + ((DateTime)sGendrationEndTime).ToShortDateString() + "，");
                    }
                    else
                    {
                        tempString.Append("开始时间=  -");
                        tempString.Append("结束时间=，");
                    }
                    // When set, the value is cast to DateTime and shown as a short date. Null
                    // prints an empty value.
                    if (sTempExpiredTime != null)
                    {
                        tempString.Append("过期时间=" + ((DateTime)sTempExpiredTime).ToShortDateString() + "，");
                    }
                    else
                    {
                        tempString.Append("过期时间=，");
                    }
                    tempString.Append("卡面值=" + this.sTempFacePrice + " ，");
                    // This call also overwrites strStatus as a side effect.
                    tempString.Append("卡状态=" + this.setStatusToString(this.isStatus) + " ，");
                    tempString.Append("查询基数=" + this.MaxAnswer);
                    break;
                case "SearchPat":
                    tempString.Append("查询条件：");
                    // sBeginSNO and sEndSNO hold the range of the last range search, physical card
                    // sale or area assignment.
                    tempString.Append("起始序列号=" + sBeginSNO + " ，");
                    tempString.Append(" 结束序列号=" + sEndSNO);
                    break;
                // Only the operation name is shown here. The assigned serial range stays in
                // sBeginSNO and sEndSNO but is not printed.
                case "BindArea":
                    tempString.Append("当前执行操作：发售到地区");
                    break;
            }
            // The label is replaced on each call and does not accumulate text.
            this.toolStripStatusLabel1.Text = tempString.ToString();
        }
        /// <summary>
        /// 根据状态码返回当前的状态字段
        /// </summary>
        /// <param name="status">状态码</param>
        /// <returns>状态码对应的状态</returns>
        private string setStatusToString(int status)
        {
            // Uses the same labels as dgvUniversalCard_CellFormatting, so the status bar and the
            // grid name each status alike.
            switch (status)
            {
                case (int)UniversalCardStatic.oprToSale:
                    strStatus = "待发售";
                    break;
                case (int)UniversalCardStatic.oprToOpen:
                    strStatus = "待开卡";
                    break;
                case (int)UniversalCardStatic.oprUse:
                    strStatus = "已使用";
                    break;
                case (int)UniversalCardStatic.oprExpire:
                    strStatus = "已报废";
                    break;
                case (int)UniversalCardStatic.oprIneffective:
                    strStatus = "已禁用";
                    break;
                case (int)UniversalCardStatic.oprPartExpired:
                    strStatus = "已消耗";
                    break;
                case (int)UniversalCardStatic.oprToUse:
                    strStatus = "待使用";
                    break;
                case (int)UniversalCardStatic.oprToAssign:
                    strStatus = "待分配";
                    break;
            }
            return strStatus;
        }
        #endregion

        /// <summary>
        /// 更改一卡通状态的颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUniversalCard_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the status column is reformatted. Every other column shows its bound value
            // unchanged.
            int ColumnIndex = e.ColumnIndex;
            if (ColumnIndex != colStatus.Index)
            {
                return;
            }
            // The bound Status value is unboxed directly to UniversalCardStatic before the switch.
            UniversalCardStatic temp = (UniversalCardStatic)e.Value;
            switch (temp)
            {
                // Scrapped and consumed cards get a red background. oprUse and oprToUse set no
                // color, so they keep the grid's Info default. A code with no case keeps its raw
                // number as the displayed value.
                case UniversalCardStatic.oprToSale:
                    e.Value = "待发售";
                    e.CellStyle.BackColor = Color.White;
                    break;
                case UniversalCardStatic.oprToOpen:
                    e.Value = "待开卡";
                    e.CellStyle.BackColor = Color.White;
                    break;
                case UniversalCardStatic.oprUse:
                    e.Value = "已使用";
                    break;
                case UniversalCardStatic.oprExpire:
                    e.Value = "已报废";
                    e.CellStyle.BackColor = Color.Red;
                    break;
                case UniversalCardStatic.oprIneffective:
                    e.Value = "已禁用";
                    e.CellStyle.BackColor = Color.White;
                    break;
                case UniversalCardStatic.oprPartExpired:
                    e.Value = "已消耗";
                    e.CellStyle.BackColor = Color.Red;
                    break;
                case UniversalCardStatic.oprToUse:
                    e.Value = "待使用";
                    break;
                case UniversalCardStatic.oprToAssign:
                    e.Value = "待分配";
                    e.CellStyle.BackColor = Color.White;
                    break;
            }
        }
        /// <summary>
        /// 显示所单击卡片的操作记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUniversalCard_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reacts only to the log button column, and RowIndex -1 (the header) is excluded. The
            // card is then taken from bdsUniversalCard.Current rather than from e.RowIndex.
            if (e.ColumnIndex == colSerarchLog.Index && e.RowIndex >= 0)
            {
                // The log query dictionary is built by ConvertDict from the key "UniversalCard"
                // and the current card's ObjectID.
                AUSClientFacadeList<UniversalCardOprLog_LFacade> _log = UniversalCardOprLog_LFacade.GetUniversalCardOprLogList(IAUSCoreFacade.ContextData.ConvertDict("UniversalCard", ((UniversalCard_LFacade)this.bdsUniversalCard.Current).ObjectID));

                // The log dialog gets the log entries, the current card and true, and is shown
                // modally and centred on the screen.
                frmUniversalCardOprLog frmlog = new frmUniversalCardOprLog(_log, this.bdsUniversalCard.Current as UniversalCard_LFacade, true);
                frmlog.StartPosition = FormStartPosition.CenterScreen;
                frmlog.ShowDialog(this);
            }
        }


        #region 批量报废
        private void tsbBindsomeSaleBuss_Click(object sender, EventArgs e)
        {
        }

        private void tsbSetExpiredStatus_Click(object sender, EventArgs e)
        {
            //解决权限管理
            string tag = ((ToolStripButton)sender).Tag.ToString();
            // The designer gives this button the Tag "ScrappedUni". An empty Tag skips the
            // permission check.
            if (tag != "")//权限验证
            {
                if (!CheckValidate(tag))
                {
                    return;
                }
            }

            // Selected rows are used, not the current row, so one click can scrap many cards.
            if (dgvUniversalCard.SelectedRows.Count == 0)
            {
                MessageBox.Show("未选择任何数据，请选择数据后重试", "没有数据提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //判断状态
            int StastusExpired = 0;
            int StastusSale = 0;
            // Each grid row index is used as the index into bdsUniversalCard, so this lookup
            // relies on both having the same order.
            foreach (DataGridViewRow dgvRow in dgvUniversalCard.SelectedRows)
            {
                if ((bdsUniversalCard[dgvRow.Index] as UniversalCard_LFacade).Status == (int)UniversalCardStatic.oprExpire)
                {
                    StastusExpired++;
                }
                else if ((bdsUniversalCard[dgvRow.Index] as UniversalCard_LFacade).Status == (int)UniversalCardStatic.oprToSale)
                {
                    StastusSale++;
                }
            }
            // Example: with 3 rows selected and all 3 already scrapped, the click ends here.
            if (StastusExpired == dgvUniversalCard.SelectedRows.Count)
            {
                MessageBox.Show("选中的所有卡已经是报废，不可在报废.");
                return;
            }
            // The click goes on if at least one to-sale card is selected, even when others are in
            // other statuses. Example: 1 to-sale, 1 scrapped and 1 in use gives counts 1 and 1, so
            // all 3 IDs are sent and the server reports the other two as failures.
            if (StastusSale == 0)
            {
                MessageBox.Show("选中的所有卡都不是可以报废的状态，只有待发售才可报废.");
                return;
            }

            // The default button is No, so pressing Enter cancels.
            if (MessageBox.Show("是否要报废选定的商品，是否继续？", "批量报废提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }


            try
            {
                AllSelectExpiredCard = new int[dgvUniversalCard.SelectedRows.Count];
                this.Cursor = Cursors.WaitCursor;
                int i = 0;
                // IDs are gathered in SelectedRows order, which matches the order used for the
                // local status updates below.
                foreach (DataGridViewRow dgvr in dgvUniversalCard.SelectedRows)
                {
                    ObjectID = (bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).ObjectID;
                    AllSelectExpiredCard[i] = ObjectID;
                    i++;
                }
                StringBuilder ExpiredCardInfo = new StringBuilder();

                int statusIsRight = 0;   //成功的个数
                int temstatus = 0;        //失败的个数
                // The server receives every selected ID together with the operator's name and
                // returns the entries it could not scrap.
                ExpiredCardFaild = UniversalCard_LFacade.CardExpired(AllSelectExpiredCard, LogonInstance.instance.AccountObject.AssPerson.Name);
                // An empty array, unlike null, leaves both counters at 0 and changes no row.
                if (ExpiredCardFaild != null)
                {
                    if (ExpiredCardFaild.Length > 0)
                    {
                        for (int j = 0; j < ExpiredCardFaild.Length; j++)
                        {
                            ExpiredCardInfo.Append(ExpiredCardFaild[j]+"\n");
                        }
                        temstatus = ExpiredCardFaild.Length;
                        // Example: 5 selected and 2 failure entries give 3 successes and 2
                        // failures.
                        statusIsRight = AllSelectExpiredCard.Length - ExpiredCardFaild.Length;

                        // Rows not named in any failure entry are marked scrapped locally, so the
                        // grid shows the change without a new query.
                        foreach (DataGridViewRow dgvr in dgvUniversalCard.SelectedRows)
                        {
                            int sure = 0;
                            foreach (string tempDgvr in ExpiredCardFaild)
                            {
                                // A row counts as failed when its SNo equals the first 16
                                // characters of a trimmed failure entry.
                                if ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).SNo == tempDgvr.Trim().Substring(0, 16))
                                {
                                    break;
                                }
                                sure++;
                            }

                            // sure reaches the array length only when the inner loop found no
                            // match for this row.
                            if (sure == ExpiredCardFaild.Length)
                            {
                                ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).AUSDataPack as IESalesFacade.UniversalCardDataPack).Status = (int)UniversalCardStatic.oprExpire;
                            }
                        }
                    }
                }
                else
                {
                    // A null result means every selected card succeeded, so every selected row is
                    // set to scrapped.
                    statusIsRight = AllSelectExpiredCard.Length;
                    foreach (DataGridViewRow dgvr in dgvUniversalCard.SelectedRows)
                    {
                        ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).AUSDataPack as IESalesFacade.UniversalCardDataPack).Status = (int)UniversalCardStatic.oprExpire;
                    }
                }

                StringBuilder next = new StringBuilder();
                next.Append("批量报废成功");
                next.Append(statusIsRight.ToString());
                next.Append("条\n，未成功的" + temstatus.ToString() + "条.\n要查看未成功请点击 \"详细信息\"");
                // The first text is the summary. The second is the detail view, listing the
                // failure entries one per line.
                EsalesClient.CommonUIManage.frmErrorExecption errorExec = new frmErrorExecption(next.ToString(), "只有在\"待发售\"状态才可报废\n未成功的序列号如下：" + "\n" + ExpiredCardInfo.ToString());
                errorExec.ShowDialog();
            }
            catch
            {
                // Exceptions go to the caller unchanged. The finally block still restores the
                // default cursor.
                throw;
            }
            finally { this.Cursor = Cursors.Default; }
        }
        #endregion


        #region 翻页事件
        private void tsbNextPage_Click(object sender, EventArgs e)
        {
            // Offset is raised before the query, so the page after the last fetched one is
            // requested. Example: Offset 2 becomes 3 and PageIndex is set to 3.
            this.Offset++;
            this.BaseDictKey["PageIndex"] = this.Offset;
            AUSClientFacadeList<UniversalCard_LFacade> _universalCardList = UniversalCard_LFacade.GetUniversalCardList(BaseDictKey);
            // A non-empty page is appended to the list the grid already shows. An empty page
            // disables the button until a later search turns it on again.
            if (_universalCardList.Count != 0)
                this._currUniversalCardList.AddPacks(_universalCardList);
            else
            {
                this.tsbNextPage.Enabled = false;
                MessageBox.Show("已经是最后一页了！", "查询结束", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        private void frmUniversalCard_Load(object sender, EventArgs e)
        {
            // Stores the logged-on owner organization when the form loads.
            currentOrg = LogonInstance.instance.OwnerOrgObject;

            // Log-search mode shows only the cards passed in. It hides search, create, sale,
            // return, area assignment and paging, and shows the open-card button. Scrap, enable
            // and disable stay visible.
            if (_isLogSearch)
            {
                this.Text = "操作记录(" + _OprContent + ")的一卡通列表";
                this.tsdbSearch.Visible = false;
                this.tsbAddUniversalCard.Visible = false;
                this.tsdbtnBindCard.Visible = false;
                this.tsbRemoveBind.Visible = false;
                this.tsbtnBindCardToArea.Visible = false;
                this.tsbNextPage.Visible = false;
                this.tsbStartCard.Visible = true;

                // With a null list the grid keeps its design-time empty source.
                if (_LogWithUniversalCardList != null)
                {
                    this.bdsUniversalCard.DataSource = _LogWithUniversalCardList;
                    this.dgvUniversalCard.Focus();
                }

                // The log view cannot be maximized or minimized.
                this.MaximizeBox = false;
                this.MinimizeBox = false;
            }
            else
            {
                // Normal mode restores the title and the toolbar. The open-card button stays
                // hidden here.
                this.Text = "一卡通";
                this.tsdbSearch.Visible = true;
                this.tsbAddUniversalCard.Visible = true;
                this.tsbtnBindCardToArea.Visible = true;
                this.tsdbtnBindCard.Visible = true;
                this.tsbRemoveBind.Visible = true;
                this.tsbSetExpiredStatus.Visible = true;
                this.tsbNextPage.Visible = true;
                this.tsbStartCard.Visible = false;
            }
        }

        private void bdsUniversalCard_CurrentChanged(object sender, EventArgs e)
        {
            // Paging continues the last search, so it is on only while the grid shows that
            // search's non-empty list, not the lists produced by creating, selling or area
            // assignment, which BaseDictKey does not describe.
            if (this.bdsUniversalCard.Count != 0 && this.bdsUniversalCard.DataSource == this._currUniversalCardList)
                this.tsbNextPage.Enabled = true;
            else
                this.tsbNextPage.Enabled = false;

            // Current is null when the list is empty or unbound, and setBtn handles that case.
            UniversalCard_LFacade uni = bdsUniversalCard.Current as UniversalCard_LFacade;
            setBtn(uni);
        }

        #region 批量退卡
        /// <summary>
        /// Passes only when rows are selected and every selected card is to-sale, to-open or
        /// to-use. Example: 4 selected with 3 matching gives 3 != 4, so the check fails.
        /// </summary>
        private bool CheckInfo()
        {
            if (dgvUniversalCard.SelectedRows.Count == 0)
            {
                MessageBox.Show("未选择任何数据，请选择数据后重试", "没有数据提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            int status = 0;
            foreach (DataGridViewRow dgvr in dgvUniversalCard.SelectedRows)
            {
                if ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).Status == (int)UniversalCardStatic.oprToSale
                    || (bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).Status == (int)UniversalCardStatic.oprToOpen
                     || (bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).Status == (int)UniversalCardStatic.oprToUse)
                {
                    status++;
                }
            }

            if (status != dgvUniversalCard.SelectedRows.Count)
            {
                MessageBox.Show("选中的所有卡中有些不是可退卡状态(只有在\"待开卡\"或\"待使用\"状态下才可退卡)，请选择同一种状态后，重试.");
                return false;
            }
            return true;
        }
        private void tsbRemoveBind_Click(object sender, EventArgs e)
        {
            // The designer gives this button the Tag "RemoveBindSaleOrg". An empty Tag ends the
            // click without doing anything.
            string tag = ((ToolStripButton)sender).Tag.ToString();
            if (tag != "")//权限验证
            {
                if (!CheckValidate(tag))
                    return;
            }
            else
            {
                return;
            }


            if (!CheckInfo())
                return;
            int temObjectID = 0;
            // Allocated before the confirmation, with one slot per selected row.
            AllObjectIDWithRemoveBind = new int[dgvUniversalCard.SelectedRows.Count];
            // The default button is No, so pressing Enter cancels the batch return.
            if (MessageBox.Show("指量解除销售商会花费比较长的时间，是否继续解除？", "批量解除销售商提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                StringBuilder postrReason = new StringBuilder();
                // Grid rows change before CloseBindSealdorInps runs. A to-sale card goes back to
                // to-assign and loses its area. A to-open or to-use card goes back to to-sale and
                // loses its dealer. Rows the server later reports as failed keep these local
                // changes.
                foreach (DataGridViewRow dgvr in dgvUniversalCard.SelectedRows)
                {
                    AllObjectIDWithRemoveBind[temObjectID] = (bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).ObjectID;
                    if ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).Status == (int)UniversalCardStatic.oprToSale)
                    {

                        ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).AUSDataPack as IESalesFacade.UniversalCardDataPack).Status = (int)UniversalCardStatic.oprToAssign;
                        (bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).AreaRegion = null;

                        ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).AUSDataPack as IESalesFacade.UniversalCardDataPack).SaleAreaName = "";

                    }
                    else
                    {

                        ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).AUSDataPack as IESalesFacade.UniversalCardDataPack).Status = (int)UniversalCardStatic.oprToSale;
                        (bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).Orderer = null;
                        ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).AUSDataPack as IESalesFacade.UniversalCardDataPack).OrdererName = "";

                    }
                    temObjectID++;

                }
                int CloseBind = 0;//成功绑定的个数
                int PostIDCount = 0;//绑定失败的个数
                // The server receives all collected IDs and the operator's name, and returns the
                // entries that failed.
                string[] PostID = UniversalCard_LFacade.CloseBindSealdorInps(AllObjectIDWithRemoveBind, LogonInstance.instance.AccountObject.AssPerson.Name);
                // A null result means all succeeded. An empty array leaves both counts at 0.
                if (PostID != null)
                {
                    if (PostID.Length > 0)
                    {
                        for (int i = 0; i < PostID.Length; i++)
                        {
                            postrReason.Append(PostID[i] + "\n");
                        }
                        PostIDCount = PostID.Length;
                        // Example: 10 returned cards with 1 failure entry give 9 successes and 1
                        // failure.
                        CloseBind = AllObjectIDWithRemoveBind.Length - PostID.Length;
                    }
                }
                else
                {
                    CloseBind = AllObjectIDWithRemoveBind.Length;
                }
                StringBuilder strbuilder = new StringBuilder();
                strbuilder.Append("批量退卡成功");
                strbuilder.Append(CloseBind.ToString());
                strbuilder.Append("条，未成功的" + PostIDCount.ToString() + "条.\n要查看未成功请点击 \"详细信息\"");
                EsalesClient.CommonUIManage.frmErrorExecption errorExec = new frmErrorExecption(strbuilder.ToString(), "未成功的序列号如下：" + "\n" + postrReason.ToString());
                errorExec.ShowDialog();
            }
            catch
            {
                // Exceptions are passed on unchanged, and finally restores the cursor.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }


        }
        #endregion

        #region 启用禁用一卡通
        /// <summary>
        /// 检查选中卡的状态是否允许当前操作
        /// </summary>
        /// <returns></returns>
        private bool CheckInputInfo(OprStatus status)
        {
            // An empty selection is rejected for every operation. After that, each OprStatus is
            // paired with the statuses it accepts.
            if (dgvUniversalCard.SelectedRows.Count == 0)
            {
                MessageBox.Show("没有选中任何数据，请重新选择后重试", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // Opening cards accepts only to-open cards, and tsbStartCard_Click calls it this way.
            if (status == OprStatus.OprOpenCard)  //开卡 判断当前要启用的用户是否是潜在用户
            {
                if (!CheckSelectCardStatus((int)UniversalCardStatic.oprToOpen, 1, 0))
                {
                    return false;
                }
                return true;
            }
            else if (status == OprStatus.OprDisableCard)
            {
                // OprDisableCard accepts only disabled cards. tsbAbleUni_Click, the enable button,
                // uses this value.
                if (!CheckSelectCardStatus((int)UniversalCardStatic.oprIneffective, 2, 0))
                {
                    return false;
                }
                return true;
            }
            else if (status == OprStatus.OprAbleCard)
            {
                // OprAbleCard accepts in-use or to-use cards. tsbDisableUni_Click, the disable
                // button, uses this value.
                if (!CheckSelectCardStatus((int)UniversalCardStatic.oprUse, 3, (int)UniversalCardStatic.oprToUse))
                {
                    return false;
                }
                return true;
            }
            // Any other OprStatus value passes once something is selected.
            return true;
        }
        /// <summary>
        /// 检查选中的卡是否都处于指定状态 true是 false否
        /// </summary>
        private bool CheckSelectCardStatus(int status, int tempStatus, int otherStatus)
        {
            // Counts the selected rows that match. tempStatus then only picks which message to
            // show when the count falls short.
            int currStatus = 0;
            foreach (DataGridViewRow dgvr in dgvUniversalCard.SelectedRows)
            {
                // Only oprToUse turns on the second allowed status. Any other third argument,
                // such as 0, means only status is accepted.
                if (otherStatus == (int)UniversalCardStatic.oprToUse)
                {
                    if ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).Status == status ||
                        (bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).Status == otherStatus)
                    {
                        currStatus++;
                    }
                }
                else
                {
                    if ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).Status == status)
                    {
                        currStatus++;
                    }
                }
            }
            // Example: 3 selected with 2 to-open gives currStatus 2, so the open-card message is
            // shown and false is returned.
            if (tempStatus == 1)//启用待开卡的卡
            {
                if (!(currStatus == dgvUniversalCard.SelectedRows.Count))
                {
                    MessageBox.Show("选中的所有卡不是可开卡状态(只有卡在\"待开卡\"状态下才可开卡)，请选择同一种状态后，重试.");
                    return false;
                }
                return true;
            }
            else if (tempStatus == 2)//启用已禁用的卡
            {
                if (!(currStatus == dgvUniversalCard.SelectedRows.Count))
                {
                    MessageBox.Show("选中的所有卡不是可启用状态(只有在\"已禁用\"状态在才可启用)，请选择同一种状态后，重试.");
                    return false;
                }
                return true;
            }
            else if (tempStatus == 3)//禁用已使用的卡
            {
                if (!(currStatus == dgvUniversalCard.SelectedRows.Count))
                {
                    MessageBox.Show("选中的所有卡不是可禁用状态(只有在\" 待使用\"或\"已使用\"状态下才可禁用)，请选择同一种状态后，重试.");
                    return false;
                }
                return true;
            }
            // A tempStatus other than 1, 2 or 3 returns true whatever the count.
            return true;
        }
        /// <summary>
        /// 显示每次设置的信息
        /// </summary>
        /// <param name="CardObject">更新失败返回的卡序列号</param>
        /// <param name="status">操作类型</param>
        private void ShowMessage(string[] CardObject, OprStatus status)
        {
            // Counts come from the current selection, so the selection must not change between the
            // server call and this report.
            StringBuilder strb = new StringBuilder();
            StringBuilder sGU = new StringBuilder();
            int selectRowCount = dgvUniversalCard.SelectedRows.Count;
            int CardObjectCount = 0;
            int realCount = 0;
            int updepCount = 0;
            // Example: 4 selected and one failure entry report 3 successes and 1 failure. A null
            // array reports all 4 as successes and 0 failures.
            if (CardObject != null)
            {
                CardObjectCount = CardObject.Length;
                realCount = selectRowCount - CardObjectCount;
                updepCount = CardObjectCount;
                for (int i = 0; i < CardObjectCount; i++)
                {
                    // The header text is added before each failed entry, and the detail string
                    // below adds the header once more.
                    sGU.Append(" 未成功的卡序列号如下：" + "\n" + CardObject[i]);
                }
                if (status == OprStatus.OprOpenCard)
                {
                    strb.Append("成功开启已绑定的卡:" + realCount + "条." + "\n" + "失败的有：" + updepCount + "条." + "\n" + "查看未成功的点击\"详细信息\"");
                }
                else if (status == OprStatus.OprDisableCard)
                {
                    strb.Append("成功启用已禁用的卡:" + realCount + "条." + "\n" + "失败的有：" + updepCount + "条." + "\n" + "查看未成功的点击\"详细信息\"");
                }
                else if (status == OprStatus.OprAbleCard)
                {
                    strb.Append("成功禁用的卡:" + realCount + "条." + "\n" + "失败的有：" + updepCount + "条." + "\n" + "查看未成功的点击\"详细信息\"");
                }
            }
            else
            {
                if (status == OprStatus.OprOpenCard)
                {
                    strb.Append("成功开启已绑定的卡:" + selectRowCount + "条." + "\n" + "失败的有：" + updepCount + "条." + "\n" + "查看未成功的点击\"详细信息\"");
                }
                else if (status == OprStatus.OprDisableCard)
                {
                    strb.Append("成功启用已禁用的卡:" + selectRowCount + "条." + "\n" + "失败的有：" + updepCount + "条." + "\n" + "查看未成功的点击\"详细信息\"");
                }
                else if (status == OprStatus.OprAbleCard)
                {
                    strb.Append("成功禁用的卡:" + selectRowCount + "条." + "\n" + "失败的有：" + updepCount + "条." + "\n" + "查看未成功的点击\"详细信息\"");
                }
            }
            // The summary and the details go into the same dialog used by the scrap and return
            // handlers.
            EsalesClient.CommonUIManage.frmErrorExecption errorExec = new frmErrorExecption(strb.ToString(), "未成功的序列号如下：" + "\n" + sGU.ToString());
            errorExec.ShowDialog();
        }
        /// <summary>
        /// 开卡
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbStartCard_Click(object sender, EventArgs e)
        {
            // The designer gives this button the Tag "StartCard". An empty Tag ends the click.
            string tag = ((ToolStripButton)sender).Tag.ToString();
            if (tag != "")//权限验证
            {
                if (!CheckValidate(tag))
                    return;
            }
            else
            {
                return;
            }
        
            // Sized to the selection before the check, because GetCardInfo fills it by position.
            SelectOpenCard = new int[dgvUniversalCard.SelectedRows.Count];
            if (!CheckInputInfo(OprStatus.OprOpenCard)) // 判断选定的卡的状态是否可以开启
                return;

            // Cancel ends the click before any row changes.
            if (MessageBox.Show("您确定要开启这些卡", "开卡提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
            {
                return;
            }
            // Selected rows are set to to-use locally before the server call. Rows that fail keep
            // that local status.
            GetCardInfo(SelectOpenCard, (int)UniversalCardStatic.oprToUse);
            // The server receives the IDs and the operator's name, and returns the serial numbers
            // it could not open.
            string[] temCardOpenResult = UniversalCard_LFacade.StartTheCard(SelectOpenCard, LogonInstance.instance.AccountObject.AssPerson.Name);
            ShowMessage(temCardOpenResult, OprStatus.OprOpenCard);
        }

        #region 获取选中卡的信息
        /// <summary>
        /// Fills AllObject by position in SelectedRows order, so the array must be at least as long
        /// as the selection.
        /// </summary>
        private void GetCardInfo(int[] AllObject, int status)
        {
            int i = 0;
            foreach (DataGridViewRow dgvr in dgvUniversalCard.SelectedRows)
            {
                AllObject[i] = (bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).ObjectID;
                i++;

                // Only oprToUse and oprIneffective change the local status. Passing 0 just collects
                // IDs, which is what re-enabling and the test bind rely on.
                if (status == (int)UniversalCardStatic.oprToUse)
                {
                    ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).AUSDataPack as IESalesFacade.UniversalCardDataPack).Status = (int)UniversalCardStatic.oprToUse;
                }
                else if (status == (int)UniversalCardStatic.oprIneffective)
                {
                    ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).AUSDataPack as IESalesFacade.UniversalCardDataPack).Status = (int)UniversalCardStatic.oprIneffective;
                }
            }
        }
        #endregion


        /// <summary>
        /// 启用已经禁用的卡
        /// </summary>
        private void tsbAbleUni_Click(object sender, EventArgs e)
        {
            // The designer gives this button the Tag "AbleCard". An empty Tag ends the click.
            string tag = ((ToolStripButton)sender).Tag.ToString();
            if (tag != "")//权限验证
            {
                if (!CheckValidate(tag))
                    return;
            }
            else
            {
                return;
            }

            SelectDisableCard = new int[dgvUniversalCard.SelectedRows.Count];
            // Enabling accepts only cards that are disabled now.
            if (!CheckInputInfo(OprStatus.OprDisableCard)) // 判断选定的卡的状态是否可以启用
                return;
            if (MessageBox.Show("您确定要启用这些禁用的卡", "启用禁用卡提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
            {
                return;
            }
            // Passing 0 only collects IDs. The rows' statuses are set afterwards from the server.
            GetCardInfo(SelectDisableCard, 0);
            string[] temCardResult = UniversalCard_LFacade.OpeningTheCard(SelectDisableCard, LogonInstance.instance.AccountObject.AssPerson.Name);
            // Runs after OpeningTheCard, so each row shows the status the server now reports,
            // whether or not that card failed.
            setDisableCardStatus();
            ShowMessage(temCardResult, OprStatus.OprDisableCard);
        }

        private void setDisableCardStatus()
        {
            // Makes one GetCardStatic call per selected row, using the card's ObjectID.
            foreach (DataGridViewRow dgvr in dgvUniversalCard.SelectedRows)
            {
                ((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).AUSDataPack as IESalesFacade.UniversalCardDataPack).Status
                    = (int)UniversalCard_LFacade.GetCardStatic((bdsUniversalCard[dgvr.Index] as UniversalCard_LFacade).ObjectID);
            }
        }
        /// <summary>
        /// 禁用已经启用的卡
        /// </summary>
        private void tsbDisableUni_Click(object sender, EventArgs e)
        {

            // The designer gives this button the Tag "DisableCard". An empty Tag ends the click.
            string tag = ((ToolStripButton)sender).Tag.ToString();
            if (tag != "")//权限验证
            {
                if (!CheckValidate(tag))
                    return;
            }
            else
            {
                return;
            }

            SelectUseCard = new int[dgvUniversalCard.SelectedRows.Count];
            if (!CheckInputInfo(OprStatus.OprAbleCard)) // 判断选定的卡的状态是否可以禁用
                return;
            if (MessageBox.Show("您确定要禁用这些卡", "禁用卡提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
            {
                return;
            }
            // Rows are set to disabled locally before StopTheCard runs. Rows that fail keep that
            // local status.
            GetCardInfo(SelectUseCard, (int)UniversalCardStatic.oprIneffective);
            // The server receives the IDs and the operator's name, and returns the serial numbers
            // it could not disable.
            string[] CardResult = UniversalCard_LFacade.StopTheCard(SelectUseCard, LogonInstance.instance.AccountObject.AssPerson.Name);
            ShowMessage(CardResult, OprStatus.OprAbleCard);
        }
        #endregion




        //脚本绑定使用
        private void tsbTestBind_Click(object sender, EventArgs e)
        {

            // No permission check runs here. The organization picker is scoped by the current
            // card's area, so a current card with an area is needed.
            frmSelectChildrenOrganization frm1 = (TFormManage.GetInstance.CreateMyDialog(this,
            typeof(EsalesClient.CommonUIManage.frmSelectChildrenOrganization), LogonInstance.instance.OwnerOrgObject, false
                                , CategoryType.OrganizationCategory, true, true,((bdsUniversalCard.Current as UniversalCard_LFacade).AssAreaRegion).ObjectID) as EsalesClient.CommonUIManage.frmSelectChildrenOrganization);
            if (frm1.ShowDialog(this) == DialogResult.OK)
            {
                Organization_LFacade org = frm1.SelectOrg;
                int[] temObjectID = new int[dgvUniversalCard.SelectedRows.Count];
                // Passing 0 collects the selected IDs without changing any row status.
                GetCardInfo(temObjectID, 0);
                // All selected cards are sold to the chosen organization. The returned value is
                // not read, and the grid is not refreshed.
                UniversalCard_LFacade.BindSealdorInps(org.ObjectID, temObjectID, LogonInstance.instance.AccountObject.AssPerson.Name);
            }

        }

        /// <summary>
        /// Wired in the designer and has an empty body, so showing the form does nothing beyond
        /// Load.
        /// </summary>
        private void frmUniversalCard_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired in the designer and has an empty body.
        /// </summary>
        private void frmUniversalCard_VisibleChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Wired in the designer and has an empty body. Painting is left to the base form.
        /// </summary>
        private void frmUniversalCard_Paint(object sender, PaintEventArgs e)
        {
        }

        #region 查询按钮事件
        private void tsmSearch_Click(object sender, EventArgs e)
        {
            // Marks the list as coming from a normal search. The range search and area assignment
            // set this flag to true.
            isSNOSerarch = false;

            frmSearchUniversalCard frmSeach = (TFormManage.GetInstance.CreateMyDialog(this, typeof(frmSearchUniversalCard)) as frmSearchUniversalCard);
            if (frmSeach.ShowDialog(this) == DialogResult.OK)
            {
                // A null or empty result shows a message but still falls through, so the grid is
                // rebound to that same list.
                if (frmSeach.currSearchUniversalcard == null)
                {
                    MessageBox.Show("当前条件未找到数据，请更改条件查询", "未找到数据提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bdsUniversalCard.DataSource = null;
                }

                else if (frmSeach.currSearchUniversalcard.Count == 0)
                {
                    MessageBox.Show("当前条件未找到数据，请更改条件查询", "未找到数据提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    bdsUniversalCard.DataSource = null;

                }
                // Resets paging for the new criteria.
                Offset = 0;
                MaxAnswer = frmSeach.MaxAnswer;
                sAreaid = frmSeach.sAreaid;
                isStatus = frmSeach.isStatus;
                sSNO = frmSeach.sTempSNO;
                sSaleBuss = frmSeach.sSaleBuss;
                sTempExpiredTime = frmSeach.sTempExpiredTime;
                isLike = frmSeach.isLike;
                sTempFacePrice = frmSeach.sTempFacePrice;
                sCardSNO = frmSeach.sCardSNO;
                isCardLike = frmSeach.isCardLike;
                sGenerationStartTime = frmSeach.sGenerationStartTime;
                sGendrationEndTime = frmSeach.sGendrationEndTime;
                // The card type and real card type are taken only by this search handler.
                iCardType = frmSeach.iCardType;
                iRealCardType = frmSeach.iRealCardType;
                // Replaces the paging dictionary with the dialog's own, so the next page re-runs
                // exactly this query.
                BaseDictKey = frmSeach.BaseDictKey;
                // Stored before binding, so CurrentChanged finds DataSource equal to this list and
                // turns paging on when it is not empty.
                _currUniversalCardList = frmSeach.currSearchUniversalcard;
                setStatusBar("SearchUni");
                this.bdsUniversalCard.DataSource = _currUniversalCardList;
                this.dgvUniversalCard.Focus();
            }
        }

        #endregion

        #region 一卡通发售序列号区段查询

        private void tsmSNOSearch_Click(object sender, EventArgs e)
        {
            isSNOSerarch = true;
            // A range search needs the organization's code from GerOrgCode. A null or empty code
            // stops here with a message.
            if (string.IsNullOrEmpty(UniversalCard_LFacade.GerOrgCode(LogonInstance.instance.OwnerOrgObject.ObjectID)))
            {
                MessageBox.Show("该组织还没创建过一卡通，不能进行序列号区段查询。请创建后重试");
                return;
            }
            // Opens the range dialog with argument 2. Area assignment opens the same dialog with
            // 4.
            frmCardParagraphSearch frmCardParagraph = (TFormManage.GetInstance.CreateMyDialog(this, typeof(frmCardParagraphSearch), 2) as frmCardParagraphSearch);
            if (frmCardParagraph.ShowDialog() == DialogResult.OK)
            {

                BaseDictKey = frmCardParagraph.BaseDictKey;
                // This search runs its query here from the dialog's dictionary instead of taking a
                // list from the dialog.
                _currUniversalCardList = UniversalCard_LFacade.GetUniversalCardList(BaseDictKey);
                // An empty result only warns. The empty list is still bound below.
                if (_currUniversalCardList.Count == 0)
                {
                    MessageBox.Show("此查询条件未找到数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Offset = 0;
                // The range is kept for the status bar, which prints it for the "SearchPat" case.
                sBeginSNO = frmCardParagraph.sBeginSNO;
                sEndSNO = frmCardParagraph.sEndSNO;
                this.bdsUniversalCard.DataSource = _currUniversalCardList;
                // Runs after binding. The text depends only on the stored range.
                setStatusBar("SearchPat");
            }

        }
        #endregion

        #region  获取选定电子卡，实物卡绑定销售商的结果集
        private void tsmibtnElecCard_Click(object sender, EventArgs e)
        {
            // The designer gives this menu item the Tag "BindSaleOrg". An empty Tag ends the
            // click.
            string tag = ((ToolStripMenuItem)sender).Tag.ToString();
            if (tag != "")//权限验证
            {
                if (!CheckValidate(tag))
                    return;
            }
            else
            {
                return;
            }

            string bindFacePrice = "";
            int bindSaleAreaOrg = 0;
            int bindNum = 0;
            frmBindSalesBuss frmBind = (TFormManage.GetInstance.CreateMyDialog(this, typeof(frmBindSalesBuss)) as frmBindSalesBuss);
            if (frmBind.ShowDialog() == DialogResult.OK)
            {
                // The chosen sales organization is sent as the target of the sale.
                bindSaleAreaOrg = frmBind.BindSalesAreaOrg.ObjectID;
                bindFacePrice = frmBind.BindFacePrice;
                bindNum = frmBind.BindNum;
                // Up to bindNum cards of this face value are sold to the dealer, and the grid is
                // rebound to the cards that were sold.
                AUSClientFacadeList<UniversalCard_LFacade> bindList = UniversalCard_LFacade.BindSealdorInps(bindSaleAreaOrg, Convert.ToDecimal(bindFacePrice), bindNum, LogonInstance.instance.AccountObject.AssPerson.Name, LogonInstance.instance.OwnerOrgObject.ObjectID);
                // The sold cards are not _currUniversalCardList, so paging turns off while they
                // are shown.
                this.bdsUniversalCard.DataSource = bindList;
                StringBuilder bindresult = new StringBuilder();
                // The failure count is the requested count minus the number of cards sold.
                int bindbadNum = bindNum - bindList.Count;
                bindresult.Append("绑定数量" + bindNum + "条.\n批量绑定销售商成功" + bindList.Count + "条.\n未成功" + bindbadNum + "条.");
                MessageBox.Show(bindresult.ToString());
            }
        }

        
        private void tsmibtnRealCard_Click(object sender, EventArgs e)
        {
            // Both the A and the B menu items are wired to this handler. The class is chosen from
            // the clicked item's text.
            ToolStripMenuItem tsmItem = (ToolStripMenuItem)sender;
            int realCardType = 0; //发售A类卡时为0；发售B类卡时为1
            // Example: "发售B类实物卡" contains "B类", so realCardType becomes 1. Text with neither
            // marker falls back to 0.
            if (tsmItem.Text.Contains("A类"))
            {
                realCardType = 0;
            }
            else if (tsmItem.Text.Contains("B类"))
            {
                realCardType = 1;
            }
            else
            {
                realCardType = 0;
            }

            // Both menu items carry the Tag "BindSaleOrg". The class is chosen before this
            // permission check.
            string tag = ((ToolStripMenuItem)sender).Tag.ToString();
            if (tag != "")//权限验证
            {
                if (!CheckValidate(tag))
                    return;
            }
            else
            {
                return;
            }

            string strBeginSNO = string.Empty;
            string strEndSNO = string.Empty;

            int bindSaleAreaOrg = 0;
            // The class code is passed to the dialog that asks for the serial range and the
            // organization.
            frmBindRealCardToBuss frmBind = (TFormManage.GetInstance.CreateMyDialog(this, typeof(frmBindRealCardToBuss), realCardType) as frmBindRealCardToBuss);
            if (frmBind.ShowDialog() == DialogResult.OK)
            {

                strBeginSNO = frmBind.sBeginSNO;
                strEndSNO = frmBind.sEndSNO;
                bindSaleAreaOrg = frmBind.BindSalesAreaOrg.ObjectID;
                string bindOrgName = frmBind.BindSalesAreaOrg.Name;

                AUSClientFacadeList<UniversalCard_LFacade> facadeList ;
                // 0 sends RealCardTypeA and 1 sends RealCardTypeB. The final else also sends
                // RealCardTypeA.
                if (realCardType == 0) //发售A类卡
                {
                    facadeList = UniversalCard_LFacade.BindRealCardSealdorInps(bindSaleAreaOrg, strBeginSNO, strEndSNO, LogonInstance.instance.AccountObject.AssPerson.Name, LogonInstance.instance.OwnerOrgObject.ObjectID, UniversalCardType.RealCardTypeA);
                }
                else if (realCardType == 1) //发售B类卡
                {
                    // The card class passed to the server is the only thing that tells class A
                    // and class B apart there.
                    facadeList = UniversalCard_LFacade.BindRealCardSealdorInps(bindSaleAreaOrg, strBeginSNO, strEndSNO, LogonInstance.instance.AccountObject.AssPerson.Name, LogonInstance.instance.OwnerOrgObject.ObjectID, UniversalCardType.RealCardTypeB);
                }
                else
                {
                    facadeList = UniversalCard_LFacade.BindRealCardSealdorInps(bindSaleAreaOrg, strBeginSNO, strEndSNO, LogonInstance.instance.AccountObject.AssPerson.Name, LogonInstance.instance.OwnerOrgObject.ObjectID, UniversalCardType.RealCardTypeA);
                }

                // The sold cards replace the grid's list and paging turns off. The range is kept
                // for the status bar.
                this.bdsUniversalCard.DataSource = facadeList;
                sBeginSNO = strBeginSNO;
                sEndSNO = strEndSNO;
                setStatusBar("SearchPat");
            }
        }
        #endregion



        /// <summary>
        /// Serial range shared by the range search, the physical card sales and area assignment.
        /// setStatusBar prints it for "SearchPat".
        /// </summary>
        private string sBeginSNO = "";
        private string sEndSNO = "";
        /// <summary>
        /// True after a range search or area assignment, false after a normal search.
        /// </summary>
        private bool isSNOSerarch = false; 
        /// <summary>
        /// 发售到地区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbtnBindCardToArea_Click(object sender, EventArgs e)
        {
            // Area assignment needs the same organization code check as the range search.
            isSNOSerarch = true;
            if (string.IsNullOrEmpty(UniversalCard_LFacade.GerOrgCode(LogonInstance.instance.OwnerOrgObject.ObjectID)))
            {
                MessageBox.Show("该组织还没创建过一卡通，不能进行序列号区段查询。请创建后重试");
                return;
            }
            // Opens the range dialog with argument 4. Besides the range, it supplies the target
            // area through SaleArea.
            frmCardParagraphSearch frmCardParagraph = (TFormManage.GetInstance.CreateMyDialog(this, typeof(frmCardParagraphSearch), 4) as frmCardParagraphSearch);
            if (frmCardParagraph.ShowDialog() == DialogResult.OK)
            {
                sBeginSNO = frmCardParagraph.sBeginSNO;
                sEndSNO = frmCardParagraph.sEndSNO;
                int currAreaID = frmCardParagraph.SaleArea.ObjectID;
                // The server receives the area id, the range, the operator's name and the owner
                // organization id, and returns the cards it assigned.
                AUSClientFacadeList<UniversalCard_LFacade> _currUniversalCardListArea = UniversalCard_LFacade.BindArea(currAreaID, sBeginSNO, sEndSNO, LogonInstance.instance.AccountObject.AssPerson.Name, LogonInstance.instance.OwnerOrgObject.ObjectID);
                // An empty result shows a message, but that empty list is still bound.
                if (_currUniversalCardListArea.Count == 0)
                {
                    MessageBox.Show("发售到地区没有成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                this.bdsUniversalCard.DataSource = _currUniversalCardListArea;
                setStatusBar("BindArea");
            }
        }

        /// <summary>
        /// Enables the batch buttons from the status of the single current card, not from every
        /// selected row. The handlers check each selected row again before acting. Visibility is
        /// set separately in Load.
        /// </summary>
        private void setBtn(UniversalCard_LFacade uni)
        {
            // A null card leaves _status at 0, which goes to the case whose code is 0, if any, or
            // otherwise to default.
            int _status = 0;
            if (uni != null)
            {
                _status = uni.Status;
            }
            switch (_status)
            {
                // To-sale cards can be scrapped or returned.
                case (int)UniversalCardStatic.oprToSale:
                    tsbSetExpiredStatus.Enabled = true;
                    tsbRemoveBind.Enabled = true;
                    tsbAbleUni.Enabled = false;
                    tsbDisableUni.Enabled = false;
                    tsbStartCard.Enabled = false;
                    break;
                // To-open cards can be returned or opened.
                case (int)UniversalCardStatic.oprToOpen:
                    tsbRemoveBind.Enabled = true;
                    tsbSetExpiredStatus.Enabled = false;
                    tsbAbleUni.Enabled = false;
                    tsbDisableUni.Enabled = false;
                    tsbStartCard.Enabled = true;
                    break;
                // In-use cards can only be disabled.
                case (int)UniversalCardStatic.oprUse:
                    tsbDisableUni.Enabled = true;
                    tsbRemoveBind.Enabled = false;
                    tsbSetExpiredStatus.Enabled = false;
                    tsbAbleUni.Enabled = false;
                    tsbStartCard.Enabled = false;
                    break;
                // Disabled cards can only be enabled again.
                case (int)UniversalCardStatic.oprIneffective:
                    tsbAbleUni.Enabled = true;
                    tsbDisableUni.Enabled = false;
                    tsbSetExpiredStatus.Enabled = false;
                    tsbRemoveBind.Enabled = false;
                    tsbStartCard.Enabled = false;
                    break;
                // To-use cards can be disabled or returned.
                case (int)UniversalCardStatic.oprToUse:
                    tsbDisableUni.Enabled = true;
                    tsbRemoveBind.Enabled = true;
                    tsbSetExpiredStatus.Enabled = false;
                    tsbAbleUni.Enabled = false;
                    tsbStartCard.Enabled = false;
                    break;
                // Any other status turns off all five status-dependent buttons.
                default:
                    tsbDisableUni.Enabled = false;
                    tsbRemoveBind.Enabled = false;
                    tsbSetExpiredStatus.Enabled = false;
                    tsbAbleUni.Enabled = false;
                    tsbStartCard.Enabled = false;
                    break;
            }

        }

    }
}
