/*
 * Checks login credentials and loads the logged-in user's profile. Each method passes its request
 * to a data-access object obtained from DataAccessFactory and reads the first table of the DataSet
 * that comes back. The two methods do not depend on each other and share only that data-access
 * object.
 */
using System;
using TORSAREL.Model;
using System.Data;
using TORSAREL.IDAL;
using TORSAREL.DALFactory;
namespace TORSAREL.BLL
{
    public class Authentication
    {
        /// <summary>
        /// Created once, when the Authentication instance is constructed, and used by both methods.
        /// </summary>
        private readonly IAuthentication dal =DataAccessFactory.CreateAuthentication();

        /// <summary>
        /// 登录验证
        /// </summary>
        /// <param name="argLoginName"></param>
        /// <param name="argPassword"></param>
        /// <returns></returns>
        public bool LoginCheckPassWord(string argLoginName, string argPassword)
        {
            // The query returns one row holding the count of users with this login name and
            // password; success means that count is above zero.
            DataSet ds = dal.LoginCheckPassWord(argLoginName, argPassword);

            // Reads the first column of the first row of the first table, so the result must
            // contain at least one row.
            if (Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获得用户信息
        /// </summary>
        /// <param name="argLoginName"></param>
        /// <returns></returns>
        public CLoginUser GetUserInfo(string argLoginName)
        {
            DataSet ds;
            // Created before the query so that an unknown login name returns an object with
            // default field values instead of null.
            CLoginUser loginuser = new CLoginUser();
            try
            {
                ds = dal.GetUserInfo(argLoginName);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    loginuser.UserId = Convert.ToInt32(ds.Tables[0].Rows[0]["UserId"]);
                    loginuser.LoginName = ds.Tables[0].Rows[0]["account"].ToString();
                    loginuser.UserName = ds.Tables[0].Rows[0]["UserName"].ToString();
                    // Numeric columns go through ToString and then Convert.ToInt32, so a DBNull
                    // becomes an empty string, which Convert.ToInt32 rejects with a
                    // FormatException.
                    loginuser.CompanyId = Convert.ToInt32(ds.Tables[0].Rows[0]["CompanyId"].ToString());
                    loginuser.CompanyName = ds.Tables[0].Rows[0]["CompanyName"].ToString();

                    loginuser.DepartmentId = Convert.ToInt32(ds.Tables[0].Rows[0]["DepartMentId"].ToString());
                    loginuser.DepartmentName = ds.Tables[0].Rows[0]["DepartmentName"].ToString();

                    loginuser.PostId = Convert.ToInt32(ds.Tables[0].Rows[0]["PostId"].ToString());
                    loginuser.PostName = ds.Tables[0].Rows[0]["PostName"].ToString();
                    loginuser.AreaId = Convert.ToInt32(ds.Tables[0].Rows[0]["AreaId"].ToString());
                }
            }
            catch (Exception ex)
            {
                // Any failure from the query or a conversion reaches the caller, and no user
                // object is returned in that case.
                throw ex;
            }
            return loginuser;
        }
    }
}
