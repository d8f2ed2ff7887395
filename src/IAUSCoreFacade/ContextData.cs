/*
 * Builds a query-condition dictionary holding a single key and value.
 */
using System.Collections.Generic;

namespace IAUSCoreFacade
{
    public static class ContextData
    {
        /// <summary>
        /// 生成只含一个条件的查询字典
        /// </summary>
        public static Dictionary<string, object> ConvertDict(string key, object value)
        {
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // A null key makes Dictionary.Add throw ArgumentNullException; a null value is
            // allowed.
            dict.Add(key, value);
            return dict;
        }
    }
}
