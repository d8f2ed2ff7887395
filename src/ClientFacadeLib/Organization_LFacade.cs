/*
 * Wraps an organization pack, either passed in or fetched by ID, and resolves its sales-region
 * name through the region facade.
 */
using AUSClient;
using IESalesFacade;

namespace ESalesClient.ClientFacadeLib
{
    /// <summary>
    /// 组织
    /// </summary>
    public class Organization_LFacade : AUSClientFacade
    {
        public Organization_LFacade(OrganizationDataPack dataPack)
            : base(dataPack)
        {
        }

        /// <summary>
        /// Fetches the pack from the server before the base constructor stores it.
        /// </summary>
        public Organization_LFacade(int objectID)
            : this(Server.GetOrganization(objectID))
        {
        }

        private OrganizationDataPack Pack
        {
            get { return (OrganizationDataPack)AUSDataPack; }
        }

        public string Name
        {
            get { return Pack.Name; }
        }

        /// <summary>
        /// 组织所在的销售地区名称
        /// </summary>
        public string AreaRegionName
        {
            get
            {
                // Each read refetches the region list, so a grid column bound to this property
                // calls the server once per cell read. When no region matches, the result is an
                // empty string.
                AreaRegion_LFacade area = AreaRegion_LFacade.Find(Pack.AreaRegion);
                return area == null ? "" : area.Name;
            }
        }
    }
}
