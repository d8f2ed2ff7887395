/*
 * Wraps server data packs in client-side facade objects and gathers them into lists that grids can
 * bind to. Every facade shares the static Server field, so it must be assigned before any facade
 * code that calls the server runs. Subclasses cast the stored pack back to their own pack type.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace AUSClient
{
    /// <summary>
    /// 客户端门面基类，包装服务器返回的数据包
    /// </summary>
    public class AUSClientFacade
    {
        /// <summary>
        /// 应用服务器，程序启动时指定
        /// </summary>
        public static IESalesFacade.IESalesServer Server;

        private IESalesFacade.DataPack _dataPack;

        public AUSClientFacade(IESalesFacade.DataPack dataPack)
        {
            _dataPack = dataPack;
        }

        public IESalesFacade.DataPack AUSDataPack
        {
            get { return _dataPack; }
        }

        public int ObjectID
        {
            // Reads through the stored pack, so a facade built with a null pack throws here.
            get { return _dataPack.ObjectID; }
        }
    }

    /// <summary>
    /// 可绑定的门面列表
    /// </summary>
    public class AUSClientFacadeList<T> : BindingList<T> where T : AUSClientFacade
    {
        /// <summary>
        /// 追加一批门面（如下一页）
        /// </summary>
        public void AddPacks(IEnumerable<T> list)
        {
            // Appends in enumeration order, and each Add raises its own list-changed notification
            // to bound controls.
            foreach (T facade in list)
            {
                Add(facade);
            }
        }
    }
}
