namespace CommonFacade
{
    /// <summary>
    /// 一卡通状态
    /// </summary>
    public enum UniversalCardStatic
    {
        /// <summary>
        /// These numbers are the raw ints from GetCardStatic, which are cast straight to this enum,
        /// so they must stay fixed.
        /// </summary>
        oprToSale = 0,       //待发售
        oprToOpen = 1,       //待开卡
        oprUse = 2,          //已使用
        oprExpire = 3,       //已报废
        oprIneffective = 4,  //已禁用
        oprPartExpired = 5,  //已消耗
        oprToUse = 6,        //待使用
        oprToAssign = 7      //待分配
    }

    /// <summary>
    /// 实物卡种类：A类为0，B类为100
    /// </summary>
    public enum UniversalCardType
    {
        RealCardTypeA = 0,
        /// <summary>
        /// These values are cast to int and sent to the server as cardClass, so 0 and 100 must stay
        /// as they are.
        /// </summary>
        RealCardTypeB = 100
    }

    /// <summary>
    /// 组织类别
    /// </summary>
    public enum CategoryType
    {
        Organization,
        OrganizationCategory,
        CACHESALER
    }
}
