/*
 * Shows the child organizations of a given organization in the selection dialog, with name and
 * region columns, optionally limited to one sales region. The shorter constructors chain into the
 * full one with no region filter.
 */
using AUSClient;
using CommonFacade;
using ESalesClient.ClientFacadeLib;

namespace EsalesClient.CommonUIManage
{
    /// <summary>
    /// 选择下级组织
    /// </summary>
    public class frmSelectChildrenOrganization : frmSelectList
    {
        /// <summary>
        /// Chains in with a null region, so every child organization is listed.
        /// </summary>
        public frmSelectChildrenOrganization(Organization_LFacade parentOrg, bool isMultiSelect, CategoryType category)
            : this(parentOrg, isMultiSelect, category, false, false, null)
        {
        }

        public frmSelectChildrenOrganization(Organization_LFacade parentOrg, bool isMultiSelect, CategoryType category, bool isSaler, int realCardType)
            : this(parentOrg, isMultiSelect, category, isSaler, false, null)
        {
        }

        /// <param name="areaRegion">为数字时是销售地区的ObjectID，只列该地区的组织</param>
        public frmSelectChildrenOrganization(Organization_LFacade parentOrg, bool isMultiSelect, CategoryType category, bool isSaler, bool isAreaSaler, object areaRegion)
            : base("选择组织", GetChildren(parentOrg, areaRegion), "Name:组织名称", "AreaRegionName:销售地区")
        {
        }

        private static AUSClientFacadeList<Organization_LFacade> GetChildren(Organization_LFacade parentOrg, object areaRegion)
        {
            // Only a boxed int counts as a region ID. Passing 5 filters to region 5, while null or
            // any other type becomes 0, which the server interface treats as no region filter.
            int areaId = areaRegion is int ? (int)areaRegion : 0;
            AUSClientFacadeList<Organization_LFacade> list = new AUSClientFacadeList<Organization_LFacade>();
            // The region column reads AreaRegionName, which does its own region lookup for each
            // row.
            list.AddPacks(AUSClientFacade.Server.GetChildOrganizations(parentOrg.ObjectID, areaId).ConvertAll(p => new Organization_LFacade(p)));
            return list;
        }

        /// <summary>
        /// 选中的组织
        /// </summary>
        public Organization_LFacade SelectOrg
        {
            get { return SelectedItem as Organization_LFacade; }
        }
    }
}
