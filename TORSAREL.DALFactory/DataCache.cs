/*
 * Wraps the application-wide HttpRuntime.Cache, so objects stored under a string key are shared
 * across requests.
 */
using System.Web;

namespace TORSAREL.DALFactory
{
    /// <summary>
    /// 数据缓存类
    /// </summary>
    public class DataCache
    {
        //以下是相关的缓存函数。

        public static object GetCache(string CacheKey)
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            return objCache[CacheKey];
        }

        public static void SetCache(string CacheKey, object objObject)
        {
            System.Web.Caching.Cache objCache = HttpRuntime.Cache;
            // Insert replaces any entry with the same key and sets no expiration.
            objCache.Insert(CacheKey, objObject);
        }
    }
}
