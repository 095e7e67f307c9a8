/*
 * Reads price parameter rows from tbl_shopspricepara, either for one project or for all projects
 * of a company with each project's name attached. Each method opens its own DataBaseTool, runs a
 * single parameterised query and closes it in finally.
 */
using System;
using System.Data;
using TORSAREL.IDAL;
using TORSAREL.DBUtility;
namespace TORSAREL.MySqlDAL
{
    public class ShopsPriceParaImpl : IShopsPricePara
    {

        #region  所有　价格参数信息涉及表单 成员方法

        public DataSet GetAllByProject(string projectid)
        {
            string strSql;
            DataSet ds;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                // Only projectid is tested here, with no company check and no ORDER BY, so rows
                // come back in whatever order the database returns them.
                strSql = " SELECT paraid,projectid,parentid,paraname,paravalue,resultvalue,property,comment ";
                strSql += " FROM tbl_shopspricepara ";
                strSql += " WHERE 1=1 ";
                strSql += " AND projectid =@projectid ";
                                

                myDB.ParameterClear();
                myDB.ParameterAdd("projectid", projectid);
                
                myDB.CommandText = strSql;
                myDB.Open();

                ds = myDB.GetDataSet();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                myDB.Close();
            }

            return ds;
        }

        /// <param name="projectid">楼盘ID</param>
        /// <param name="companyid">公司ID</param>
        public DataSet GetAllList(string projectid, string companyid)
        {
            string strSql;
            DataSet ds;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                strSql = " SELECT paraid,parentid,paraname,paravalue,resultvalue,property,comment,projectname";
                // Although written as a left join, the WHERE test on tbl_shopsproject.companyid
                // drops parameter rows with no matching project, because their null companyid
                // fails the equality.
                strSql += " FROM tbl_shopspricepara left join tbl_shopsproject on tbl_shopspricepara.projectid=tbl_shopsproject.projectid";
                strSql += " WHERE 1=1 ";
                strSql += " AND tbl_shopsproject.companyid=@companyid ";

                // A null or empty projectid widens the result to every parameter of all the
                // company's projects, while the projectid parameter is still bound but
                // unreferenced.
                if (!string.IsNullOrEmpty(projectid))
                {
                    strSql += " AND tbl_shopspricepara.projectid =@projectid ";
                }
                

                myDB.ParameterClear();
                myDB.ParameterAdd("projectid", projectid);
                myDB.ParameterAdd("companyid", companyid);
                

                myDB.CommandText = strSql;
                myDB.Open();

                ds = myDB.GetDataSet();
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                myDB.Close();
            }

            return ds;
        }
        #endregion
    }
}
