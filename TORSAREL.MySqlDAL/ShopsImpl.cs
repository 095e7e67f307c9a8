/*
 * Lists, adds and edits shop records, each tied through its building in tbl_ShopsBuild to a
 * project in tbl_ShopsProject. The paged list filters by company and by optional exact project,
 * building and shop names before handing the SQL to Pagination.PagingDataView. The single-record
 * read also returns paraid, which the list leaves out. Writes bind every column from a CShops
 * model and run in a transaction that commits on success, or rolls back and rethrows on failure,
 * with the connection closed in finally.
 */
using System;
using System.Data;
using TORSAREL.IDAL;
using TORSAREL.DBUtility;

namespace TORSAREL.MySqlDAL
{
    public class ShopsImpl : IShops
    {

        #region  所有　商铺信息涉及表单 成员方法

        public DataSet GetListByPage(string strProjectName, string strBuildName, string strShopsName, string companyid, string orderby, int pageIndex, int dataCount)
        {
            string strSql;
            DataSet ds;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                // Through the three-table chain, a shop appears only when its building and that
                // building's project both exist and the project's companyid equals the given one.
                strSql = " SELECT S.shopsid,S.shopsname,S.area,S.located,S.property,B.buildid,B.projectid,B.buildname,p.projectname ";
                strSql += " FROM tbl_Shops S,tbl_ShopsBuild B,tbl_ShopsProject P ";
                strSql += " WHERE 1=1 ";
                strSql += " AND S.buildid=B.buildid ";
                strSql += " AND B.projectid=P.projectid ";
                strSql += " AND P.companyid=@companyid ";

                // Each name filter is added only when non-empty. For example, passing just a shop
                // name of "A1" lists every shop with exactly that name in any building and project
                // of the company.
                if (!string.IsNullOrEmpty(strProjectName))
                {
                    strSql += " AND projectname=@projectname ";
                }

                if (!string.IsNullOrEmpty(strBuildName))
                {
                    strSql += " AND buildname=@buildname ";
                }

                if (!string.IsNullOrEmpty(strShopsName))
                {
                    strSql += " AND shopsname=@shopsname ";
                }

                // All four parameters are bound whether or not their clauses were appended; the
                // unused ones are just not referenced by the SQL.
                myDB.ParameterClear();
                myDB.ParameterAdd("projectname", strProjectName);
                myDB.ParameterAdd("buildname", strBuildName);
                myDB.ParameterAdd("shopsname", strShopsName);
                myDB.ParameterAdd("companyid", companyid);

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
        /// Adds one shop. shopsid is absent from the column list, so its value comes from the
        /// database, while paraid is stored exactly as the model gives it.
        /// </summary>
        public void Insert(Model.CShops model)
        {
            string strSql;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                strSql = " INSERT INTO tbl_shops (  ";
                strSql += "buildid ,";
                strSql += "shopsname ,";
                strSql += "area ,";
                strSql += "located ,";
                strSql += "property ,";
                strSql += "paraid )";
                strSql += "VALUES (@buildid ,";
                strSql += "@shopsname ,";
                strSql += "@area ,";
                strSql += "@located ,";
                strSql += "@property ,";
                strSql += "@paraid )";

                myDB.ParameterClear();
                myDB.ParameterAdd("buildid",model.buildid);
                myDB.ParameterAdd("shopsname",model.shopsname);
                myDB.ParameterAdd("area",model.area);
                myDB.ParameterAdd("located",model.located);
                myDB.ParameterAdd("property",model.property);
                myDB.ParameterAdd("paraid",model.paraid);

                myDB.CommandText = strSql;
                myDB.Open();

                // Commit runs only if ExecuteScalar returned without throwing. Otherwise the catch
                // rolls back first, leaving tbl_shops unchanged.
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
        /// Replaces all six data columns of the shop matching model.shopsid, so fields left unset
        /// on the model overwrite stored values. A shopsid with no matching row updates nothing,
        /// and the code does not check for this.
        /// </summary>
        public void Update(Model.CShops model)
        {
            string strSql;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                strSql = "update tbl_shops set ";
                strSql += "buildid = @buildid,";
                strSql += "shopsname = @shopsname,";
                strSql += "area = @area,";
                strSql += "located = @located,";
                strSql += "property = @property,";
                strSql += "paraid = @paraid";
                strSql += " WHERE 1=1";
                strSql += " AND shopsid=@shopsid";

                myDB.ParameterClear();
                myDB.ParameterAdd("shopsid",model.shopsid);
                myDB.ParameterAdd("buildid",model.buildid);
                myDB.ParameterAdd("shopsname",model.shopsname);
                myDB.ParameterAdd("area",model.area);
                myDB.ParameterAdd("located",model.located);
                myDB.ParameterAdd("property",model.property);
                myDB.ParameterAdd("paraid",model.paraid);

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
        /// With a null or empty strId the shopsid clause is omitted and all shops that have a
        /// building and project are returned, across every company.
        /// </summary>
        public DataSet GetListByUpdate(string strId)
        {
            string strSql;
            DataSet ds;
            DataBaseTool myDB = new DataBaseTool();

            try
            {
                strSql = " SELECT S.shopsid,S.shopsname,S.area,S.located,S.property,S.paraid,B.buildid,B.projectid,B.buildname,p.projectname ";
                strSql += " FROM tbl_Shops S,tbl_ShopsBuild B,tbl_ShopsProject P ";
                strSql += " WHERE 1=1 ";
                strSql += " AND S.buildid=B.buildid ";
                strSql += " AND B.projectid=P.projectid ";
                if (!string.IsNullOrEmpty(strId))
                {
                    strSql += " AND shopsid=@shopsid ";
                }


                myDB.ParameterClear();
                myDB.ParameterAdd("shopsid", strId);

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
