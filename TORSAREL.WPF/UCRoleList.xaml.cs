/*
 * Backs the role list screen: the add button opens RoleAddForm as a modal dialog, and the search,
 * edit and delete handlers contain no statements. The current login user is stored per instance
 * from the constructor argument, or as a new default CLoginUser.
 */
using System.Windows;
using System.Windows.Controls;
using System.Resources;
using TORSAREL.BLL;
using TORSAREL.Model;

namespace TORSAREL.WPF
{
	/// <summary>
	/// Interaction logic for UCRoleList.xaml
	/// </summary>
    public partial class UCRoleList : UserControl
    {
        /// <summary>
        /// Overwritten by the second constructor; the parameterless one keeps this new instance.
        /// </summary>
        private TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();
        public UCRoleList()
        {
            this.InitializeComponent();
        }
        public UCRoleList(TORSAREL.Model.CLoginUser pargUserinfo)
        {
            this.InitializeComponent();
            userinfo = pargUserinfo;
        }
        /// <summary>
        /// 查询事件
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
       
        }
        /// <summary>
        /// 新增事件
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            var win= new RoleAddForm();
            // Blocks until the role dialog is closed; the list is not refreshed afterwards.
            win.ShowDialog();
        }
        /// <summary>
        /// 编辑事件
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
         
        }
        /// <summary>
        /// 删除事件
        /// </summary>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
       
        }
    }
}
