/*
 * Wraps sales-region packs, and lists or looks up regions from the full region list the server
 * returns.
 */
using AUSClient;
using IESalesFacade;

namespace ESalesClient.ClientFacadeLib
{
    /// <summary>
    /// 销售地区
    /// </summary>
    public class AreaRegion_LFacade : AUSClientFacade
    {
        public AreaRegion_LFacade(AreaRegionDataPack dataPack)
            : base(dataPack)
        {
        }

        public string Name
        {
            get { return ((AreaRegionDataPack)AUSDataPack).Name; }
        }

        /// <summary>
        /// 所有销售地区
        /// </summary>
        public static AUSClientFacadeList<AreaRegion_LFacade> GetAreaRegionList()
        {
            AUSClientFacadeList<AreaRegion_LFacade> list = new AUSClientFacadeList<AreaRegion_LFacade>();
            // Each call fetches the whole region list again through Server. ConvertAll wraps every
            // pack before AddPacks appends them in server order.
            list.AddPacks(Server.GetAreaRegions().ConvertAll(p => new AreaRegion_LFacade(p)));
            return list;
        }

        /// <summary>
        /// 按ObjectID查找销售地区，没有时返回null
        /// </summary>
        public static AreaRegion_LFacade Find(int objectID)
        {
            // Fetches the whole list and takes the first pack with a matching ObjectID. List.Find
            // yields null when nothing matches, for example ID 0 when no region has ID 0.
            AreaRegionDataPack pack = Server.GetAreaRegions().Find(p => p.ObjectID == objectID);
            return pack == null ? null : new AreaRegion_LFacade(pack);
        }
    }
}
