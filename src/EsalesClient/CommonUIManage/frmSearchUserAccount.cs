/*
 * Lists the person attached to each account of an organization in the selection dialog, and
 * exposes the chosen person.
 */
using AUSClient;
using ESalesClient.ClientFacadeLib;
using IESalesFacade;

namespace EsalesClient.CommonUIManage
{
    /// <summary>
    /// 选择组织的人员
    /// </summary>
    public class frmSearchUserAccount : frmSelectList
    {
        /// <summary>
        /// Accounts are fetched once, when the dialog is built. Each account maps to its AssPerson,
        /// and the grid shows those persons' Name values.
        /// </summary>
        public frmSearchUserAccount(Organization_LFacade org)
            : base("选择操作员", AUSClientFacade.Server.GetAccounts(org.ObjectID).ConvertAll(a => a.AssPerson), "Name:姓名")
        {
        }

        /// <summary>
        /// 选中的人员
        /// </summary>
        public PersonDataPack currPerson
        {
            get { return SelectedItem as PersonDataPack; }
        }
    }
}
