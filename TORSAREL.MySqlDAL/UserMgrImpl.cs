/*
 * Pages through user accounts in tbl_User, optionally narrowed to one exact account name. The SQL
 * is built here, and Pagination.PagingDataView applies page index, page size and ordering before
 * the query runs on a fresh DataBaseTool that is closed in finally.
 */
using System;
using System.Data;
using TORSAREL.IDAL;
using TORSAREL.DBUtility;
namespace TORSAREL.MySqlDAL
{
    public class UserMgrImpl:IUserMgr
    {

        #region  所有　用户管理信息涉及表单 成员方法

        public DataSet GetListByPage(string strUserName,string orderby, int pageIndex, int dataCount)
        {
            string strSql ;
            DataSet ds;
            DataBaseTool MySQLDB = new DataBaseTool();

            try
            {

                strSql = " SELECT * ";
                strSql += " FROM tbl_User ";
                strSql += " WHERE 1=1 ";
                // A null or empty strUserName drops the account clause so that every user is
                // paged; the LoginName parameter is bound either way.
                if (!string.IsNullOrEmpty(strUserName))
                {
                    strSql += " AND account=@LoginName ";
                }

                MySQLDB.ParameterClear();
                MySQLDB.ParameterAdd("LoginName", strUserName);
 
                //分页
                MySQLDB.CommandText = Pagination.PagingDataView(strSql, pageIndex, dataCount, orderby);
                MySQLDB.Open();

                ds = MySQLDB.GetDataSet();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                MySQLDB.Close();
            }

            return ds;
        }

        #endregion
    }
}
