/*
 * Checks a login name and password against tbl_User and loads the matching user's department,
 * company and post. Each method opens its own DataBaseTool, binds named parameters, runs one query
 * and closes the connection in finally, then returns the raw DataSet for the caller to read.
 */
using System;
using System.Data;
using TORSAREL.IDAL;
using TORSAREL.DBUtility;
namespace TORSAREL.MySqlDAL
{
    public class  AuthenticationImpl:IAuthentication
    {		

        #region  所有　登录验证涉及表单 成员方法

         /// <summary>
         /// COUNT always yields exactly one row, whose column c counts users whose account and
         /// stored password both match. For example, c = 0 when the account is unknown or the
         /// password differs, and c = 1 for a single match.
         /// </summary>
         public DataSet LoginCheckPassWord( string argLoginName,string argPassword)
         {
             string strSql ;
             DataSet ds;
             DataBaseTool MySQLDB = new DataBaseTool();

             try
             {
                 strSql = " SELECT count(UserId) AS c ";
                 strSql += " FROM tbl_User ";
                 strSql += " WHERE 1=1 ";
                 strSql += " AND account=@LoginName ";
                 strSql += " AND Password=@Password";

                 MySQLDB.ParameterClear();
                 MySQLDB.ParameterAdd("LoginName", argLoginName);
                 // The password goes through ApCommonModel.md5 with 32 before binding, so the
                 // Password column must hold values in that same form for any login to match.
                 MySQLDB.ParameterAdd("Password",TORSAREL.Common.ApCommonModel.md5(argPassword,32));

                 MySQLDB.CommandText = strSql;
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

             // ds is assigned only inside try, and the catch always rethrows, so this return runs
             // only after GetDataSet succeeded.
             return ds;
         }

        public DataSet GetUserInfo(string argLoginName)
        {
            string strSql;
            DataSet ds;
            DataBaseTool MySQLDB = new DataBaseTool();

            try
            {
                // These are inner joins across all four tables. A user whose department, company
                // or post row is missing, or whose post belongs to a different company than the
                // department, yields no row at all.
                strSql = " SELECT u.userid,u.account,u.username,u.departmentid,u.postid,p.postname,d.departmentname,c.companyid,c.companyname,c.areaid ";
                strSql += " FROM tbl_user u,tbl_department d,tbl_company c,tbl_post p ";
                strSql += " WHERE 1=1 ";
                strSql += " AND u.departmentid=d.departmentid";
                strSql += " AND d.companyid=c.companyid";
                strSql += " AND p.companyid=c.companyid";
                strSql += " AND u.postid=p.postid";
                strSql += " AND account=@LoginName ";

                MySQLDB.ParameterClear();
                MySQLDB.ParameterAdd("LoginName", argLoginName);

                MySQLDB.CommandText = strSql;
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
