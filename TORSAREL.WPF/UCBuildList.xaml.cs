/*
 * Lists a company's buildings in a grid with a pager, filtered by the two search boxes. The
 * constructor, search, a pager change and the closing of the add or edit dialog all end in
 * BindData. BindData asks the BLL for one page and the total count, so the grid and the pager stay
 * in step.
 */
using System;
using System.Data;
using System.Windows;

namespace TORSAREL.WPF
{
    /// <summary>
    /// UCBuildList.xaml 的交互逻辑
    /// The buildings of the user's company, searched by project and building name.
    /// </summary>
    public partial class UCBuildList : System.Windows.Controls.UserControl
    {
        private Model.CLoginUser userinfo = new Model.CLoginUser();

        public UCBuildList(Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();
            // Must be set before BindData, which reads the company id from it.
            userinfo = pargUserinfo;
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
            BuildAddForm frm = new BuildAddForm(userinfo);
            frm.ShowDialog();
            this.BindData();
        }

        //编辑
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            DataRowView row = (DataRowView)dgList.SelectedItem;
            if (row == null) return;
            int buildId = Convert.ToInt32(row["buildid"]);

            BuildEditForm frm = new BuildEditForm(userinfo);
            // Loads the building into the dialog before ShowDialog, which blocks until the dialog
            // closes.
            frm.ShowInfo(buildId);
            frm.ShowDialog();
            this.BindData();
        }

        //绑定数据
        public void BindData()
        {
            TORSAREL.BLL.ShopsBuild bll = new BLL.ShopsBuild();
            // txtName filters by project name, and results are sorted by project name.
            DataSet ds = bll.GetListByPage(txtName.Text, txtBuildName.Text, userinfo.CompanyId.ToString(), "projectname", pagectrl.PageIndex, pagectrl.PageSize);

            dgList.DataContext = ds.Tables[0];
            // The second table's first cell holds the total row count that the pager needs.
            this.pagectrl.TotalCount = Convert.ToInt32(ds.Tables[1].Rows[0][0]);
        }

        private void pagectrl_PagerIndexChanged(object sender, EventArgs e)
        {
            this.BindData();
        }
    }
}
