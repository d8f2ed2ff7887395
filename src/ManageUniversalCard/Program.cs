/*
 * Starts the card management client. It turns on visual styles, creates the application server
 * from a data file named in the config, logs on with the configured account and opens the main
 * card form. The server must be assigned to AUSClientFacade.Server before logon and before any
 * form, because facades reach the server only through that static field.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using AUSClient;
using EsalesClient.ManageUniversalCard;
using ESalesClient.PublicService;

namespace ManageUniversalCard
{
    static class Program
    {
        /// <summary>
        /// 启动应用服务器，登录配置的帐号，打开一卡通管理
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // A relative name resolves against the program folder. A missing DataFile setting
            // comes back as null and makes Path.Combine throw.
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataFile"]);
            AUSClientFacade.Server = new ESalesServer.ApplicationServer(dataFile);
            string account = ConfigurationManager.AppSettings["Account"];
            // A failed logon shows an error and returns, so the main form never opens.
            if (!LogonInstance.Logon(account))
            {
                MessageBox.Show("帐号\"" + account + "\"不存在，无法登录", "登录失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Application.Run(new frmUniversalCard());
        }
    }
}
