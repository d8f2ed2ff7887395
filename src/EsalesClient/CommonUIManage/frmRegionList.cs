/*
 * Reuses the generic selection dialog to pick one sales region from the full list the server
 * returns.
 */
using ESalesClient.ClientFacadeLib;

namespace EsalesClient.CommonUIManage
{
    /// <summary>
    /// 选择销售地区
    /// </summary>
    public class frmRegionList : frmSelectList
    {
        public frmRegionList(object parent, bool isSaleArea)
            : base("选择销售地区", AreaRegion_LFacade.GetAreaRegionList(), "Name:销售地区")
        {
        }

        /// <summary>
        /// 选中的销售地区
        /// </summary>
        public AreaRegion_LFacade anSaleArea
        {
            // Reflects the current row even when the dialog was cancelled, so callers check for an
            // OK result first.
            get { return SelectedItem as AreaRegion_LFacade; }
        }
    }
}
