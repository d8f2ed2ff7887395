using System;
using System.Windows.Forms;

namespace ESalesClient.PublicService
{
    /// <summary>
    /// 窗体管理
    /// </summary>
    public class TFormManage
    {
        private static readonly TFormManage _instance = new TFormManage();

        public static TFormManage GetInstance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 用与参数相符的构造函数创建对话框
        /// </summary>
        public Form CreateMyDialog(Form owner, Type formType, params object[] args)
        {
            return (Form)Activator.CreateInstance(formType, args);
        }
    }
}
