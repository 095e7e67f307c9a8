/*
 * Passes a paged user query (user name, sort order, page index and page size) to the data-access
 * object from DataAccessFactory and returns its DataSet as it is.
 */
using System.Data;
using TORSAREL.IDAL;
using TORSAREL.DALFactory;
namespace TORSAREL.BLL
{
    /// <summary>
    /// 用户管理数据业务逻辑
    /// </summary>
    public class UserMgr
    {
        private readonly IUserMgr dal = DataAccessFactory.CreateUserMgr();

        /// <summary>
        /// 获得制作跟办理人数据集
        /// </summary>
        /// <param name="strUserName"></param>
        /// <returns></returns>
        public DataSet GetListByPage(string strUserName, string orderby, int pageIndex, int dataCount)
        {
            return dal.GetListByPage(strUserName, orderby, pageIndex, dataCount);
        }
    }
}
