using System.Data;
using TORSAREL.Model;
using TORSAREL.IDAL;
using TORSAREL.DALFactory;
namespace TORSAREL.BLL
{
    /// <summary>
    /// 项目构成表业务逻辑
    /// </summary>
   public class Shops
    {
       /// <summary>
       /// All work is delegated to the data layer; this class adds no checks of its own.
       /// </summary>
       private readonly IShops dal = DataAccessFactory.CreateShops();

       /// <summary>
       /// 获得项目构成数据集
       /// </summary>
       /// <param name="strProjectName"></param>
       /// <param name="strBuildName"></param>
       /// <param name="strShopsName"></param>
       /// <returns></returns>
       public DataSet GetListByPage(string strProjectName, string strBuildName,string strShopsName,string companyid, string orderby, int pageIndex, int dataCount)
       {
           // Filters by project, building and shop name within one company; ordering and paging
           // are passed through unchanged to the data layer.
           return dal.GetListByPage(strProjectName, strBuildName, strShopsName,companyid, orderby, pageIndex, dataCount);
       }

       /// <summary>
       /// 项目构成新增
       /// </summary>
       /// <param name="model"></param>
       public void Insert(CShops model)
       {
           dal.Insert(model);
       }

       /// <summary>
       /// 项目构成更新
       /// </summary>
       /// <param name="model"></param>
       public void Update(CShops model)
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
    }
}
