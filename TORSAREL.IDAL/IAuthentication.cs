/*
 * Data-layer contract for login: a dataset for a login name and password, and one user's record.
 */
using System.Data;

namespace TORSAREL.IDAL
{
    /// <summary>
    /// 登录验证数据层接口
    /// </summary>
    public interface IAuthentication
    {
        DataSet LoginCheckPassWord(string argLoginName, string argPassword);

        DataSet GetUserInfo(string argLoginName);
    }
}
