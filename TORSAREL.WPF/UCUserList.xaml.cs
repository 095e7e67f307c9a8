/*
 * Shows a paged grid of user accounts filtered by name and sorted by account. BindData fetches one
 * page from the business layer and binds the first returned table to the grid. It gives the pager
 * the total count from the first cell of the second table. Search and page changes call it again.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using TORSAREL.WPF.ControlHelper;

namespace TORSAREL.WPF
{
    /// <summary>
    /// UCUserList.xaml 的交互逻辑
    /// </summary>
    public partial class UCUserList : System.Windows.Controls.UserControl
    {
        private Model.CLoginUser userinfo = new Model.CLoginUser();

        public UCUserList()
        {
            InitializeComponent();
            BindData();
        }

        public UCUserList(Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();
            // Unlike the parameterless constructor, this one stores the user without loading data,
            // so the grid stays empty until a search or page change.
            userinfo = pargUserinfo;
        }





        //查询
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            this.BindData();
        }

        //添加
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            UserAdd frmUserAdd = new UserAdd();
            frmUserAdd.ShowDialog();
        }

        //编辑
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {

        }


        //删除
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
     
        }


        //绑定数据
        public void BindData()
        {
            DataSet ds;
            TORSAREL.BLL.UserMgr bll = new BLL.UserMgr();

            ds = bll.GetListByPage(txtName.Text, "account", pagectrl.PageIndex, pagectrl.PageSize);
            DataTable dt = ds.Tables[0];
            dgList.DataContext = dt;

            this.pagectrl.TotalCount = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
        }


        private void pagectrl_PagerIndexChanged(object sender, EventArgs e)
        {
            this.BindData();
        }
    }
}
