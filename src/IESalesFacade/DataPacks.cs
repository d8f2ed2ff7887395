/*
 * Plain data classes exchanged with the application server: a base class carrying the server-side
 * ObjectID, and one subclass each for cards, operation logs, organizations, regions, persons and
 * accounts. Links between entities are stored as integer IDs, such as a card's AreaRegion and
 * Orderer or a log's card list, and the client facades turn them into objects. The card pack can
 * copy itself.
 */
using System;
using System.Collections.Generic;

namespace IESalesFacade
{
    /// <summary>
    /// 数据包基类，ObjectID为服务器上的对象标识
    /// </summary>
    public class DataPack
    {
        public int ObjectID { get; set; }
    }

    /// <summary>
    /// 一卡通数据包
    /// </summary>
    public class UniversalCardDataPack : DataPack
    {
        public int Status { get; set; }
        /// <summary>
        /// 禁用前的状态，启用时恢复
        /// </summary>
        public int PreStatus { get; set; }
        public string SNo { get; set; }
        public string CardNo { get; set; }
        /// <summary>
        /// 加密后的卡密
        /// </summary>
        public string CardPsw { get; set; }
        public int Issuer { get; set; }
        public string IssuerName { get; set; }
        /// <summary>
        /// Region ObjectID. The card facade looks the region up by this ID and stores 0 when the
        /// region is cleared.
        /// </summary>
        public int AreaRegion { get; set; }
        public string SaleAreaName { get; set; }
        /// <summary>
        /// Dealer organization ObjectID. To the card facade 0 means none, in which case it returns
        /// null without asking the server.
        /// </summary>
        public int Orderer { get; set; }
        public string OrdererName { get; set; }
        public decimal ParValue { get; set; }
        public decimal Balance { get; set; }
        public DateTime IssuedTime { get; set; }
        public DateTime? ExpiredTime { get; set; }
        public bool IsVirtualCard { get; set; }
        /// <summary>
        /// 实物卡种类（CommonFacade.UniversalCardType的值），电子卡为-1
        /// </summary>
        public int CardType { get; set; }
        public string CardTypeName { get; set; }
        public string ReadCardTypeName { get; set; }

        public UniversalCardDataPack Clone()
        {
            // MemberwiseClone copies every field, and all of them are value types or immutable
            // strings, so the copy shares no mutable state with the original.
            return (UniversalCardDataPack)MemberwiseClone();
        }
    }

    /// <summary>
    /// 一卡通操作记录数据包
    /// </summary>
    public class UniversalCardOprLogDataPack : DataPack
    {
        public int OprType { get; set; }
        public string OprContent { get; set; }
        public string Operator { get; set; }
        public DateTime OprTime { get; set; }
        /// <summary>
        /// 本次操作涉及的卡片ObjectID
        /// </summary>
        public List<int> UniversalCards { get; set; }
    }

    /// <summary>
    /// 组织数据包
    /// </summary>
    public class OrganizationDataPack : DataPack
    {
        public string Name { get; set; }
        /// <summary>
        /// ObjectID of the parent organization, the same kind of ID that GetChildOrganizations
        /// takes as its parent argument.
        /// </summary>
        public int Parent { get; set; }
        /// <summary>
        /// Region ObjectID. Organization_LFacade resolves it to a name, which is empty when no
        /// region matches.
        /// </summary>
        public int AreaRegion { get; set; }
        /// <summary>
        /// 一卡通组织代码（2位），未创建过一卡通时为空
        /// </summary>
        public string CardCode { get; set; }
    }

    /// <summary>
    /// 销售地区数据包
    /// </summary>
    public class AreaRegionDataPack : DataPack
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// 人员数据包
    /// </summary>
    public class PersonDataPack : DataPack
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// 帐号数据包
    /// </summary>
    public class AccountDataPack : DataPack
    {
        public string Account { get; set; }
        public int Organization { get; set; }
        /// <summary>
        /// The operator picker dialog lists these persons, not the accounts themselves.
        /// </summary>
        public PersonDataPack AssPerson { get; set; }
        /// <summary>
        /// 帐号拥有的功能权限
        /// </summary>
        public List<string> Permissions { get; set; }
    }
}
