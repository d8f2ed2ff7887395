using System;
using System.Collections.Generic;
using System.IO;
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

        public static string StartServer(string account = "admin")
        {
            string dataFile = Path.Combine(Path.GetTempPath(), "ServerData-" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerData.xml"), dataFile);
            AUSClientFacade.Server = new ESalesServer.ApplicationServer(dataFile);
            Assert.True(LogonInstance.Logon(account));
            return dataFile;
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        /// <summary>
        /// 调用窗体的私有事件处理方法
        /// </summary>
        public static void Call(object target, string method, object sender = null)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, new object[] { sender, EventArgs.Empty });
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
                    ((ToolStripItem)item).PerformClick();
                else
                    ((Button)item).PerformClick();
            }, answers);
        }

        public static void Run(Action action, params Action<Form>[] answers)
        {
            Messages.Clear();
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> handled = new HashSet<Form>();
            Exception error = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (!open.Modal || handled.Contains(open) || !open.Visible)
                        continue;
                    handled.Add(open);
                    FieldInfo text = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                        Messages.Add((string)text.GetValue(open));
                    try
                    {
                        if (queue.Count == 0)
                            throw new InvalidOperationException("未预期的对话框：" + open.Text + " " + (text == null ? "" : text.GetValue(open)));
                        queue.Dequeue()(open);
                    }
                    catch (Exception ex)
                    {
                        error = error ?? ex;
                        open.DialogResult = DialogResult.Abort;
                    }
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
    }
}
