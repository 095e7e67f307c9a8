/*
 * Builds the price-parameter rows of one project and company into a tree for display. GetAllList
 * fetches all the rows in one query and takes the rows whose parentid is 0 as roots. AddChildNode
 * then recursively filters that same table for each node's children, so the data is fetched only
 * once. Each level is indented 30 further than its parent, and every non-root node starts
 * collapsed.
 */
using System;
using System.Data;
using System.Collections.ObjectModel;
using TORSAREL.Model;
using TORSAREL.IDAL;
using TORSAREL.DALFactory;

namespace TORSAREL.BLL
{
    public  class ShopsPricePara
    {
        private readonly IShopsPricePara dal = DataAccessFactory.CreateShopsPricePara();
        /// <summary>
        /// 根据Project id 查询
        /// </summary>
        /// <param name="projectid"></param>
        /// <returns></returns>
        public DataSet GetAllByProject(string projectid)
        {
            // Unlike the tree methods, this takes no company id and returns the DataSet as it is.
            return dal.GetAllByProject(projectid);
        }

        /// <summary>
        /// 获取树形结构表
        /// </summary>
        /// <param name="projectid"></param>
        /// <returns></returns>
        public DataTable GetAllListOnTable(string projectid,string companyid)
        {   
            // Returns the same flat rows the tree is built from, with no nesting, keeping only the
            // first table of the result.
            DataTable dt = dal.GetAllList(projectid,companyid).Tables[0];

            return dt;
        }

        /// <summary>
        /// 获取树形结构表
        /// </summary>
        /// <param name="projectid"></param>
        /// <returns></returns>
        public ObservableCollection<CShopsPriceParaTree> GetAllList(string projectid,string companyid)
        {
            ObservableCollection<CShopsPriceParaTree> lst = new ObservableCollection<CShopsPriceParaTree>();
            DataTable dt = dal.GetAllList(projectid,companyid).Tables[0];//所有的记录
            // Roots are the rows whose parentid is exactly 0. A row that points at a parent not in
            // the table never appears in the tree.
            string wherestr = "parentid=0";
            DataRow[] drs = dt.Select(wherestr);  //找出一级节点
            if (drs.Length > 0)
            {
                for (int i = 0; i < drs.Length; i++)
                {
                    CShopsPriceParaTree first = new CShopsPriceParaTree(
                    Convert.ToInt32(drs[i]["paraid"]), drs[i]["paraname"].ToString(),
                        Convert.ToDecimal(drs[i]["paravalue"]),
                        Convert.ToDecimal(drs[i]["resultvalue"]),
                        drs[i]["property"].ToString(),
                        drs[i]["comment"].ToString(),
                        drs[i]["projectname"].ToString());
                   // Roots sit at indent 10, and every child indent builds on this value, so
                   // changing it shifts the whole tree.
                   first.MarginLeft=10;

                   
                    // Passes the node by ref together with the whole table, so the recursion
                    // searches all rows at every level.
                    AddChildNode(drs[i]["paraid"].ToString(), ref first, dt, first.MarginLeft);
                    lst.Add(first);
                }
            }
            return lst;
        }

        /// <summary>
        /// 递归添加子节点
        /// </summary>
        /// <param name="parentid">父节点ID</param>
        /// <param name="dt">所有记录集</param>
        /// <param name="p">父节点的实体结构</param>
        /// <param name="marginleft">父节点的左边距</param>
        private void AddChildNode(string parentid, ref CShopsPriceParaTree p, DataTable dt, double marginleft)
        {
            // The id goes into the filter as unquoted text, so parentid is compared as a number.
            // For paraid 5 the filter is parentid=5.
            string wherestr = "parentid=" + parentid;
            DataRow[] drs = dt.Select(wherestr);  //根据父ID查找子
            if (drs.Length > 0)
            {
                for (int i = 0; i < drs.Length; i++)
                {
                    CShopsPriceParaTree second = new CShopsPriceParaTree(
                   Convert.ToInt32(drs[i]["paraid"]), drs[i]["paraname"].ToString(),
                       Convert.ToDecimal(drs[i]["paravalue"]),
                       Convert.ToDecimal(drs[i]["resultvalue"]),
                       drs[i]["property"].ToString(),
                       drs[i]["comment"].ToString(),
                        drs[i]["projectname"].ToString());

                   // For example, a root at 10 gives its children an indent of 40, and their
                   // children get 70.
                   second.MarginLeft = marginleft + 30;
                   second.IsVisible = System.Windows.Visibility.Collapsed;
                   // Works depth-first: a child's own subtree is finished before the child is
                   // added to its parent. Parent links must not form a cycle, because nothing
                   // stops the recursion then.
                   AddChildNode(drs[i]["paraid"].ToString(), ref second, dt, second.MarginLeft);
                   p.Subordinates.Add(second);
                }
            }
            return;
        }
    }
}
