/*
 * Checks the operation log: every change through UniversalCard_LFacade writes one entry, a card's
 * history opens from the main grid, entries can be searched by conditions, and a sale entry's
 * cards can be listed and started from it. SoldCards builds the shared starting point, which
 * ExportTests also uses, and Logs reads whatever the log form currently binds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AUSClient;
using EsalesClient.CommonUIManage;
using EsalesClient.ManageUniversalCard;
using ESalesClient.ClientFacadeLib;
using IAUSCoreFacade;
using Xunit;

namespace ManageUniversalCard.Tests
{
    /// <summary>
    /// 操作记录：记录每次操作、卡片的操作记录、按条件查询、查看记录的卡片并开卡
    /// </summary>
    public class OprLogTests
    {
        /// <summary>
        /// 生成3张50元电子卡，分配到华东区，发售2张给上海经销商
        /// </summary>
        public static List<UniversalCard_LFacade> SoldCards()
        {
            // After the assignment, selling 2 at face value 50 takes cards 0 and 1 and leaves card
            // 2 at 0.
            List<UniversalCard_LFacade> cards = CardCreateSearchTests.Create(3, 50, 0);
            UniversalCard_LFacade.BindArea(1, cards[0].SNo, cards[2].SNo, "张三", 1);
            UniversalCard_LFacade.BindSealdorInps(2, 50m, 2, "张三", 1);
            return cards;
        }

        private static List<UniversalCardOprLog_LFacade> Logs(Form frmLog)
        {
            return TestUi.Field<BindingSource>(frmLog, "bdsLog").Cast<UniversalCardOprLog_LFacade>().ToList();
        }

        [Fact]
        public void EveryChangeWritesOneLog()
        {
            TestUi.StartServer();
            List<UniversalCard_LFacade> cards = SoldCards();
            int[] first = { cards[0].ObjectID };
            // Card 0 goes through start, stop, enable and return; card 2, never sold, is scrapped
            // and then started.
            UniversalCard_LFacade.StartTheCard(first, "李四");
            UniversalCard_LFacade.StopTheCard(first, "李四");
            UniversalCard_LFacade.OpeningTheCard(first, "李四");
            UniversalCard_LFacade.CloseBindSealdorInps(first, "李四");
            UniversalCard_LFacade.CardExpired(new[] { cards[2].ObjectID }, "李四");
            UniversalCard_LFacade.StartTheCard(new[] { cards[2].ObjectID }, "李四");

            // An empty condition dictionary returns every entry, newest first.
            List<UniversalCardOprLog_LFacade> logs = UniversalCardOprLog_LFacade.GetUniversalCardOprLogList(new Dictionary<string, object>()).ToList();
            // Nine changes give eight entries: starting the scrapped card 2 is refused and writes
            // none.
            Assert.Equal(new[] { "报废卡", "退卡", "启用卡", "禁用卡", "开卡", "发售", "分配", "生成卡" }, logs.Select(l => l.OprTypeName));
            Assert.Equal(new[] { "报废1张", "退卡1张", "启用1张", "禁用1张", "开卡1张", "发售50元电子卡2张给上海经销商",
                "分配到华东区(" + cards[0].SNo + "-" + cards[2].SNo + ")3张", "生成50元电子卡3张" }, logs.Select(l => l.OprContent));
            Assert.Equal(new[] { "李四", "李四", "李四", "李四", "李四", "张三", "张三", "张三" }, logs.Select(l => l.Operator));
            // logs[5] is the sale, and its cards are the two that were sold.
            Assert.Equal(new[] { cards[0].SNo, cards[1].SNo }, logs[5].GetUniversalCards().Select(c => c.SNo));
            Assert.All(logs, l => Assert.True(DateTime.Now - l.OprTime < TimeSpan.FromMinutes(1)));
        }

        [Fact]
        public void CardLogColumnShowsThatCardsHistory()
        {
            frmUniversalCard frm = TestUi.MainScreen();
            List<UniversalCard_LFacade> cards = SoldCards();
            TestUi.Field<BindingSource>(frm, "bdsUniversalCard").DataSource = UniversalCard_LFacade.GetUniversalCardList(ContextData.ConvertDict("Issuer", 1));
            TestUi.SelectRows(frm, 2);
            // Clicking column 11 of row 2 opens that card's history as a modal dialog; the answer
            // checks it and closes it with OK.
            TestUi.Run(() => TestUi.Call(frm, "dgvUniversalCard_CellClick", null, new DataGridViewCellEventArgs(11, 2)), f =>
            {
                Assert.Equal("一卡通(" + cards[2].SNo + ")的操作记录", f.Text);
                // Card 2 was never sold, so only the generate and assign entries include it.
                Assert.Equal(new[] { "分配", "生成卡" }, Logs(f).Select(l => l.OprTypeName));
                f.DialogResult = DialogResult.OK;
            });
            frm.Close();
        }

        [Fact]
        public void SearchLogsByConditions()
        {
            TestUi.StartServer();
            SoldCards();
            // Scraps the first card waiting for sale under 李四, which adds a fourth entry.
            UniversalCard_LFacade.CardExpired(new[] { UniversalCard_LFacade.GetUniversalCardList(ContextData.ConvertDict("Status", 0))[0].ObjectID }, "李四");
            frmUniversalCardOprLog frmLog = new frmUniversalCardOprLog(new AUSClientFacadeList<UniversalCardOprLog_LFacade>(), null, false);
            frmLog.Show();
            // Clicks tsbSearch, fills the conditions dialog and presses btnOk; more answers any
            // picker opened while filling. Returns the contents the log form binds after the
            // search.
            Func<Action<frmSerUniCardLogConditions>, Action<Form>[], string[]> search = (fill, more) =>
            {
                TestUi.Click(frmLog, "tsbSearch", new[] { TestUi.Fill(fill, "btnOk") }.Concat(more).ToArray());
                return Logs(frmLog).Select(l => l.OprContent).ToArray();
            };
            Assert.Equal(new[] { "报废1张", "发售50元电子卡2张给上海经销商", "分配到华东区", "生成50元电子卡3张" },
                search(d => { }, new Action<Form>[0]).Select(c => c.Split('(')[0]));
            Assert.Equal(new[] { "发售50元电子卡2张给上海经销商" }, search(d =>
            {
                TestUi.Field<Button>(d, "btnSelectSaleOrg").PerformClick();
                TestUi.Field<ComboBox>(d, "cmbOprType").SelectedItem = "发售";
            }, new[] { TestUi.Pick("张三") }));
            Assert.Equal(new[] { "报废1张" }, search(d => TestUi.Field<TextBox>(d, "txtOperator").Text = "李四", new Action<Form>[0]));
            Assert.Equal(new[] { "生成50元电子卡3张" }, search(d => TestUi.Field<TextBox>(d, "txtOprContent").Text = "生成", new Action<Form>[0]));
            // A begin time of tomorrow excludes every entry written today.
            Assert.Empty(search(d => TestUi.Field<DateTimePicker>(d, "dptSerBeginTime").Value = DateTime.Today.AddDays(1), new Action<Form>[0]));
            frmLog.Close();

            // 时间不是日期时提示，对话框不关闭
            frmSerUniCardLogConditions conditions = new frmSerUniCardLogConditions();
            conditions.Show();
            TestUi.Field<TextBox>(conditions, "txtSerEndTime").Text = "明天";
            TestUi.Run(() => TestUi.Call(conditions, "btnOk_Click"), TestUi.OK);
            Assert.Equal("查询的结束时间格式不正确.", TestUi.Messages.Single());
            // The bad end time is refused with a message and DialogResult stays None, so the
            // dialog does not close.
            Assert.Equal(DialogResult.None, conditions.DialogResult);
            conditions.Close();
        }

        [Fact]
        public void LogCardsCanBeListedAndOpened()
        {
            TestUi.StartServer();
            List<UniversalCard_LFacade> cards = SoldCards();
            frmUniversalCardOprLog frmLog = new frmUniversalCardOprLog(UniversalCardOprLog_LFacade.GetUniversalCardOprLogList(ContextData.ConvertDict("OprType", 500)), null, false);
            frmLog.Show();
            // This answer runs inside the card list dialog; OK and Summary take the confirmation
            // and result boxes that tsbStartCard opens while that dialog is still up.
            TestUi.Click(frmLog, "tsbShowCards", f =>
            {
                Assert.Equal("操作记录(发售50元电子卡2张给上海经销商)的一卡通列表", f.Text);
                Assert.Equal(new[] { cards[0].SNo, cards[1].SNo }, TestUi.Cards(f).Select(c => c.SNo));
                Assert.True(TestUi.Field<ToolStripButton>(f, "tsbStartCard").Visible);
                Assert.False(TestUi.Field<ToolStripDropDownButton>(f, "tsdbSearch").Visible);
                TestUi.SelectRows(f, 0, 1);
                TestUi.Field<ToolStripButton>(f, "tsbStartCard").PerformClick();
                f.DialogResult = DialogResult.OK;
            }, TestUi.OK, TestUi.Summary);
            Assert.StartsWith("成功开启已绑定的卡:2条.", TestUi.Messages.Last());
            // Cards 0 and 1 go from 1 to 6; card 2 was never sold and stays 0.
            Assert.Equal(new[] { 6, 6, 0 }, UniversalCard_LFacade.GetUniversalCards(cards.Select(c => c.ObjectID).ToList()).Select(c => c.Status));

            // 已开的卡不能再开
            TestUi.Click(frmLog, "tsbShowCards", f =>
            {
                TestUi.SelectRows(f, 0);
                // The handler is called directly to reach its status check for a card that is
                // already open.
                TestUi.Call(f, "tsbStartCard_Click", TestUi.Field<ToolStripButton>(f, "tsbStartCard"));
                f.DialogResult = DialogResult.OK;
            }, TestUi.OK);
            Assert.Equal("选中的所有卡不是可开卡状态(只有卡在\"待开卡\"状态下才可开卡)，请选择同一种状态后，重试.", TestUi.Messages.Single());
            frmLog.Close();
        }
    }
}
