using System.Data;
using TORSAREL.Model;
using TORSAREL.IDAL;
using TORSAREL.DALFactory;
namespace TORSAREL.BLL
{
    /// <summary>
    /// 项目构成表业务逻辑
    /// </summary>
    public class ShopsBuild
    {
        /// <summary>
        /// Thin pass-through to the building data layer created by DataAccessFactory.
        /// </summary>
        private readonly IShopsBuild dal = DataAccessFactory.CreateShopsBuild();

        /// <summary>
        /// 获得项目构成数据集
        /// </summary>
        /// <param name="strProjectName"></param>
        /// <param name="strBuildName"></param>
        /// <returns></returns>
        public DataSet GetListByPage(string strProjectName, string strBuildName,string companyid, string orderby, int pageIndex, int dataCount)
        {
            // Filters by project and building name within one company; orderby, pageIndex and
            // dataCount go to the data layer as given.
            return dal.GetListByPage(strProjectName, strBuildName,companyid, orderby, pageIndex, dataCount);
        }

        /// <summary>
        /// 项目构成新增
        /// </summary>
        /// <param name="model"></param>
        public void Insert(CShopsBuild model)
        {
            dal.Insert(model);
        }

        /// <summary>
        /// 项目构成更新
        /// </summary>
        /// <param name="model"></param>
        public void Update(CShopsBuild model)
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
            // Returns the rows for one id so the home page can edit the record highlighted in
            // blue.
            return dal.GetListByUpdate(strId);
        }

        /// <summary>
        /// 查询工程下的所有楼栋
        /// </summary>
        /// <param name="projectid"></param>
        /// <returns></returns>
        public DataSet GetAllByProjectt(string companyid, string projectid)
        {
            // Lists every building of a project, scoped to the given company id.
            return dal.GetAllByProjectt(companyid,projectid);
        }
    }
}
