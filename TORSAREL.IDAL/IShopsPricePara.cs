/*
 * Data-layer contract that reads price parameters, by project alone or by project and company.
 */
using System.Data;

namespace TORSAREL.IDAL
{
    /// <summary>
    /// 价格参数信息数据层接口
    /// </summary>
    public interface IShopsPricePara
    {
        DataSet GetAllByProject(string projectid);

        DataSet GetAllList(string projectid, string companyid);
    }
}
