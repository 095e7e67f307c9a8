/*
 * Reads and writes building records in tbl_ShopsBuild, each joined to its project in
 * tbl_ShopsProject to supply the project name. The list queries narrow results by company and by
 * optional exact project or building names, and the paged list hands its built SQL to
 * Pagination.PagingDataView with the page index, page size and order. Insert and Update run one
 * statement inside a transaction, rolling back and rethrowing on failure. Every method creates and
 * closes its own DataBaseTool, so calls share no connection or state.
 */
using System;
using System.Data;
using TORSAREL.IDAL;
using TORSAREL.DBUtility;
namespace TORSAREL.MySqlDAL
{
    public class ShopsBuildImpl : IShopsBuild
    {

        #region  所有　楼栋信息涉及表单 成员方法

        public DataSet GetListByPage(string strProjectName, string strBuildName, string companyid, string orderby, int pageIndex, int dataCount)
        {
            string strSql;
            DataSet ds;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                // The join to P both supplies projectname and limits rows to buildings whose
                // project belongs to the given company. A building whose projectid matches no
                // project is never listed.
                strSql = " SELECT B.buildid,B.projectid,B.buildname,B.buildfuction,B.alllayer,B.groudlayer,B.startdate,B.enddate,B.located,B.property,B.area,B.buildarea,p.projectname ";
                strSql += " FROM tbl_ShopsBuild B,tbl_ShopsProject P ";
                // WHERE 1=1 lets every later condition, fixed or optional, begin with AND without
                // tracking which one comes first.
                strSql += " WHERE 1=1 ";
                strSql += " AND B.projectid=P.projectid ";
                strSql += " AND P.companyid=@companyid ";

                // A null or empty filter is skipped, so passing both names empty lists every
                // building of the company. Names are compared by exact equality, not partial
                // match.
                if (!string.IsNullOrEmpty(strProjectName))
                {
                    strSql += " AND projectname=@projectname ";
                }

                if (!string.IsNullOrEmpty(strBuildName))
                {
                    strSql += " AND buildname=@buildname ";
                }

                // All three parameters are bound even when their clause was left out; the SQL then
                // simply does not refer to the unused ones.
                myDB.ParameterClear();
                myDB.ParameterAdd("projectname", strProjectName);
                myDB.ParameterAdd("buildname", strBuildName);
                myDB.ParameterAdd("companyid", companyid);

                // The plain query is not run directly: PagingDataView receives it with pageIndex,
                // dataCount and orderby, and the text it returns becomes the command.
                myDB.CommandText = Pagination.PagingDataView(strSql, pageIndex, dataCount, orderby);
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

            // The catch always rethrows, so this return is reached only when GetDataSet completed.
            return ds;
        }

        /// <summary>
        /// Adds one building. buildid is not in the column list, so its value comes from the
        /// database rather than the model.
        /// </summary>
        public void Insert(Model.CShopsBuild model)
        {
            string strSql;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                strSql = " INSERT INTO tbl_shopsbuild (  ";
                strSql += "projectid ,";
                strSql += "buildname ,";
                strSql += "buildfuction ,";
                strSql += "alllayer ,";
                strSql += "groudlayer ,";
                strSql += "startdate ,";
                strSql += "enddate ,";
                strSql += "located ,";
                strSql += "property ,";
                strSql += "area ,";
                strSql += "buildarea)";
                strSql += "VALUES (@projectid ,";
                strSql += "@buildname ,";
                strSql += "@buildfuction ,";
                strSql += "@alllayer ,";
                strSql += "@groudlayer ,";
                strSql += "@startdate ,";
                strSql += "@enddate ,";
                strSql += "@located ,";
                strSql += "@property ,";
                strSql += "@area ,";
                strSql += "@buildarea)";

                myDB.ParameterClear();
                myDB.ParameterAdd("projectid", model.projectid);
                myDB.ParameterAdd("buildname", model.buildname);
                myDB.ParameterAdd("buildfuction", model.buildfuction);
                myDB.ParameterAdd("alllayer", model.alllayer);
                myDB.ParameterAdd("groudlayer", model.groudlayer);
                myDB.ParameterAdd("startdate", model.startdate);
                myDB.ParameterAdd("enddate", model.enddate);
                myDB.ParameterAdd("located", model.located);
                myDB.ParameterAdd("property", model.property);
                myDB.ParameterAdd("area", model.area);
                myDB.ParameterAdd("buildarea", model.buildarea);

                myDB.CommandText = strSql;
                myDB.Open();

                // The transaction begins only after Open because it needs the live connection. On
                // any exception the catch rolls back before rethrowing, so a failed insert leaves
                // no row behind.
                myDB.BeginTransaction();
                myDB.ExecuteScalar();
                myDB.Commit();
            }
            catch (Exception e)
            {
                myDB.Rollback();
                throw e;
            }
            finally
            {
                myDB.Close();
            }
        }

        /// <summary>
        /// Overwrites every data column of the row matching model.buildid with the model's values,
        /// so a partly filled model writes its empty fields too. If no row has that id, nothing
        /// changes, and the code does not check how many rows were affected.
        /// </summary>
        public void Update(Model.CShopsBuild model)
        {
            string strSql;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                strSql = "update tbl_shopsbuild set ";
                strSql += "projectid = @projectid,";
                strSql += "buildname = @buildname,";
                strSql += "buildfuction = @buildfuction,";
                strSql += "alllayer = @alllayer,";
                strSql += "groudlayer = @groudlayer,";
                strSql += "startdate = @startdate,";
                strSql += "enddate = @enddate,";
                strSql += "located = @located,";
                strSql += "property = @property,";
                strSql += "area = @area,";
                strSql += "buildarea = @buildarea";
                strSql += " WHERE 1=1";
                strSql += " AND buildid=@buildid";


                myDB.ParameterClear();
                myDB.ParameterAdd("buildid", model.buildid);
                myDB.ParameterAdd("projectid", model.projectid);
                myDB.ParameterAdd("buildname", model.buildname);
                myDB.ParameterAdd("buildfuction", model.buildfuction);
                myDB.ParameterAdd("alllayer", model.alllayer);
                myDB.ParameterAdd("groudlayer", model.groudlayer);
                myDB.ParameterAdd("startdate", model.startdate);
                myDB.ParameterAdd("enddate", model.enddate);
                myDB.ParameterAdd("located", model.located);
                myDB.ParameterAdd("property", model.property);
                myDB.ParameterAdd("area", model.area);
                myDB.ParameterAdd("buildarea", model.buildarea);

                myDB.CommandText = strSql;
                myDB.Open();

                myDB.BeginTransaction();
                myDB.ExecuteScalar();
                myDB.Commit();
            }
            catch (Exception e)
            {
                myDB.Rollback();
                throw e;
            }
            finally
            {
                myDB.Close();
            }
        }

        /// <summary>
        /// Loads one building with its project name. With a null or empty strId the buildid clause
        /// is dropped and every building joined to a project is returned, across all companies,
        /// while the buildid parameter is still bound but unused.
        /// </summary>
        public DataSet GetListByUpdate(string strId)
        {
            string strSql;
            DataSet ds;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                strSql = " SELECT B.buildid,B.projectid,B.buildname,B.buildfuction,B.alllayer,B.groudlayer,B.startdate,B.enddate,B.located,B.property,B.area,B.buildarea,p.projectname ";
                strSql += " FROM tbl_ShopsBuild B,tbl_ShopsProject P ";
                strSql += " WHERE 1=1 ";
                strSql += " AND B.projectid=P.projectid ";
                if (!string.IsNullOrEmpty(strId))
                {
                    strSql += " AND buildid=@buildid ";
                }

                myDB.ParameterClear();
                myDB.ParameterAdd("buildid", strId);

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

        /// <param name="companyid">公司ID</param>
        /// <param name="projectid">楼盘ID</param>
        public DataSet GetAllByProjectt(string companyid, string projectid)
        {
            // Both the company and the project must match, so a project id belonging to another
            // company gives an empty DataSet. Neither filter is optional here.
            string strSql;
            DataSet ds;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                strSql = " SELECT B.buildid,B.projectid,B.buildname,B.buildfuction,B.alllayer,B.groudlayer,B.startdate,B.enddate,B.located,B.property,B.area,B.buildarea,p.projectname ";
                strSql += " FROM tbl_ShopsBuild B,tbl_ShopsProject P ";
                strSql += " WHERE 1=1 ";
                strSql += " AND B.projectid=P.projectid ";
                strSql += " AND P.companyid=@companyid ";
                strSql += " AND P.projectid =@projectid ";

                myDB.ParameterClear();
                myDB.ParameterAdd("companyid", companyid);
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
        
        #endregion
    }
}
