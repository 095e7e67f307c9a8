/*
 * Data-layer contract for projects: a page filtered by project name within a company, insert,
 * update, one project by id, and all of a company's projects.
 */
using System.Data;
using TORSAREL.Model;

namespace TORSAREL.IDAL
{
    /// <summary>
    /// 楼盘信息数据层接口
    /// </summary>
    public interface IShopsProject
    {
        DataSet GetListByPage(string strProjectName, string companyid, string orderby, int pageIndex, int dataCount);

        void Insert(CShopsProject model);

        void Update(CShopsProject model);

        DataSet GetListByUpdate(string strId);

        DataSet GetAllList(string companyid);
    }
}
