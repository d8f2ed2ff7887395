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
    /// 创建一卡通、普通查询、下一页、序列号段查询
    /// </summary>
    public class CardCreateSearchTests
    {
        public static readonly string Year = (DateTime.Now.Year % 100).ToString("00");

        /// <summary>
        /// 通过门面生成卡片（操作员张三，组织代码AB，有效期1年）
        /// </summary>
        public static List<UniversalCard_LFacade> Create(int count, int faceValue, int cardKind, UniversalCardType cardClass = UniversalCardType.RealCardTypeA)
        {
            return UniversalCard_LFacade.GetUniversalCardAndPswInps(count, "AB", faceValue, 1, 1, "张三", cardKind, cardClass).ToList();
        }

        private static List<UniversalCard_LFacade> Search(frmUniversalCard frm, Action<frmSearchUniversalCard> fill, params Action<Form>[] more)
        {
            TestUi.Click(frm, "tsmSearch", new[] { TestUi.Fill(fill, "btnOk") }.Concat(more).ToArray());
            return TestUi.Cards(frm);
        }

        private static string[] Serials(IEnumerable<UniversalCard_LFacade> cards)
        {
            return cards.Select(c => c.SNo).ToArray();
        }

        [Fact]
        public void CreateCardsStoresOrgCodeAndContinuesNumbering()
        {
            string dataFile = TestUi.StartServer();
            frmUniversalCard frm = new frmUniversalCard();
            frm.Show();
            TestUi.Click(frm, "tsbAddUniversalCard", TestUi.Fill<frmNewUniversalCard>(d =>
            {
                TestUi.Field<TextBox>(d, "txbOrgNo").Text = "AB";
                TestUi.Field<ComboBox>(d, "cmbFacePrice").SelectedItem = "50";
                TestUi.Field<ComboBox>(d, "cmbCardType").SelectedIndex = 0;
                TestUi.Field<TextBox>(d, "txbCardNum").Text = "3";
            }, "btnOK"), TestUi.OK);
            List<UniversalCard_LFacade> cards = TestUi.Cards(frm);
            Assert.Equal(new[] { "AB50" + Year + "0000000001", "AB50" + Year + "0000000002", "AB50" + Year + "0000000003" }, Serials(cards));
            Assert.All(cards, c =>
            {
                Assert.Equal((int)UniversalCardStatic.oprToAssign, c.Status);
                Assert.Equal("电子卡", c.CardTypeName);
                Assert.Equal(50m, c.Balance);
                Assert.Equal(c.IssuedTime.AddYears(10), c.ExpiredTime);
                Assert.Matches("^[0-9]{8}$", c.CardPasswordDecrypt);
                Assert.DoesNotContain(c.CardPasswordDecrypt, c.CardPsw);
            });
            Assert.Equal(3, cards.Select(c => c.CardNo).Distinct().Count());
            Assert.Equal("AB", UniversalCard_LFacade.GerOrgCode(1));

            TestUi.Click(frm, "tsbAddUniversalCard", TestUi.Fill<frmNewUniversalCard>(d =>
            {
                TextBox orgNo = TestUi.Field<TextBox>(d, "txbOrgNo");
                Assert.Equal("AB", orgNo.Text);
                Assert.False(orgNo.Enabled);
                TestUi.Field<ComboBox>(d, "cmbFacePrice").SelectedItem = "50";
                TestUi.Field<ComboBox>(d, "cmbRealCardType").SelectedIndex = 1;
                TestUi.Field<TextBox>(d, "txbCardNum").Text = "2";
            }, "btnOK"), TestUi.OK);
            cards = TestUi.Cards(frm);
            Assert.Equal(new[] { "AB50" + Year + "0000000004", "AB50" + Year + "0000000005" }, Serials(cards));
            Assert.All(cards, c => Assert.Equal("实物卡B类", c.ReadCardTypeName));

            // 重新启动服务器后，之前创建的卡仍在
            AUSClientFacade.Server = new ESalesServer.ApplicationServer(dataFile);
            Assert.Equal(5, UniversalCard_LFacade.GetUniversalCardList(IAUSCoreFacade.ContextData.ConvertDict("Issuer", 1)).Count);
            frm.Close();
        }

        [Fact]
        public void OrdinarySearchAppliesEveryCondition()
        {
            frmUniversalCard frm = TestUi.MainScreen();
            List<UniversalCard_LFacade> elec = Create(3, 50, 0);
            List<UniversalCard_LFacade> real = Create(2, 100, 1);
            UniversalCard_LFacade.BindArea(1, elec[0].SNo, elec[1].SNo, "张三", 1);
            UniversalCard_LFacade.BindSealdorInps(2, 50m, 1, "张三", 1);

            Assert.Equal(new[] { real[1].SNo, elec[1].SNo }, Serials(Search(frm, d =>
            {
                TestUi.Field<TextBox>(d, "txbSNO").Text = "0000000002";
                TestUi.Field<CheckBox>(d, "chbLikeSelect").Checked = true;
            })));
            Assert.Contains("序列号=0000000002 模糊 True", TestUi.Field<ToolStripStatusLabel>(frm, "toolStripStatusLabel1").Text);
            Assert.Equal(new[] { elec[1].SNo }, Serials(Search(frm, d => TestUi.Field<TextBox>(d, "txbSNO").Text = elec[1].SNo)));
            Assert.Equal(new[] { real[0].SNo }, Serials(Search(frm, d => TestUi.Field<TextBox>(d, "txbCardNo").Text = real[0].CardNo)));
            Assert.Equal(5, Search(frm, d =>
            {
                TestUi.Field<TextBox>(d, "txbCardNo").Text = "10000000";
                TestUi.Field<CheckBox>(d, "chbCardNo").Checked = true;
            }).Count);
            Assert.Equal(new[] { elec[0].SNo, elec[1].SNo }, Serials(Search(frm,
                d => TestUi.Field<Button>(d, "btnSelectSaleArea").PerformClick(), TestUi.Pick("华东区"))));
            Assert.Equal(new[] { elec[0].SNo }, Serials(Search(frm,
                d => TestUi.Field<Button>(d, "btnSelectSaleOrg").PerformClick(), TestUi.Pick("上海经销商"))));
            Assert.Equal(Serials(real), Serials(Search(frm, d => TestUi.Field<ComboBox>(d, "cmbFacePrice").SelectedItem = "100")));
            Assert.Equal(new[] { real[0].SNo, real[1].SNo, elec[2].SNo },
                Serials(Search(frm, d => TestUi.Field<ComboBox>(d, "cmbUniCardStatus").SelectedItem = "待分配")));
            Assert.Equal(Serials(elec), Serials(Search(frm, d => TestUi.Field<ComboBox>(d, "cmbCardType").SelectedIndex = 2)));
            Assert.Equal(Serials(real), Serials(Search(frm, d => TestUi.Field<ComboBox>(d, "cmbRealCardType").SelectedIndex = 2)));
            Assert.Empty(Search(frm, d => TestUi.Field<ComboBox>(d, "cmbRealCardType").SelectedIndex = 1, TestUi.OK));
            Assert.Equal(5, Search(frm, d => TestUi.Field<TextBox>(d, "txbExpiredTime").Text = DateTime.Now.AddYears(1).AddDays(1).ToString()).Count);
            Assert.Empty(Search(frm, d => TestUi.Field<TextBox>(d, "txbExpiredTime").Text = DateTime.Now.ToString(), TestUi.OK));
            Assert.Equal("当前条件未找到数据，请更改条件查询", TestUi.Messages.Single());
            Assert.Equal(5, Search(frm, d =>
            {
                TestUi.Field<TextBox>(d, "txtStartTime").Text = DateTime.Today.ToShortDateString() + " 00:00:00";
                TestUi.Field<TextBox>(d, "txtEndTime").Text = DateTime.Today.ToShortDateString() + " 23:59:59";
            }).Count);
            Assert.Empty(Search(frm, d =>
            {
                TestUi.Field<TextBox>(d, "txtStartTime").Text = DateTime.Today.AddDays(1).ToShortDateString() + " 00:00:00";
                TestUi.Field<TextBox>(d, "txtEndTime").Text = DateTime.Today.AddDays(1).ToShortDateString() + " 23:59:59";
            }, TestUi.OK));
            frm.Close();
        }

        [Fact]
        public void NextPageAppendsUntilTheLastPage()
        {
            frmUniversalCard frm = TestUi.MainScreen();
            List<UniversalCard_LFacade> cards = Create(5, 10, 0);
            Assert.Equal(2, Search(frm, d => TestUi.Field<TextBox>(d, "txbCardNum").Text = "2").Count);
            TestUi.Click(frm, "tsbNextPage");
            TestUi.Click(frm, "tsbNextPage");
            Assert.Equal(Serials(cards), Serials(TestUi.Cards(frm)));
            TestUi.Click(frm, "tsbNextPage", TestUi.OK);
            Assert.Equal("已经是最后一页了！", TestUi.Messages.Single());
            Assert.False(TestUi.Field<ToolStripButton>(frm, "tsbNextPage").Enabled);
            Assert.Equal(5, TestUi.Cards(frm).Count);
            frm.Close();
        }

        [Fact]
        public void SerialRangeSearchFiltersRangeStatusKindAndClass()
        {
            frmUniversalCard frm = TestUi.MainScreen();
            TestUi.Click(frm, "tsmSNOSearch", TestUi.OK);
            Assert.Equal("该组织还没创建过一卡通，不能进行序列号区段查询。请创建后重试", TestUi.Messages.Single());

            List<UniversalCard_LFacade> cards = Create(3, 50, 0);
            cards.AddRange(Create(2, 50, 1));
            Create(2, 30, 0);
            UniversalCard_LFacade.BindArea(2, cards[4].SNo, cards[4].SNo, "张三", 1);
            Func<Action<frmCardParagraphSearch>, List<UniversalCard_LFacade>> range = fill =>
            {
                TestUi.Click(frm, "tsmSNOSearch", TestUi.Fill<frmCardParagraphSearch>(d =>
                {
                    TestUi.Field<ComboBox>(d, "cmbFacePrice").SelectedItem = "50";
                    TestUi.Field<TextBox>(d, "txtStartSNO").Text = "2";
                    TestUi.Field<TextBox>(d, "txtEndSNO").Text = "5";
                    fill(d);
                }, "btnOK"));
                return TestUi.Cards(frm);
            };
            Assert.Equal(Serials(cards.Skip(1)), Serials(range(d => { })));
            Assert.Equal(Serials(cards.Skip(1).Take(3)), Serials(range(d => TestUi.Field<ComboBox>(d, "cmbCardState").SelectedItem = "待分配")));
            Assert.Equal(Serials(cards.Skip(1).Take(2)), Serials(range(d => TestUi.Field<ComboBox>(d, "cmbCardType").SelectedIndex = 2)));
            Assert.Equal(Serials(cards.Skip(3)), Serials(range(d =>
            {
                TestUi.Field<ComboBox>(d, "cmbCardType").SelectedIndex = 1;
                TestUi.Field<ComboBox>(d, "cmbRealCardType").SelectedIndex = 0;
            })));
            frm.Close();

            // 其他方式打开时，序列号头也含组织代码
            frmCardParagraphSearch other = new frmCardParagraphSearch();
            other.Show();
            TestUi.Field<TextBox>(other, "txtStartSNO").Text = "2";
            TestUi.Field<TextBox>(other, "txtEndSNO").Text = "5";
            TestUi.Call(other, "btnOK_Click");
            Assert.Equal("AB05" + Year + "0000000002", other.BaseDictKey["SnoBegin"]);
            other.Close();
        }

        [Fact]
        public void DialogsRefuseBadInput()
        {
            TestUi.StartServer();
            frmSearchUniversalCard search = new frmSearchUniversalCard();
            search.Show();
            foreach (string count in new[] { "0", "1001" })
            {
                TestUi.Field<TextBox>(search, "txbCardNum").Text = count;
                TestUi.Run(() => TestUi.Call(search, "btnOk_Click"), TestUi.OK);
                Assert.Equal("查询条数必须在0-1000之间!", TestUi.Messages.Single());
            }
            TestUi.Field<TextBox>(search, "txbCardNum").Text = "10";
            TestUi.Field<TextBox>(search, "txtStartTime").Text = DateTime.Today.ToShortDateString();
            TestUi.Run(() => TestUi.Call(search, "btnOk_Click"), TestUi.OK);
            Assert.Equal("指定了开始时间，就要指定结束时间。", TestUi.Messages.Single());
            TestUi.Field<TextBox>(search, "txbExpiredTime").Text = "明年";
            TestUi.Run(() => TestUi.Call(search, "btnOk_Click"), TestUi.OK);
            Assert.Equal("输入的时间格式不正确!", TestUi.Messages.Single());
            Assert.Equal(DialogResult.None, search.DialogResult);
            search.Close();

            frmNewUniversalCard create = new frmNewUniversalCard();
            create.Show();
            TestUi.Field<TextBox>(create, "txbOrgNo").Text = "AB";
            TestUi.Field<ComboBox>(create, "cmbFacePrice").SelectedItem = "5";
            TestUi.Run(() => TestUi.Call(create, "btnOK_Click"), TestUi.OK);
            Assert.Equal("卡密数量未输入，请输入卡密数量\n输入的卡数量不是正整数，请重新输入完，在重试", TestUi.Messages.Single());
            Assert.Equal(DialogResult.None, create.DialogResult);
            create.Close();

            frmCardParagraphSearch range = new frmCardParagraphSearch(4);
            range.Show();
            TestUi.Field<TextBox>(range, "txtStartSNO").Text = "1";
            TestUi.Run(() => TestUi.Call(range, "btnOK_Click"), TestUi.OK);
            Assert.Equal("未指定销售地区，请指定销售地区,\n序列号的起始和结束都要输入.\n", TestUi.Messages.Single());
            range.Close();
        }
    }
}
