/*
 * Wraps card operation-log packs for grid binding and turns the numeric operation type into a
 * display label. It can load the cards a log refers to by their IDs. Log lists come from the
 * server, filtered by a condition dictionary that is passed through unchanged.
 */
using System;
using System.Collections.Generic;
using AUSClient;
using IESalesFacade;

namespace ESalesClient.ClientFacadeLib
{
    /// <summary>
    /// 一卡通操作记录
    /// </summary>
    public class UniversalCardOprLog_LFacade : AUSClientFacade
    {
        /// <summary>
        /// Shared read-only lookup from operation-type code to display label.
        /// </summary>
        private static readonly Dictionary<int, string> OprTypeNames = new Dictionary<int, string>
        {
            { 100, "生成卡" }, { 200, "报废卡" }, { 300, "禁用卡" }, { 400, "启用卡" },
            { 500, "发售" }, { 600, "退卡" }, { 700, "开卡" }, { 800, "分配" }
        };

        public UniversalCardOprLog_LFacade(UniversalCardOprLogDataPack dataPack)
            : base(dataPack)
        {
        }

        private UniversalCardOprLogDataPack Pack
        {
            get { return (UniversalCardOprLogDataPack)AUSDataPack; }
        }

        /// <summary>
        /// 操作类型
        /// </summary>
        public string OprTypeName
        {
            get
            {
                string name;
                // A code with no entry falls back to its digits. For example, 500 gives its mapped
                // label, while 900 gives "900".
                return OprTypeNames.TryGetValue(Pack.OprType, out name) ? name : Pack.OprType.ToString();
            }
        }

        public string OprContent { get { return Pack.OprContent; } }
        public string Operator { get { return Pack.Operator; } }
        public DateTime OprTime { get { return Pack.OprTime; } }

        /// <summary>
        /// 本次操作涉及的卡片
        /// </summary>
        public AUSClientFacadeList<UniversalCard_LFacade> GetUniversalCards()
        {
            // Passes the logged card IDs to the card facade, which asks the server for those cards
            // on every call.
            return UniversalCard_LFacade.GetUniversalCards(Pack.UniversalCards);
        }

        public static AUSClientFacadeList<UniversalCardOprLog_LFacade> GetUniversalCardOprLogList(Dictionary<string, object> dict)
        {
            AUSClientFacadeList<UniversalCardOprLog_LFacade> list = new AUSClientFacadeList<UniversalCardOprLog_LFacade>();
            // Each call returns a fresh list built from the server's packs in the order they come
            // back.
            list.AddPacks(Server.GetUniversalCardOprLogList(dict).ConvertAll(p => new UniversalCardOprLog_LFacade(p)));
            return list;
        }
    }
}
