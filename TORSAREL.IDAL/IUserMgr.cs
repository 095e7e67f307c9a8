/*
 * Data-layer contract that returns a sorted page of users filtered by user name.
 */
using System.Data;

namespace TORSAREL.IDAL
{
    /// <summary>
    /// 用户管理数据层接口
    /// </summary>
    public interface IUserMgr
    {
        DataSet GetListByPage(string strUserName, string orderby, int pageIndex, int dataCount);
    }
}
