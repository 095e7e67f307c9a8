/*
 * Shows a paged grid of shops for the logged-in user's company, filtered by three text boxes.
 * BindData is the single refresh path. The user constructor, the search button, the pager and the
 * add and edit dialogs all call it after their work. It asks the business layer for one page
 * sorted by projectname. It reads two tables back: the rows from the first and the total row count
 * from the second, which goes to the pager.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using TORSAREL.WPF.ControlHelper;

namespace TORSAREL.WPF
{
    /// <summary>
    /// UCShopsList.xaml 的交互逻辑
    /// </summary>
    public partial class UCShopsList : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Replaced by the user passed to the second constructor; its CompanyId scopes every query.
        /// </summary>
        private Model.CLoginUser userinfo = new Model.CLoginUser();

        public UCShopsList()
        {
            InitializeComponent();
        }

        public UCShopsList(Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();
            userinfo = pargUserinfo;
            // The user must be set before this call, since the query filters by its company.
            this.BindData();
        }





        //查询
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            this.BindData();
        }

        //添加
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            ShopsAddForm frmShopsAddForm = new ShopsAddForm(userinfo);
            frmShopsAddForm.ShowDialog();
            // ShowDialog blocks until the form closes, so the grid refreshes only after the add is
            // done.
            this.BindData();
        }

        //编辑
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DataRowView row = (DataRowView)dgList.SelectedItem;
                // With no row selected there is nothing to edit; the shop id comes from its
                // shopsid column.
                if (row == null) return;
                int shopsId = Convert.ToInt32(row["shopsid"]);

                ShopsEditForm frmShopsEditForm = new ShopsEditForm(userinfo);

                frmShopsEditForm.ShowInfo(shopsId);

                frmShopsEditForm.ShowDialog();

                BindData();        

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        //删除
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
     
        }


        //绑定数据
        public void BindData()
        {
            DataSet ds;
            TORSAREL.BLL.Shops bll = new BLL.Shops();
            ds = bll.GetListByPage(txtName.Text, txtBuildName.Text, txtShopsName.Text, userinfo.CompanyId.ToString(), "projectname", pagectrl.PageIndex, pagectrl.PageSize);

            DataTable dt = ds.Tables[0];
            dgList.DataContext = dt;

            // The first cell of the second table is the full match count, not just this page's
            // rows.
            this.pagectrl.TotalCount = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
        }


        private void pagectrl_PagerIndexChanged(object sender, EventArgs e)
        {
            this.BindData();
        }
    }
}
