/*
 * Data-layer contract for shops: a page filtered by project, building and shop name within a
 * company, insert, update, and one shop by id.
 */
using System.Data;
using TORSAREL.Model;

namespace TORSAREL.IDAL
{
    /// <summary>
    /// 商铺信息数据层接口
    /// </summary>
    public interface IShops
    {
        DataSet GetListByPage(string strProjectName, string strBuildName, string strShopsName, string companyid, string orderby, int pageIndex, int dataCount);

        void Insert(CShops model);

        void Update(CShops model);

        DataSet GetListByUpdate(string strId);
    }
}
