using AUSClient;
using ESalesClient.ClientFacadeLib;
using IESalesFacade;

namespace ESalesClient.PublicService
{
    /// <summary>
    /// 当前登录信息
    /// </summary>
    public class LogonInstance
    {
        public static LogonInstance instance;

        /// <summary>
        /// 登录帐号所属的组织
        /// </summary>
        public Organization_LFacade OwnerOrgObject;
        public AccountDataPack AccountObject;

        /// <summary>
        /// 登录，帐号不存在时返回false
        /// </summary>
        public static bool Logon(string account)
        {
            AccountDataPack accountPack = AUSClientFacade.Server.Logon(account);
            if (accountPack == null)
            {
                return false;
            }
            instance = new LogonInstance();
            instance.AccountObject = accountPack;
            instance.OwnerOrgObject = new Organization_LFacade(accountPack.Organization);
            return true;
        }
    }
}
