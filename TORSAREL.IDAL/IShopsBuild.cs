/*
 * Data-layer contract for buildings: a page filtered by project and building name within a
 * company, insert, update, one building by id, and all buildings of a project.
 */
using System.Data;
using TORSAREL.Model;

namespace TORSAREL.IDAL
{
    /// <summary>
    /// 楼栋信息数据层接口
    /// </summary>
    public interface IShopsBuild
    {
        DataSet GetListByPage(string strProjectName, string strBuildName, string companyid, string orderby, int pageIndex, int dataCount);

        void Insert(CShopsBuild model);

        void Update(CShopsBuild model);

        DataSet GetListByUpdate(string strId);

        DataSet GetAllByProjectt(string companyid, string projectid);
    }
}
