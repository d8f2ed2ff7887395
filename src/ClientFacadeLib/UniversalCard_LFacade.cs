/*
 * Wraps card packs for display and binding, and forwards card operations to the static Server.
 * These include generating cards and passwords, assigning them to regions, selling them to
 * dealers, returning, scrapping, opening, disabling and re-enabling. Operations that return packs
 * come back through ToList as bindable facade lists, while the bulk status operations hand back
 * the server's string arrays unchanged. The region and dealer properties turn stored IDs into
 * facades on each read, with 0 meaning none.
 */
using System;
using System.Collections.Generic;
using AUSClient;
using CommonFacade;
using IESalesFacade;

namespace ESalesClient.ClientFacadeLib
{
    /// <summary>
    /// 一卡通
    /// </summary>
    public class UniversalCard_LFacade : AUSClientFacade
    {
        public UniversalCard_LFacade(UniversalCardDataPack dataPack)
            : base(dataPack)
        {
        }

        /// <summary>
        /// The cast holds because the only constructor takes a UniversalCardDataPack.
        /// </summary>
        private UniversalCardDataPack Pack
        {
            get { return (UniversalCardDataPack)AUSDataPack; }
        }

        #region 属性
        /// <summary>
        /// Raw integer status as stored in the pack. GetCardStatic asks the server separately and
        /// returns a status as UniversalCardStatic.
        /// </summary>
        public int Status { get { return Pack.Status; } }
        public string SNo { get { return Pack.SNo; } }
        public string CardNo { get { return Pack.CardNo; } }
        /// <summary>
        /// 卡密（加密后的）
        /// </summary>
        public string CardPsw { get { return Pack.CardPsw; } }
        /// <summary>
        /// 卡密（解密后的）
        /// </summary>
        public string CardPasswordDecrypt { get { return Server.DecryptCardPassword(Pack.CardPsw); } }
        public string IssuerName { get { return Pack.IssuerName; } }
        public string SaleAreaName { get { return Pack.SaleAreaName; } }
        public string OrdererName { get { return Pack.OrdererName; } }
        public decimal ParValue { get { return Pack.ParValue; } }
        public decimal Balance { get { return Pack.Balance; } }
        public DateTime IssuedTime { get { return Pack.IssuedTime; } }
        /// <summary>
        /// Null when the pack carries no expiry time.
        /// </summary>
        public DateTime? ExpiredTime { get { return Pack.ExpiredTime; } }
        public string CardTypeName { get { return Pack.CardTypeName; } }
        public string ReadCardTypeName { get { return Pack.ReadCardTypeName; } }

        /// <summary>
        /// 销售地区
        /// </summary>
        public AreaRegion_LFacade AreaRegion
        {
            // Looks the region up by ID on every read, which refetches the region list. Returns
            // null when no region matches, as with an unset 0.
            get { return AreaRegion_LFacade.Find(Pack.AreaRegion); }
            // Changes only the local pack, storing 0 for null. Nothing here sends the change to
            // the server.
            set { Pack.AreaRegion = value == null ? 0 : value.ObjectID; }
        }

        public AreaRegion_LFacade AssAreaRegion
        {
            // Same lookup as AreaRegion, so each read also refetches the region list.
            get { return AreaRegion; }
        }

        /// <summary>
        /// 销售商
        /// </summary>
        public Organization_LFacade Orderer
        {
            // An ID of 0 returns null without a server call. Any other ID builds a new facade that
            // fetches the organization from the server on every read.
            get { return Pack.Orderer == 0 ? null : new Organization_LFacade(Pack.Orderer); }
            // Like the region setter, this stores only the ID in the local pack, with 0 for null.
            set { Pack.Orderer = value == null ? 0 : value.ObjectID; }
        }
        #endregion

        private static AUSClientFacadeList<UniversalCard_LFacade> ToList(List<UniversalCardDataPack> packs)
        {
            AUSClientFacadeList<UniversalCard_LFacade> list = new AUSClientFacadeList<UniversalCard_LFacade>();
            // Keeps server order; each facade wraps the pack object it was given.
            list.AddPacks(packs.ConvertAll(p => new UniversalCard_LFacade(p)));
            return list;
        }

        #region 服务器调用
        /// <summary>
        /// 组织的一卡通代码，没有时为null
        /// </summary>
        public static string GerOrgCode(int orgId)
        {
            return Server.GerOrgCode(orgId);
        }

        /// <summary>
        /// 生成一卡通及卡密
        /// </summary>
        /// <param name="cardKind">0电子卡，1实物卡</param>
        public static AUSClientFacadeList<UniversalCard_LFacade> GetUniversalCardAndPswInps(int count, string orgCode, int faceValue, int orgId, int years, string oprator, int cardKind, UniversalCardType cardClass)
        {
            // cardClass is sent as its numeric value, so RealCardTypeA becomes 0 and RealCardTypeB
            // becomes 100. The returned packs are wrapped into a bindable list.
            return ToList(Server.GetUniversalCardAndPswInps(count, orgCode, faceValue, orgId, years, oprator, cardKind, (int)cardClass));
        }

        public static AUSClientFacadeList<UniversalCard_LFacade> GetUniversalCardList(Dictionary<string, object> dict)
        {
            // Condition keys and values reach the server untouched.
            return ToList(Server.GetUniversalCardList(dict));
        }

        public static AUSClientFacadeList<UniversalCard_LFacade> GetUniversalCards(List<int> ids)
        {
            // Loads cards by ObjectID; the operation-log facade uses it to resolve the card IDs of
            // a log.
            return ToList(Server.GetUniversalCards(ids));
        }

        /// <summary>
        /// 把序列号段内待分配的卡分配到地区
        /// </summary>
        public static AUSClientFacadeList<UniversalCard_LFacade> BindArea(int areaId, string beginSNo, string endSNo, string oprator, int orgId)
        {
            // The serial range travels as two strings, so how the range is matched is decided by
            // the server. The cards it returns are wrapped for display.
            return ToList(Server.BindArea(areaId, beginSNo, endSNo, oprator, orgId));
        }

        /// <summary>
        /// 销售商所在地区可发售的该面值电子卡数量
        /// </summary>
        public static int GetCardNumForFacePrice(decimal faceValue, int orgId, int dealerId)
        {
            // Pass-through: the count comes entirely from the server.
            return Server.GetCardNumForFacePrice(faceValue, orgId, dealerId);
        }

        /// <summary>
        /// 按面值和数量发售电子卡给销售商
        /// </summary>
        public static AUSClientFacadeList<UniversalCard_LFacade> BindSealdorInps(int dealerId, decimal faceValue, int count, string oprator, int orgId)
        {
            // Picks cards by face value and count rather than by ID, and returns the cards the
            // server bound.
            return ToList(Server.BindSealdorInps(dealerId, faceValue, count, oprator, orgId));
        }

        public static void BindSealdorInps(int dealerId, int[] ids, string oprator)
        {
            // This overload sells specific cards by ID and returns nothing, so the caller gets no
            // list of the affected cards.
            Server.BindSealdorInps(dealerId, ids, oprator);
        }

        /// <summary>
        /// 发售序列号段内该种类的实物卡给销售商
        /// </summary>
        public static AUSClientFacadeList<UniversalCard_LFacade> BindRealCardSealdorInps(int dealerId, string beginSNo, string endSNo, string oprator, int orgId, UniversalCardType cardClass)
        {
            // Physical-card range sale. cardClass is sent as 0 or 100, the same as in card
            // generation.
            return ToList(Server.BindRealCardSealdorInps(dealerId, beginSNo, endSNo, oprator, orgId, (int)cardClass));
        }

        /// <summary>
        /// 退卡，返回未成功的卡（序列号开头），全部成功时为null
        /// </summary>
        public static string[] CloseBindSealdorInps(int[] ids, string oprator)
        {
            // Callers test for null before reading any failures; a non-null array lists the cards
            // that did not succeed.
            return Server.CloseBindSealdorInps(ids, oprator);
        }

        /// <summary>
        /// 报废
        /// </summary>
        public static string[] CardExpired(int[] ids, string oprator)
        {
            // Like the other bulk status operations below, this returns the server's string array
            // unchanged.
            return Server.CardExpired(ids, oprator);
        }

        /// <summary>
        /// 开卡
        /// </summary>
        public static string[] StartTheCard(int[] ids, string oprator)
        {
            return Server.StartTheCard(ids, oprator);
        }

        /// <summary>
        /// 禁用
        /// </summary>
        public static string[] StopTheCard(int[] ids, string oprator)
        {
            return Server.StopTheCard(ids, oprator);
        }

        /// <summary>
        /// 启用已禁用的卡
        /// </summary>
        public static string[] OpeningTheCard(int[] ids, string oprator)
        {
            return Server.OpeningTheCard(ids, oprator);
        }

        public static UniversalCardStatic GetCardStatic(int id)
        {
            // The int is cast straight to the enum. C# does not check such casts, so a code
            // outside 0 to 7 gives an unnamed enum value instead of an error.
            return (UniversalCardStatic)Server.GetCardStatic(id);
        }
        #endregion
    }
}
