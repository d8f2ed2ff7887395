/*
 * Runs the application server on a throwaway copy of seed data, logs on, and drives WinForms
 * screens by reaching their fields and handlers by name through reflection. Modal dialogs block
 * the calling code, so Run starts a timer whose ticks fire inside each modal loop and hand every
 * new dialog the next queued answer; Click, Fill, Pick, OK, Yes and Summary build on it. Messages
 * is shared static state, cleared at the start of each Run, so tests read it right after the call
 * that filled it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AUSClient;
using ESalesClient.PublicService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ManageUniversalCard.Tests
{
    /// <summary>
    /// 测试辅助：在种子数据的副本上启动应用服务器并登录，驱动窗体和其中弹出的模态对话框
    /// </summary>
    public static class TestUi
    {
        /// <summary>
        /// 本次操作中出现的消息框文字
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Copies ServerData.xml to a unique temp file and points a new ApplicationServer at it, so
        /// changes never reach the seed or another test. Server is a single static slot, which is
        /// why parallel test runs are turned off for the assembly.
        /// </summary>
        public static string StartServer(string account = "admin")
        {
            string dataFile = Path.Combine(Path.GetTempPath(), "ServerData-" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerData.xml"), dataFile);
            AUSClientFacade.Server = new ESalesServer.ApplicationServer(dataFile);
            Assert.True(LogonInstance.Logon(account));
            return dataFile;
        }

        /// <summary>
        /// 窗体（或其基类）的字段
        /// </summary>
        public static T Field<T>(object target, string name)
        {
            // Climbs through base types, since a field may be declared on a base form; if no type
            // declares it, BaseType reaches null and the next lookup throws
            // NullReferenceException.
            for (Type type = target.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(target);
            }
        }

        /// <summary>
        /// 调用窗体的私有事件处理方法
        /// </summary>
        public static void Call(object target, string method, object sender = null, EventArgs args = null)
        {
            // Searches only the runtime type; the handler must take a sender and an EventArgs, and
            // a null args is passed as EventArgs.Empty.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, new object[] { sender, args ?? EventArgs.Empty });
        }

        /// <summary>
        /// 点击按钮，依次用answers应答其间弹出的模态窗体（消息框按给定结果关闭）
        /// </summary>
        public static void Click(Form form, string control, params Action<Form>[] answers)
        {
            object item = Field<object>(form, control);
            Run(() =>
            {
                if (item is ToolStripItem)
                {
                    // 下拉菜单未展开时PerformClick不起作用，直接引发Click
                    if (((ToolStripItem)item).Enabled)
                        typeof(ToolStripItem).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { EventArgs.Empty });
                }
                else
                    ((Button)item).PerformClick();
            }, answers);
        }

        public static void Run(Action action, params Action<Form>[] answers)
        {
            // 先处理完上一个对话框关闭时留下的消息，否则下一个模态循环会立即结束
            Application.DoEvents();
            // Cleared here, so Messages holds only what this action produced.
            Messages.Clear();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            // A dialog stays open until its queued answer runs, so this keeps later ticks from
            // answering it twice.
            HashSet<Form> handled = new HashSet<Form>();
            Exception error = null;
            // A WinForms timer ticks on the UI thread from whatever message loop is running,
            // including a modal dialog's, so it can answer dialogs while action() is blocked.
            Timer timer = new Timer();
            timer.Interval = 50;
            DateTime started = DateTime.Now;
            timer.Tick += delegate
            {
                // 超时则关闭所有模态窗体，免得测试挂起
                if (DateTime.Now - started > TimeSpan.FromSeconds(30))
                {
                    error = error ?? new TimeoutException("对话框未关闭");
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        if (open.Modal)
                            open.DialogResult = DialogResult.Abort;
                    return;
                }
                foreach (Form open in Application.OpenForms)
                {
                    if (!open.Modal || handled.Contains(open) || !open.Visible)
                        continue;
                    handled.Add(open);
                    // Only message box forms have msgbox_text; other dialogs add nothing to
                    // Messages.
                    FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                        Messages.Add((string)text.GetValue(open));
                    // A dialog with no answer left is aborted, and the error is raised after
                    // action returns.
                    if (queue.Count == 0)
                    {
                        error = error ?? new InvalidOperationException("未预期的对话框：" + open.Text + " " + (text == null ? "" : text.GetValue(open)));
                        open.DialogResult = DialogResult.Abort;
                        break;
                    }
                    // 应答放到对话框自己的消息循环中执行，其中再弹出的对话框仍能由计时器应答
                    Action<Form> answer = queue.Dequeue();
                    // With Fill then Pick queued: one tick hands Fill to the range dialog, and
                    // Fill opens a picker and blocks; a later tick gives the picker Pick, and once
                    // it closes Fill resumes and presses OK.
                    open.BeginInvoke((MethodInvoker)delegate
                    {
                        try
                        {
                            answer(open);
                        }
                        catch (Exception ex)
                        {
                            error = error ?? ex;
                            open.DialogResult = DialogResult.Abort;
                        }
                    });
                    // Handles one dialog per tick; a dialog opened in the meantime is found by a
                    // later tick.
                    break;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (error != null)
                throw new Exception("应答对话框时出错", error);
            // A leftover answer means an expected dialog never appeared.
            Assert.Empty(queue);
        }

        /// <summary>
        /// 以给定结果关闭消息框
        /// </summary>
        public static Action<Form> Answer(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        public static readonly Action<Form> OK = Answer(DialogResult.OK);
        public static readonly Action<Form> Yes = Answer(DialogResult.Yes);

        /// <summary>
        /// 记下汇总对话框（frmErrorExecption）的信息和详细信息后关闭它
        /// </summary>
        public static readonly Action<Form> Summary = f =>
        {
            // The summary label and detail text are joined by |, the form the tests' expected
            // strings use.
            Messages.Add(Field<Label>(f, "lblMessage").Text + "|" + Field<TextBox>(f, "txtDetail").Text);
            f.DialogResult = DialogResult.OK;
        };

        /// <summary>
        /// 填写对话框后点击其按钮
        /// </summary>
        public static Action<Form> Fill<T>(Action<T> fill, string button) where T : Form
        {
            return f =>
            {
                fill((T)f);
                Field<Button>(f, button).PerformClick();
            };
        }

        /// <summary>
        /// 在选择列表中选中第一列为text的行并确定
        /// </summary>
        public static Action<Form> Pick(string text)
        {
            return f =>
            {
                DataGridView dgv = Field<DataGridView>(f, "dgvList");
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // The string is compared with the cell value, so only string cells match. The
                    // loop does not stop, so with duplicates the last match wins; with no match,
                    // OK is pressed on whatever row is current.
                    if (text.Equals(row.Cells[0].Value))
                        dgv.CurrentCell = row.Cells[0];
                }
                Field<Button>(f, "btnOK").PerformClick();
            };
        }

        /// <summary>
        /// 显示一卡通主界面
        /// </summary>
        public static EsalesClient.ManageUniversalCard.frmUniversalCard MainScreen(string account = "admin")
        {
            StartServer(account);
            EsalesClient.ManageUniversalCard.frmUniversalCard frm = new EsalesClient.ManageUniversalCard.frmUniversalCard();
            frm.Show();
            return frm;
        }

        /// <summary>
        /// 在卡片表格中选中这些行，第一行为当前行
        /// </summary>
        public static void SelectRows(Form frm, params int[] rows)
        {
            DataGridView dgv = Field<DataGridView>(frm, "dgvUniversalCard");
            // Setting CurrentCell also selects that cell, so the selection is cleared before the
            // wanted rows are marked; rows must not be empty.
            dgv.CurrentCell = dgv.Rows[rows[0]].Cells[1];
            dgv.ClearSelection();
            foreach (int row in rows)
                dgv.Rows[row].Selected = true;
        }

        /// <summary>
        /// 表格中显示的卡片
        /// </summary>
        public static List<ESalesClient.ClientFacadeLib.UniversalCard_LFacade> Cards(Form frm, string bindingSource = "bdsUniversalCard")
        {
            List<ESalesClient.ClientFacadeLib.UniversalCard_LFacade> cards = new List<ESalesClient.ClientFacadeLib.UniversalCard_LFacade>();
            // Each bound item is cast, so an item of another type throws InvalidCastException.
            foreach (object card in Field<BindingSource>(frm, bindingSource))
                cards.Add((ESalesClient.ClientFacadeLib.UniversalCard_LFacade)card);
            return cards;
        }
    }
}
