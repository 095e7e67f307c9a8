/*
 * Wraps a select query in provider-specific paging SQL made of two statements: one page of rows,
 * then a total row count in a column named Amount. The provider comes from the "DataBaseType" app
 * setting. Only SQLSERVER and MYSQL produce text, and every other name yields an empty string. The
 * short overload passes empty alias names, so GUID-based aliases are generated.
 */
using System;
using System.Configuration;

namespace TORSAREL.DBUtility
{
    public class Pagination
    {
        public static string PagingDataView(string dataView, int pageIndex, int dataCount, string sortExpression, string viewName, string rowIndexName)
        {
            // A null or empty query is returned unchanged, before the config is read.
            if (string.IsNullOrEmpty(dataView))
            {
                return dataView;
            }

            // Out-of-range values are clamped rather than rejected. For example, page 0 with size
            // 0 becomes page 1 with size 1.
            if (pageIndex < 1)
            {
                pageIndex = 1;
            }

            if (dataCount < 1)
            {
                dataCount = 1;
            }

            if (string.IsNullOrEmpty(viewName))
            {
                // Removing the hyphens from the GUID gives a unique identifier that is valid as an
                // alias, so nested aliases built from it do not collide.
                viewName = string.Format("View_{0}", Guid.NewGuid().ToString().Replace("-", string.Empty));
            }

            if (string.IsNullOrEmpty(rowIndexName))
            {
                rowIndexName = string.Format("RowIndex_{0}", Guid.NewGuid().ToString().Replace("-", string.Empty));
            }
            
            if (string.IsNullOrEmpty(sortExpression))
            {
                // SQL Server requires an order by inside Row_Number() over(). A constant subquery
                // satisfies that rule without imposing any meaningful order.
                sortExpression = "(select 0)";
            }

            string DataBaseType = System.Configuration.ConfigurationSettings.AppSettings["DataBaseType"];

            string SQLText = string.Empty;

            // A missing "DataBaseType" key makes ToUpper throw here.
            switch (DataBaseType.ToUpper())
            {
                case "SQLSERVER":
                    // The page bounds are inclusive. For example, pageIndex 3 with dataCount 10
                    // selects row indexes 21 through 30. Each returned row also carries the row
                    // index column.
                    SQLText = string.Format("select * from (select Row_Number() over(order by {0}) as {1},* from ({2}) as {3}_A) as {3}_B where {1} between {4} and {5} order by {0};" +
                    "select Count(*) as Amount from ({2}) as {3}_C ", sortExpression, rowIndexName, dataView, viewName, (pageIndex - 1) * dataCount + 1, pageIndex * dataCount);
                    break;

                case "OLEDB":

                    break;

                case "ORACLE":

                    break;
                case "POSTGRE":
                    break;

                case "MYSQL":
                    // LIMIT takes offset then count, so page 3 with size 10 gives "limit 20 , 10".
                    // The query is used as-is, so it must accept an appended order by clause.
                    // rowIndexName is not used in this branch.
                    SQLText = string.Format("{2} order by {0} limit {4} , {5};select Count(*) as Amount from ({2}) as {3}_C", sortExpression, rowIndexName, dataView, viewName, (pageIndex - 1) * dataCount, dataCount);
                    break;
            }


            return SQLText;
        }


        /// <summary>
        /// Passes empty alias names so the full overload generates unique ones.
        /// </summary>
        public static string PagingDataView(string dataView, int pageIndex, int dataCount, string sortExpression)
        {
            return PagingDataView(dataView, pageIndex, dataCount, sortExpression, string.Empty, string.Empty);
        }
    }
}
