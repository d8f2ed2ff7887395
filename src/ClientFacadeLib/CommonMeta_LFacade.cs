/*
 * Checks a function permission key against the logged-on account, and warns the user when the key
 * is missing.
 */
using System.Windows.Forms;
using ESalesClient.PublicService;

namespace ESalesClient.ClientFacadeLib
{
    /// <summary>
    /// 功能权限
    /// </summary>
    public static class CommonMeta_LFacade
    {
        /// <summary>
        /// 当前登录帐号是否有该权限，没有时提示用户
        /// </summary>
        public static bool Demand(string key)
        {
            // Exact string match against the account's permission list, so a logged-on account is
            // required. On false the warning has already been shown, and callers just stop.
            if (LogonInstance.instance.AccountObject.Permissions.Contains(key))
            {
                return true;
            }
            MessageBox.Show("您没有此操作的权限(" + key + ")，请与管理员联系", "权限提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }
}
