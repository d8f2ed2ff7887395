/*
 * Drives card status changes both through UniversalCard_LFacade calls and through the main card
 * screen, then reads the statuses back from the server to check them. CardsInEveryStatus builds a
 * six-card batch in which card k holds the k-th status of 7, 1, 6, 4, 3, 0, the order its summary
 * names, and most tests act on that batch by row index. UI tests open the screen with
 * TestUi.MainScreen and load rows with Show. They select rows with TestUi.SelectRows and answer
 * each pop-up, in the order it appears, through TestUi.Click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AUSClient;
using CommonFacade;
using EsalesClient.ManageUniversalCard;
using ESalesClient.ClientFacadeLib;
using Xunit;

namespace ManageUniversalCard.Tests
{
    /// <summary>
    /// 分配到地区、发售电子卡和实物卡、退卡、报废、禁用、启用
    /// </summary>
    public class CardOperationTests
    {
        /// <summary>
        /// Passes straight to CardCreateSearchTests.Create; with the defaults the cards are the
        /// electronic cards that the summary of CardsInEveryStatus describes.
        /// </summary>
        private static List<UniversalCard_LFacade> Create(int count, int faceValue, int cardKind = 0, UniversalCardType cardClass = UniversalCardType.RealCardTypeA)
        {
            return CardCreateSearchTests.Create(count, faceValue, cardKind, cardClass);
        }

        /// <summary>
        /// Object IDs in the same order as the cards, which is the form the facade operations take.
        /// </summary>
        private static int[] Ids(IEnumerable<UniversalCard_LFacade> cards)
        {
            return cards.Select(c => c.ObjectID).ToArray();
        }

        /// <summary>
        /// 卡片在服务器上的当前状态
        /// </summary>
        private static int[] Statuses(IEnumerable<UniversalCard_LFacade> cards)
        {
            // Fetches the cards again by ID, so the statuses are the server's current ones;
            // callers compare the array position by position with their card list, which relies on
            // the fetch keeping the order of the IDs.
            return UniversalCard_LFacade.GetUniversalCards(Ids(cards).ToList()).Select(c => c.Status).ToArray();
        }

        /// <summary>
        /// 在主界面上列出这些卡
        /// </summary>
        private static void Show(frmUniversalCard frm, IEnumerable<UniversalCard_LFacade> cards)
        {
            // Replaces the grid's data with a fresh fetch of just these cards, so row k is
            // cards[k]; the SelectRows indices in the tests depend on this.
            TestUi.Field<BindingSource>(frm, "bdsUniversalCard").DataSource = UniversalCard_LFacade.GetUniversalCards(Ids(cards).ToList());
        }

        /// <summary>
        /// 生成六张该面值的电子卡，状态依次为待分配、待开卡、待使用、已禁用、已报废、待发售
        /// </summary>
        private static List<UniversalCard_LFacade> CardsInEveryStatus(int faceValue)
        {
            List<UniversalCard_LFacade> cards = Create(6, faceValue);
            // All six start unassigned (7). BindArea puts cards 1 to 5 in area 1 (0); selling
            // three of this face value takes cards 1, 2 and 3 (1); starting 2 and 3 makes them 6;
            // stopping 3 makes it 4; scrapping 4 makes it 3. Card 5 stays 0 and card 0 stays 7.
            UniversalCard_LFacade.BindArea(1, cards[1].SNo, cards[5].SNo, "张三", 1);
            UniversalCard_LFacade.BindSealdorInps(2, faceValue, 3, "张三", 1);
            UniversalCard_LFacade.StartTheCard(Ids(cards.Skip(2).Take(2)), "张三");
            UniversalCard_LFacade.StopTheCard(new[] { cards[3].ObjectID }, "张三");
            UniversalCard_LFacade.CardExpired(new[] { cards[4].ObjectID }, "张三");
            // Checks the setup itself, so a later failure points at the operation under test
            // rather than at a wrong batch.
            Assert.Equal(new[] { 7, 1, 6, 4, 3, 0 }, Statuses(cards));
            return cards;
        }

        [Fact]
        public void EachOperationChangesOnlyItsAllowedStatuses()
        {
            TestUi.StartServer();
            // Pairs each operation with the status it must leave on each of the six cards; -1
            // means it must refuse that card and leave it unchanged.
            var operations = new List<Tuple<Func<int[], string, string[]>, int[]>>
            {
                // 退卡：待发售→待分配，待开卡、待使用→待发售
                Tuple.Create<Func<int[], string, string[]>, int[]>(UniversalCard_LFacade.CloseBindSealdorInps, new[] { -1, 0, 0, -1, -1, 7 }),
                Tuple.Create<Func<int[], string, string[]>, int[]>(UniversalCard_LFacade.CardExpired, new[] { -1, -1, -1, -1, -1, 3 }),
                Tuple.Create<Func<int[], string, string[]>, int[]>(UniversalCard_LFacade.StartTheCard, new[] { -1, 6, -1, -1, -1, -1 }),
                Tuple.Create<Func<int[], string, string[]>, int[]>(UniversalCard_LFacade.StopTheCard, new[] { -1, -1, 4, -1, -1, -1 }),
                // 启用恢复禁用前的状态
                Tuple.Create<Func<int[], string, string[]>, int[]>(UniversalCard_LFacade.OpeningTheCard, new[] { -1, -1, -1, 6, -1, -1 }),
            };
            // The server starts once for the whole loop, so each batch gets its own face value;
            // this keeps the face-value sale in CardsInEveryStatus to that batch's cards.
            int[] faces = { 5, 10, 15, 30, 50 };
            for (int i = 0; i < operations.Count; i++)
            {
                List<UniversalCard_LFacade> cards = CardsInEveryStatus(faces[i]);
                int[] before = Statuses(cards);
                string[] failed = operations[i].Item1(Ids(cards), "张三");
                int[] expected = operations[i].Item2;
                // Each -1 is replaced by the status read before the call. For CardExpired only
                // card 5, waiting for sale, changes, to 3; the others must keep 7, 1, 6, 4 and 3.
                Assert.Equal(expected.Select((s, k) => s == -1 ? before[k] : s), Statuses(cards));
                // The returned strings are one per refused card, and each must start with the
                // 16-character serial of a card marked -1, in card order; for the return operation
                // these are cards 0, 3 and 4.
                Assert.Equal(cards.Where((c, k) => expected[k] == -1).Select(c => c.SNo), failed.Select(f => f.Substring(0, 16)));
            }
            List<UniversalCard_LFacade> returned = CardsInEveryStatus(100);
            UniversalCard_LFacade.CloseBindSealdorInps(Ids(returned), "张三");
            List<UniversalCard_LFacade> after = UniversalCard_LFacade.GetUniversalCards(Ids(returned).ToList()).ToList();
            // Returning card 5 clears its area, and returning card 1 clears its dealer but keeps
            // area 华东区 and leaves GetCardStatic at oprToSale.
            Assert.Null(after[5].AreaRegion);
            Assert.Null(after[1].Orderer);
            Assert.Equal("华东区", after[1].SaleAreaName);
            Assert.Equal(UniversalCardStatic.oprToSale, UniversalCard_LFacade.GetCardStatic(after[1].ObjectID));
        }

        [Fact]
        public void GridStatusTextAndButtonsFollowTheCard()
        {
            frmUniversalCard frm = TestUi.MainScreen();
            Show(frm, CardsInEveryStatus(50));
            DataGridView dgv = TestUi.Field<DataGridView>(frm, "dgvUniversalCard");
            // Same order as the boolean arrays: scrap, return, enable, disable.
            string[] buttons = { "tsbSetExpiredStatus", "tsbRemoveBind", "tsbAbleUni", "tsbDisableUni" };
            // Scrap is allowed only while waiting for sale, return while waiting for sale, to open
            // or for use, enable only when disabled and disable only when waiting for use.
            var expected = new[]
            {
                ("待分配", new[] { false, false, false, false }), ("待开卡", new[] { false, true, false, false }),
                ("待使用", new[] { false, true, false, true }), ("已禁用", new[] { false, false, true, false }),
                ("已报废", new[] { false, false, false, false }), ("待发售", new[] { true, true, false, false }),
            };
            for (int row = 0; row < expected.Length; row++)
            {
                TestUi.SelectRows(frm, row);
                Assert.Equal(expected[row].Item1, dgv.Rows[row].Cells[10].FormattedValue);
                Assert.Equal(expected[row].Item2, buttons.Select(b => TestUi.Field<ToolStripButton>(frm, b).Enabled));
            }
            frm.Close();
        }

        [Fact]
        public void AssignRangeToArea()
        {
            frmUniversalCard frm = TestUi.MainScreen();
            List<UniversalCard_LFacade> cards = Create(3, 50);
            // Answers follow the order the dialogs open: first the range dialog, then the area
            // picker that btnSelectSaleArea opens from inside it. Start and end are short numbers
            // that the dialog widens to full serials.
            Action<string, string> assign = (start, end) => TestUi.Click(frm, "tsbtnBindCardToArea", TestUi.Fill<frmCardParagraphSearch>(d =>
            {
                TestUi.Field<Button>(d, "btnSelectSaleArea").PerformClick();
                TestUi.Field<ComboBox>(d, "cmbFacePrice").SelectedItem = "50";
                TestUi.Field<TextBox>(d, "txtStartSNO").Text = start;
                TestUi.Field<TextBox>(d, "txtEndSNO").Text = end;
            }, "btnOK"), TestUi.Pick("华北区"));
            assign("1", "2");
            List<UniversalCard_LFacade> shown = TestUi.Cards(frm);
            Assert.Equal(new[] { cards[0].SNo, cards[1].SNo }, shown.Select(c => c.SNo));
            Assert.All(shown, c => Assert.Equal("华北区", c.SaleAreaName));
            // Cards 0 and 1 go from 7 to 0, and card 2, outside the range 1 to 2, stays 7.
            Assert.Equal(new[] { 0, 0, 7 }, Statuses(cards));
            Assert.Equal("当前执行操作：发售到地区", TestUi.Field<ToolStripStatusLabel>(frm, "toolStripStatusLabel1").Text);
            // 表格中不是查询结果，不能翻页
            Assert.False(TestUi.Field<ToolStripButton>(frm, "tsbNextPage").Enabled);

            // 已分配的卡不再分配
            TestUi.Click(frm, "tsbtnBindCardToArea", TestUi.Fill<frmCardParagraphSearch>(d =>
            {
                TestUi.Field<Button>(d, "btnSelectSaleArea").PerformClick();
                TestUi.Field<ComboBox>(d, "cmbFacePrice").SelectedItem = "50";
                TestUi.Field<TextBox>(d, "txtStartSNO").Text = "1";
                TestUi.Field<TextBox>(d, "txtEndSNO").Text = "2";
            }, "btnOK"), TestUi.Pick("华南区"), TestUi.OK);
            // Assigned cards are refused, so the only message is the failure notice and the grid
            // is left empty.
            Assert.Equal("发售到地区没有成功", TestUi.Messages.Single());
            Assert.Empty(TestUi.Cards(frm));
            frm.Close();
        }

        /// <summary>
        /// 发售电子卡：选销售商和面值，填数量后确定；closeAfter为真时确定后关闭对话框
        /// </summary>
        private static void SellElectronic(frmUniversalCard frm, string dealer, string count, bool closeAfter, params Action<Form>[] more)
        {
            // The picker opened by btnSelectSaleOrg is answered by Pick(dealer), queued right
            // after the fill; the answers in more take the message boxes that follow.
            TestUi.Click(frm, "tsmibtnElecCard", new Action<Form>[] { f =>
            {
                TestUi.Field<ComboBox>(f, "cmbFacePrice").SelectedItem = "50";
                TestUi.Field<Button>(f, "btnSelectSaleOrg").PerformClick();
                TestUi.Field<TextBox>(f, "txtBindNum").Text = count;
                TestUi.Field<Button>(f, "btnOK").PerformClick();
                // When OK is refused the dialog stays open and Run would time out on it, so Cancel
                // closes it.
                if (closeAfter)
                    TestUi.Field<Button>(f, "btnCancel").PerformClick();
            }, TestUi.Pick(dealer) }.Concat(more).ToArray());
        }

        [Fact]
        public void SellElectronicCardsByFaceValueAndCount()
        {
            frmUniversalCard frm = TestUi.MainScreen();
            List<UniversalCard_LFacade> cards = Create(5, 50);
            UniversalCard_LFacade.BindArea(1, cards[0].SNo, cards[4].SNo, "张三", 1);
            // Before any sale the two counts for face value 50 in area 1 are 0 and 5; the 5
            // matches the cards just assigned.
            Assert.Equal(0, UniversalCard_LFacade.GetCardNumForFacePrice(50, 1, 3));
            Assert.Equal(5, UniversalCard_LFacade.GetCardNumForFacePrice(50, 1, 2));

            SellElectronic(frm, "上海经销商", "3", false, TestUi.OK, TestUi.OK);
            Assert.Equal("绑定数量3条.\n批量绑定销售商成功3条.\n未成功0条.", TestUi.Messages.Last());
            List<UniversalCard_LFacade> sold = TestUi.Cards(frm);
            Assert.Equal(cards.Take(3).Select(c => c.SNo), sold.Select(c => c.SNo));
            Assert.All(sold, c => Assert.Equal("上海经销商", c.OrdererName));
            Assert.False(TestUi.Field<ToolStripButton>(frm, "tsbNextPage").Enabled);
            // The sale takes cards in serial order, so cards 0 to 2 go from 0 to 1.
            Assert.Equal(new[] { 1, 1, 1, 0, 0 }, Statuses(cards));

            // 库存不足时确认后发售剩下的
            SellElectronic(frm, "上海经销商", "4", false, TestUi.OK, TestUi.OK);
            // With 2 left and 4 asked for, a confirmation comes first, and answering OK sells the
            // remaining two.
            Assert.Equal("未绑定数量只有2条,不足4条.是否继续.", TestUi.Messages[0]);
            Assert.Equal("绑定数量4条.\n批量绑定销售商成功2条.\n未成功2条.", TestUi.Messages[1]);
            Assert.Equal(new[] { 1, 1, 1, 1, 1 }, Statuses(cards));

            // 没有库存时不能发售
            SellElectronic(frm, "上海经销商", "1", true, TestUi.OK);
            // Nothing is left, so the refusal is the only message.
            Assert.Equal("华东区50元卡没有足够的库存绑定", TestUi.Messages[0]);
            frm.Close();
        }

        [Fact]
        public void SellPhysicalCardsOfEachClass()
        {
            frmUniversalCard frm = TestUi.MainScreen();
            List<UniversalCard_LFacade> cardsA = Create(3, 50, 1, UniversalCardType.RealCardTypeA);
            List<UniversalCard_LFacade> cardsB = Create(3, 50, 1, UniversalCardType.RealCardTypeB);
            // One range from the first A serial to the last B serial puts all six cards in area 2.
            UniversalCard_LFacade.BindArea(2, cardsA[0].SNo, cardsB[2].SNo, "张三", 1);
            // Both menus get the same range, 1 to 6, and each must sell only the cards of its own
            // class.
            foreach (string menu in new[] { "tsmibtnRealCard", "tsmbtnRealBindB" })
            {
                TestUi.Click(frm, menu, TestUi.Fill<frmBindRealCardToBuss>(d =>
                {
                    TestUi.Field<Button>(d, "btnSelBussOrg").PerformClick();
                    TestUi.Field<ComboBox>(d, "cmbFacePrice").SelectedItem = "50";
                    TestUi.Field<TextBox>(d, "txtStartSNO").Text = "1";
                    TestUi.Field<TextBox>(d, "txtEndSNO").Text = "6";
                }, "btnOK"), TestUi.Pick("北京经销商"), TestUi.OK);
                // The confirmation shows the typed 1 and 6 widened to full serials that include
                // the face value and CardCreateSearchTests.Year.
                Assert.Equal("请确认序列号:\n起始序列号AB50" + CardCreateSearchTests.Year + "0000000001\n结束序列号AB50" + CardCreateSearchTests.Year + "0000000006", TestUi.Messages.Single());
                List<UniversalCard_LFacade> sold = TestUi.Cards(frm);
                Assert.Equal((menu == "tsmibtnRealCard" ? cardsA : cardsB).Select(c => c.SNo), sold.Select(c => c.SNo));
                Assert.All(sold, c => Assert.Equal("北京经销商", c.OrdererName));
            }
            Assert.Equal(new[] { 1, 1, 1, 1, 1, 1 }, Statuses(cardsA.Concat(cardsB)));
            frm.Close();
        }

        [Fact]
        public void ReturnCardsOfEveryReturnableStatus()
        {
            frmUniversalCard frm = TestUi.MainScreen();
            List<UniversalCard_LFacade> cards = CardsInEveryStatus(50);
            Show(frm, cards);
            // Row 1 is waiting to open and row 0 is unassigned; a single card that cannot be
            // returned refuses the whole selection.
            TestUi.SelectRows(frm, 1, 0);
            TestUi.Click(frm, "tsbRemoveBind", TestUi.OK);
            Assert.StartsWith("选中的所有卡中有些不是可退卡状态", TestUi.Messages.Single());

            TestUi.SelectRows(frm, 5, 1, 2);
            TestUi.Click(frm, "tsbRemoveBind", TestUi.Yes, TestUi.Summary);
            Assert.StartsWith("批量退卡成功3条，未成功的0条.", TestUi.Messages.Last());
            // Card 5 goes from 0 to 7 and cards 1 and 2 go to 0; the unselected cards keep their
            // statuses.
            Assert.Equal(new[] { 7, 0, 0, 4, 3, 7 }, Statuses(cards));
            List<UniversalCard_LFacade> shown = TestUi.Cards(frm);
            Assert.Equal(new[] { 7, 0, 0 }, new[] { shown[5].Status, shown[1].Status, shown[2].Status });
            frm.Close();
        }

        [Fact]
        public void ScrapMarksOnlyCardsWaitingForSale()
        {
            frmUniversalCard frm = TestUi.MainScreen();
            List<UniversalCard_LFacade> cards = CardsInEveryStatus(50);
            // A seventh card, assigned alone to area 1, adds a second card waiting for sale.
            cards.AddRange(Create(1, 50));
            UniversalCard_LFacade.BindArea(1, cards[6].SNo, cards[6].SNo, "张三", 1);
            Show(frm, cards);
            TestUi.SelectRows(frm, 5, 6, 1);
            TestUi.Click(frm, "tsbSetExpiredStatus", TestUi.Yes, TestUi.Summary);
            Assert.Equal("批量报废成功2条\n，未成功的1条.\n要查看未成功请点击 \"详细信息\"|只有在\"待发售\"状态才可报废\n未成功的序列号如下：\n"
                + cards[1].SNo + " 待开卡状态不能报废\n", TestUi.Messages.Last());
            // Cards 5 and 6 go from 0 to 3; card 1, waiting to open, keeps 1 and is named in the
            // detail text.
            Assert.Equal(new[] { 7, 1, 6, 4, 3, 3, 3 }, Statuses(cards));
            List<UniversalCard_LFacade> shown = TestUi.Cards(frm);
            Assert.Equal(new[] { 3, 3, 1 }, new[] { shown[5].Status, shown[6].Status, shown[1].Status });

            TestUi.SelectRows(frm, 4);
            // The scrap button is disabled on a scrapped row and Click skips disabled items, so
            // the handler is called directly to reach its own check.
            TestUi.Run(() => TestUi.Call(frm, "tsbSetExpiredStatus_Click", TestUi.Field<ToolStripButton>(frm, "tsbSetExpiredStatus")), TestUi.OK);
            Assert.Equal("选中的所有卡已经是报废，不可在报废.", TestUi.Messages.Single());
            frm.Close();
        }

        [Fact]
        public void DisableThenEnableRestoresStatus()
        {
            frmUniversalCard frm = TestUi.MainScreen();
            List<UniversalCard_LFacade> cards = CardsInEveryStatus(50);
            Show(frm, cards);
            // Row 2 is the only card waiting for use, the one status that disable accepts.
            TestUi.SelectRows(frm, 2);
            TestUi.Click(frm, "tsbDisableUni", TestUi.OK, TestUi.Summary);
            Assert.StartsWith("成功禁用的卡:1条.\n失败的有：0条.", TestUi.Messages.Last());
            Assert.Equal(4, Statuses(cards)[2]);

            // Reloads from the server before the second selection.
            Show(frm, cards);
            TestUi.SelectRows(frm, 2, 3);
            TestUi.Click(frm, "tsbAbleUni", TestUi.OK, TestUi.Summary);
            Assert.StartsWith("成功启用已禁用的卡:2条.", TestUi.Messages.Last());
            // Both disabled cards, the one just disabled and the one disabled in setup, go back to
            // 6, the status each had before.
            Assert.Equal(new[] { 7, 1, 6, 6, 3, 0 }, Statuses(cards));
            Assert.Equal(new[] { 6, 6 }, TestUi.Cards(frm).Skip(2).Take(2).Select(c => c.Status));
            frm.Close();
        }
    }
}
