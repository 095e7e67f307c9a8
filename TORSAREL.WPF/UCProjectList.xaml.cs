/*
 * Shows a paged project list filtered by project name and the user's company. BindData calls
 * ShopsProject.GetListByPage with the name box text, the company id, "projectname", and the
 * pager's index and size. Table 0 fills the grid, and the first cell of table 1 sets the pager
 * total. Search, page changes and closing the add or edit dialog all rebind. The user given to the
 * constructor is passed on to both dialogs.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using TORSAREL.BLL;

namespace TORSAREL.WPF
{
    /// <summary>
    /// UCProjectList.xaml 的交互逻辑
    /// </summary>
    public partial class UCProjectList : UserControl
    {
        TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();
        public UCProjectList()
        {
            InitializeComponent();
            // BindData must come after InitializeComponent, since it reads txtProjectName and
            // pagectrl.
            BindData();
        }
        public UCProjectList(TORSAREL.Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();
            // Set before BindData so that the first query already uses this user's company id.
            userinfo = pargUserinfo;
            BindData();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rows are DataRowViews as the grid is bound to a DataTable; with no row selected
                // there is nothing to edit.
                DataRowView drv = (DataRowView)this.dgList.SelectedItem;
                if (drv == null) return;
                int iId = Convert.ToInt32(drv["projectid"]);
                ProjectEditForm frm = new ProjectEditForm(userinfo);
                frm.ShowInfo(iId);
                // ShowDialog blocks until the form closes, so the rebind below sees any saved
                // changes.
                frm.ShowDialog();
                BindData();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            BindData();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        { 
            ProjectAddForm frm = new ProjectAddForm(userinfo);
            frm.ShowDialog();
            BindData();
        }

        /// <summary>
        /// 数据绑定
        /// </summary>
        public void BindData()
        {
            DataSet dsResult;
            TORSAREL.BLL.ShopsProject bll = new TORSAREL.BLL.ShopsProject();
            dsResult = bll.GetListByPage(this.txtProjectName.Text,userinfo.CompanyId.ToString(),
                "projectname", this.pagectrl.PageIndex, this.pagectrl.PageSize);
            // Table 0 holds the rows for the current page; table 1 must have at least one row
            // whose first cell is the total count.
            DataTable dtReLst = dsResult.Tables[0];
            dgList.DataContext = dtReLst;
            //分页总数
            this.pagectrl.TotalCount =
                    Convert.ToInt32(dsResult.Tables[1].Rows[0][0]);
        }

        private void pagectrl_PagerIndexChanged(object sender, EventArgs e)
        {
            BindData();
        }
    }
}
