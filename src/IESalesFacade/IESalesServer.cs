/*
 * Declares the operations the client facades call on the application server. These cover logon,
 * organization, region and account lookups, and the card workflow: generation, region assignment,
 * sale, return, scrapping, opening, disabling, re-enabling, status and log queries. Data moves as
 * packs, and enum values cross as plain ints.
 */
using System;
using System.Collections.Generic;

namespace IESalesFacade
{
    /// <summary>
    /// 应用服务器接口，客户端门面通过它访问服务器
    /// </summary>
    public interface IESalesServer
    {
        AccountDataPack Logon(string account);
        OrganizationDataPack GetOrganization(int id);
        /// <summary>
        /// 下级组织，areaRegion不为0时只列该地区的组织
        /// </summary>
        List<OrganizationDataPack> GetChildOrganizations(int parent, int areaRegion);
        List<AreaRegionDataPack> GetAreaRegions();
        List<AccountDataPack> GetAccounts(int organization);

        string GerOrgCode(int orgId);
        /// <summary>
        /// cardClass carries a UniversalCardType value as an int, either 0 or 100. According to the
        /// facade's notes, cardKind 0 means electronic and 1 means physical.
        /// </summary>
        List<UniversalCardDataPack> GetUniversalCardAndPswInps(int count, string orgCode, int faceValue, int orgId, int years, string oprator, int cardKind, int cardClass);
        List<UniversalCardDataPack> GetUniversalCardList(Dictionary<string, object> dict);
        List<UniversalCardDataPack> GetUniversalCards(List<int> ids);
        string DecryptCardPassword(string cardPsw);
        List<UniversalCardDataPack> BindArea(int areaId, string beginSNo, string endSNo, string oprator, int orgId);
        int GetCardNumForFacePrice(decimal faceValue, int orgId, int dealerId);
        List<UniversalCardDataPack> BindSealdorInps(int dealerId, decimal faceValue, int count, string oprator, int orgId);
        /// <summary>
        /// This by-ID overload returns nothing, unlike the face-value overload above it.
        /// </summary>
        void BindSealdorInps(int dealerId, int[] ids, string oprator);
        List<UniversalCardDataPack> BindRealCardSealdorInps(int dealerId, string beginSNo, string endSNo, string oprator, int orgId, int cardClass);
        string[] CloseBindSealdorInps(int[] ids, string oprator);
        string[] CardExpired(int[] ids, string oprator);
        string[] StartTheCard(int[] ids, string oprator);
        string[] StopTheCard(int[] ids, string oprator);
        string[] OpeningTheCard(int[] ids, string oprator);
        /// <summary>
        /// Returns the raw status code, which the card facade casts to UniversalCardStatic.
        /// </summary>
        int GetCardStatic(int id);
        List<UniversalCardOprLogDataPack> GetUniversalCardOprLogList(Dictionary<string, object> dict);
    }
}
