/*
 * Checks logon and the permission checks behind the main screen's toolbar handlers, using the
 * admin account and a clerk account.
 */
using System.Linq;
using System.Windows.Forms;
using EsalesClient.ManageUniversalCard;
using ESalesClient.ClientFacadeLib;
using ESalesClient.PublicService;
using Xunit;

namespace ManageUniversalCard.Tests
{
    public class StartTests
    {
        [Fact]
        public void LogonOpensMainScreenWithUsersOrganisation()
        {
            TestUi.StartServer();
            using (frmUniversalCard frm = new frmUniversalCard())
            {
                frm.Show();
                Assert.Equal("一卡通", frm.Text);
                // currentOrg holds the logged-on user's organisation.
                Assert.Equal("一卡通发行中心", TestUi.Field<Organization_LFacade>(frm, "currentOrg").Name);
                Assert.Equal("张三", LogonInstance.instance.AccountObject.AssPerson.Name);
            }
        }

        [Fact]
        public void UnknownAccountIsRefused()
        {
            TestUi.StartServer();
            Assert.False(LogonInstance.Logon("nobody"));
        }

        [Fact]
        public void ButtonsWithoutPermissionAreRefused()
        {
            frmUniversalCard frm = TestUi.MainScreen("clerk");
            foreach (var button in new[] { ("tsbRemoveBind", "RemoveBindSaleOrg"), ("tsbSetExpiredStatus", "ScrappedUni"),
                ("tsbStartCard", "StartCard"), ("tsbAbleUni", "AbleCard"), ("tsbDisableUni", "DisableCard") })
            {
                // Each handler is called directly, so the refusal does not depend on whether its
                // button is enabled; the message names the missing permission code.
                TestUi.Run(() => TestUi.Call(frm, button.Item1 + "_Click", TestUi.Field<ToolStripButton>(frm, button.Item1)), TestUi.OK);
                Assert.Equal("您没有此操作的权限(" + button.Item2 + ")，请与管理员联系", TestUi.Messages.Single());
            }
            // 有权限的按钮照常打开对话框
            TestUi.Click(frm, "tsbAddUniversalCard", f =>
            {
                Assert.IsType<frmNewUniversalCard>(f);
                f.DialogResult = DialogResult.Cancel;
            });
            frm.Close();
        }
    }
}
