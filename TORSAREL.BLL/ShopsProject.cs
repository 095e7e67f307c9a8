using System.Data;
using TORSAREL.Model;
using TORSAREL.IDAL;
using TORSAREL.DALFactory;
namespace TORSAREL.BLL
{
    /// <summary>
    /// 项目构成表业务逻辑
    /// </summary>
   public class ShopsProject
    {

        /// <summary>
        /// Pass-through to the project data layer created by DataAccessFactory.
        /// </summary>
        private readonly IShopsProject dal = DataAccessFactory.CreateShopsProject();

       /// <summary>
       /// 获得项目构成数据集
       /// </summary>
       /// <param name="strProjectName"></param>
       /// <returns></returns>
       public DataSet GetListByPage(string strProjectName,string companyid, string orderby, int pageIndex, int dataCount)
       {
           // Filters by project name within one company; ordering and paging come from the caller.
           return dal.GetListByPage(strProjectName, companyid,orderby, pageIndex, dataCount);
       }

       /// <summary>
       /// 项目构成新增
       /// </summary>
       /// <param name="model"></param>
       public void Insert(CShopsProject model)
       {
           dal.Insert(model);
       }

       /// <summary>
       /// 项目构成更新
       /// </summary>
       /// <param name="model"></param>
       public void Update(CShopsProject model)
       {
           dal.Update(model);
       }

       /// <summary>
       /// 根据传入的参数获取数据集
       /// 为"首页"修改根据蓝色标记查询对应数据用
       /// </summary>
       /// <param name="strId"></param>
       /// <returns></returns>
       public DataSet GetListByUpdate(string strId)
       {
           // Returns the rows for one id so the home page can edit the record highlighted in blue.
           return dal.GetListByUpdate(strId);
       }

       /// <summary>
       /// 查询所有的工程
       /// </summary>
       public DataSet GetAllList(string companyid)
       {
           // Lists every project of the given company, with no paging.
           return dal.GetAllList(companyid);
       }
    }
}
