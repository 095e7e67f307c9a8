/*
 * Manages project records in tbl_ShopsProject, each owned by a company through companyid. Reads
 * use SELECT *, so the returned DataSet columns follow the table as it stands. The paged list
 * passes its SQL through Pagination.PagingDataView, while the full list and the single read run
 * directly. Insert and Update bind every column from a CShopsProject model and execute in a
 * transaction that commits on success or rolls back and rethrows on failure. Each method creates
 * and closes its own DataBaseTool, so calls share no connection.
 */
using System;
using System.Data;
using TORSAREL.IDAL;
using TORSAREL.DBUtility;
namespace TORSAREL.MySqlDAL
{
    public class ShopsProjectImpl : IShopsProject
    {
        #region  所有　楼盘信息涉及表单 成员方法

        public DataSet GetListByPage(string strProjectName, string companyid, string orderby, int pageIndex, int dataCount)
        {
            string strSql;
            DataSet ds;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                // Because of SELECT *, columns added to or removed from the table change the shape
                // of the returned DataSet without any change here.
                strSql = " SELECT * ";
                strSql += " FROM tbl_ShopsProject ";
                strSql += " WHERE 1=1 ";
                strSql += " AND companyid =@companyid ";

                // With no project name, every project of the company is listed; a given name must
                // match exactly.
                if (!string.IsNullOrEmpty(strProjectName))
                {
                    strSql += " AND projectname=@projectname ";
                }

                // projectname is bound even when its clause is absent, and the SQL then simply
                // does not refer to it.
                myDB.ParameterClear();
                myDB.ParameterAdd("projectname", strProjectName);
                myDB.ParameterAdd("companyid", companyid);

                // The paging arguments go to PagingDataView along with the filtered SQL, and the
                // text it returns is what gets executed.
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

            return ds;
        }

        /// <summary>
        /// Adds one project. projectid is not supplied, so its value comes from the database rather
        /// than the model.
        /// </summary>
        public void Insert(Model.CShopsProject model)
        {
            string strSql;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                strSql = " INSERT INTO tbl_shopsproject (  ";
                strSql += "companyid ,";
                strSql += "projectname ,";
                strSql += "address ,";
                strSql += "developers ,";
                strSql += "startdate ,";
                strSql += "enddate ,";
                strSql += "totalarea ,";
                strSql += "buildarea ,";
                strSql += "projectbuildarea ) ";
                strSql += " VALUES (@companyid ,";
                strSql += "@projectname ,";
                strSql += "@address ,";
                strSql += "@developers ,";
                strSql += "@startdate ,";
                strSql += "@enddate ,";
                strSql += "@totalarea ,";
                strSql += "@buildarea ,";
                strSql += "@projectbuildarea ) ";

                myDB.ParameterClear();
                myDB.ParameterAdd("companyid", model.companyid);
                myDB.ParameterAdd("projectname", model.projectname);
                myDB.ParameterAdd("address", model.address);
                myDB.ParameterAdd("developers", model.developers);
                myDB.ParameterAdd("startdate", model.startdate);
                myDB.ParameterAdd("enddate", model.enddate);
                myDB.ParameterAdd("totalarea", model.totalarea);
                myDB.ParameterAdd("buildarea", model.buildarea);
                myDB.ParameterAdd("projectbuildarea", model.projectbuildarea);

                myDB.CommandText = strSql;
                myDB.Open();

                // BeginTransaction follows Open because it needs the open connection. A failure in
                // ExecuteScalar triggers Rollback and then a rethrow, and finally closes the
                // connection either way.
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
        /// Rewrites every column, including companyid, of the project matching model.projectid, so
        /// the model must carry all current values. An id with no row updates nothing and is not
        /// reported.
        /// </summary>
        public void Update(Model.CShopsProject model)
        {
            string strSql;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                strSql = " UPDATE tbl_shopsproject SET   ";
                strSql += "companyid = @companyid,";
                strSql += "projectname = @projectname,";
                strSql += "address = @address,";
                strSql += "developers = @developers,";
                strSql += "startdate = @startdate,";
                strSql += "enddate = @enddate,";
                strSql += "totalarea = @totalarea,";
                strSql += "buildarea = @buildarea,";
                strSql += "projectbuildarea = @projectbuildarea";
                strSql += " WHERE 1=1";
                strSql += " AND projectid=@projectid";

                myDB.ParameterClear();
                myDB.ParameterAdd("projectid", model.projectid);
                myDB.ParameterAdd("companyid", model.companyid);
                myDB.ParameterAdd("projectname", model.projectname);
                myDB.ParameterAdd("address", model.address);
                myDB.ParameterAdd("developers", model.developers);
                myDB.ParameterAdd("startdate", model.startdate);
                myDB.ParameterAdd("enddate", model.enddate);
                myDB.ParameterAdd("totalarea", model.totalarea);
                myDB.ParameterAdd("buildarea", model.buildarea);
                myDB.ParameterAdd("projectbuildarea", model.projectbuildarea);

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
        /// With a null or empty strId, every project of every company is returned, because the
        /// projectid condition is the only filter.
        /// </summary>
        public DataSet GetListByUpdate(string strId)
        {
            string strSql;
            DataSet ds;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                strSql = " SELECT * ";
                strSql += " FROM tbl_ShopsProject ";
                strSql += " WHERE 1=1 ";

                if (!string.IsNullOrEmpty(strId))
                {
                    strSql += " AND projectid=@projectid ";
                }
                myDB.ParameterClear();
                myDB.ParameterAdd("projectid", strId);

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
        public DataSet GetAllList(string companyid)
        {
            // Unlike GetListByPage, this list is not paged and has no name filter or ORDER BY, so
            // it returns all of the company's projects in whatever order the database gives.
            string strSql;
            DataSet ds;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                strSql = " SELECT * ";
                strSql += " FROM tbl_ShopsProject ";
                strSql += " WHERE 1=1 ";
                strSql += " AND companyid =@companyid ";

                myDB.ParameterClear();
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
