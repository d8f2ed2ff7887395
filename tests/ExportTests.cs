/*
 * Checks the card list export started from the operation log screen: a text export of the sale
 * record's cards with chosen fields, and the path and file type checks on the export dialog. Paths
 * are written in \\tmp\ form, which runs under MONO_IOMAP map to /tmp/, so the file is read back
 * from there.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AUSClient;
using EsalesClient.ManageUniversalCard;
using ESalesClient.ClientFacadeLib;
using IAUSCoreFacade;
using Xunit;

namespace ManageUniversalCard.Tests
{
    /// <summary>
    /// 导出一卡通列表（需以MONO_IOMAP=all运行，\\tmp\映射为/tmp/）
    /// </summary>
    public class ExportTests
    {
        [Fact]
        public void LogCardsExportToTextWithChosenFields()
        {
            TestUi.StartServer();
            var cards = OprLogTests.SoldCards();
            // OprType 500 selects the sale record, whose cards are the two sold ones.
            frmUniversalCardOprLog frmLog = new frmUniversalCardOprLog(UniversalCardOprLog_LFacade.GetUniversalCardOprLogList(ContextData.ConvertDict("OprType", 500)), null, false);
            frmLog.Show();
            // A random eight-character suffix keeps this run's file apart from any earlier one.
            string name = "cards" + Guid.NewGuid().ToString("N").Substring(0, 8);
            TestUi.Click(frmLog, "tsbExport", TestUi.Fill<frmInputDataToExcel>(d =>
            {
                // Index 1 is the text export, and the .txt extension must agree with it.
                TestUi.Field<ComboBox>(d, "cmbInputType").SelectedIndex = 1;
                TestUi.Field<TextBox>(d, "txbPath").Text = "\\\\tmp\\" + name + ".txt";
            }, "btnOK"), TestUi.Fill<frmSelOutputDataField>(d =>
            {
                // Swaps the issuer column for the sale organisation column, which appears as 销售商
                // in the header.
                TestUi.Field<CheckBox>(d, "chkIssuerOrg").Checked = false;
                TestUi.Field<CheckBox>(d, "chkSaleOrg").Checked = true;
            }, "btnOK"));
            frmLog.Close();

            // Read as gb2312 to match the Chinese title and header; the file is deleted before any
            // assertion can fail.
            string[] lines = File.ReadAllLines("/tmp/" + name + ".txt", Encoding.GetEncoding("gb2312"));
            File.Delete("/tmp/" + name + ".txt");
            Assert.Equal("           \"一卡通列表\"", lines[0]);
            Assert.Equal(" 序列号                卡号            卡密                销售商          面值     发行时间      过期时间       卡种类        ", lines[1]);
            // Title, header and one line per sold card: 2 + 2 = 4.
            Assert.Equal(4, lines.Length);
            for (int i = 0; i < 2; i++)
            {
                UniversalCard_LFacade card = cards[i];
                // Fields are joined by four spaces, and the card class column after the expiry
                // date is empty.
                Assert.Equal(" " + card.SNo + "    " + card.CardNo + "    " + card.CardPsw + "    上海经销商    50    " + card.IssuedTime.ToShortDateString() + "    "
                    + card.ExpiredTime.Value.ToShortDateString() + "       " + "    ", lines[i + 2]);
            }
        }

        [Fact]
        public void ExportChecksPathAndFileType()
        {
            TestUi.StartServer();
            // An empty list is enough, because the path checks refuse before any rows are written.
            frmInputDataToExcel frm = new frmInputDataToExcel(new AUSClientFacadeList<UniversalCard_LFacade>());
            frm.Show();
            Action<int, string> export = (type, path) =>
            {
                TestUi.Field<ComboBox>(frm, "cmbInputType").SelectedIndex = type;
                TestUi.Field<TextBox>(frm, "txbPath").Text = path;
                TestUi.Run(() => TestUi.Call(frm, "btnOK_Click"), TestUi.OK);
            };
            // Four refusals follow: an empty path, a bare file name, and two type and extension
            // mismatches (index 0 with .txt, index 1 with .xls).
            export(1, "");
            Assert.Equal("没指定存放路径，请指定路径", TestUi.Messages.Single());
            export(1, "cards.txt");
            Assert.Equal("输入的不是路径，请用选择路径的方式.", TestUi.Messages.Single());
            export(0, "\\\\tmp\\cards.txt");
            Assert.Equal("导出类型与存放的文件的类型不一致，请用选择的方式选择路径。", TestUi.Messages.Single());
            export(1, "\\\\tmp\\cards.xls");
            Assert.Equal("导出类型与存放的文件的类型不一致，请用选择的方式选择路径。", TestUi.Messages.Single());
            // No refusal set a dialog result, so the dialog stays open.
            Assert.Equal(DialogResult.None, frm.DialogResult);

            // Excel导出出错（本机没有Jet驱动）后，窗体仍可使用
            TestUi.Field<ComboBox>(frm, "cmbInputType").SelectedIndex = 0;
            TestUi.Field<TextBox>(frm, "txbPath").Text = "\\\\tmp\\cards.xls";
            // Answers in order: the field selection dialog, the long-export confirmation and the
            // message reporting the Excel failure.
            TestUi.Run(() => TestUi.Call(frm, "btnOK_Click"), TestUi.Fill<frmSelOutputDataField>(d => { }, "btnOK"), TestUi.OK, TestUi.OK);
            Assert.Equal(new[] { "导出数据需要较长时间，是否继续导出!" }, TestUi.Messages.Take(1));
            Assert.Equal(2, TestUi.Messages.Count);
            Assert.True(TestUi.Field<Panel>(frm, "panel1").Enabled);
            Assert.Equal(Cursors.Default, frm.Cursor);
            frm.Close();
        }
    }
}
