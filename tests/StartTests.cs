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
        public void ButtonWithoutPermissionIsRefused()
        {
            TestUi.StartServer("clerk");
            using (frmUniversalCard frm = new frmUniversalCard())
            {
                frm.Show();
                TestUi.Click(frm, "tsbSetExpiredStatus", TestUi.OK);
                Assert.Contains("没有此操作的权限", TestUi.Messages[0]);
            }
        }
    }
}
