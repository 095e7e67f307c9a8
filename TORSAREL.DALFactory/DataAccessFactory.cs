/*
 * Creates data-access objects from the assembly named by the "DAL" app setting, so configuration
 * picks the concrete data layer. Each public Create method builds a type name by appending a class
 * suffix to that assembly name. It passes both names to CreateObject and casts the result to the
 * matching IDAL interface. CreateObject checks DataCache under the type name first, and loads and
 * instantiates only on a miss. It then stores the new object, so later calls share that instance.
 * CreateObjectNoCache does the load and create without touching the cache.
 */
using System.Configuration; //需要添加的引用在此行

namespace TORSAREL.DALFactory

{
    /// <summary>
    /// 抽象工厂模式---创建DAL数据层对象实例
    /// </summary>

    public sealed class DataAccessFactory
    {
        //从Web.Config中读取要访问的数据访问程序集

        private static readonly string AssemblyPath = ConfigurationManager.AppSettings["DAL"]; //需要添加的引用在此行
        /// <summary>
        /// 创建数据层接口。
        /// </summary>

        private static object CreateObjectNoCache(string AssemblyPath, string classNamespace)
        {
            try
            {
                // Assembly.Load treats the setting as an assembly name, and CreateInstance looks
                // the full type name up inside that assembly.
                object objType = System.Reflection.Assembly.Load(AssemblyPath).CreateInstance(classNamespace);
                return objType;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 创建数据层接口。
        /// </summary>

        private static object CreateObject(string AssemblyPath, string classNamespace)
        {
            // The key is the full type name, so each implementation class has a single cached
            // instance, reused by every caller until the cache drops it.
            object objType = TORSAREL.DALFactory.DataCache.GetCache(classNamespace);
            if (objType == null)
            {
                try
                {
                    // If the type is not found, CreateInstance returns null and Insert throws on
                    // the null value; that error, like a failed load, reaches the caller and
                    // nothing is cached.
                    objType = System.Reflection.Assembly.Load(AssemblyPath).CreateInstance(classNamespace);
                    TORSAREL.DALFactory.DataCache.SetCache(classNamespace, objType); // 写入缓存 
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
            }
            // On a cache hit no assembly is loaded, and the stored object is returned as it is.
            return objType;
        }

        public static TORSAREL.IDAL.IAuthentication CreateAuthentication()
        {
            // If the DAL setting is "A", this asks for type "A.AuthenticationImpl" in assembly
            // "A". The implementation's namespace must therefore match its assembly name.
            string ClassNamespace = AssemblyPath + ".AuthenticationImpl";
            object objType = CreateObject(AssemblyPath, ClassNamespace);
            // An object of another type throws InvalidCastException.
            return (TORSAREL.IDAL.IAuthentication)objType;
        }

        public static TORSAREL.IDAL.IUserMgr CreateUserMgr()
        {
            string ClassNamespace = AssemblyPath + ".UserMgrImpl";

            object objType = CreateObject(AssemblyPath, ClassNamespace);

            return (TORSAREL.IDAL.IUserMgr)objType;
        }

        public static TORSAREL.IDAL.IShopsProject CreateShopsProject()
        {
            string ClassNamespace = AssemblyPath + ".ShopsProjectImpl";

            object objType = CreateObject(AssemblyPath, ClassNamespace);

            return (TORSAREL.IDAL.IShopsProject)objType;
        }

        public static TORSAREL.IDAL.IShopsBuild CreateShopsBuild()
        {
            string ClassNamespace = AssemblyPath + ".ShopsBuildImpl";

            object objType = CreateObject(AssemblyPath, ClassNamespace);

            return (TORSAREL.IDAL.IShopsBuild)objType;
        }

        public static TORSAREL.IDAL.IShops CreateShops()
        {
            string ClassNamespace = AssemblyPath + ".ShopsImpl";

            object objType = CreateObject(AssemblyPath, ClassNamespace);

            return (TORSAREL.IDAL.IShops)objType;
        }

        public static TORSAREL.IDAL.IShopsPricePara CreateShopsPricePara()
        {
            string ClassNamespace = AssemblyPath + ".ShopsPriceParaImpl";

            object objType = CreateObject(AssemblyPath, ClassNamespace);

            return (TORSAREL.IDAL.IShopsPricePara)objType;
        }

    }


}
