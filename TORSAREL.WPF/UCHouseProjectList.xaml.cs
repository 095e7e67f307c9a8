/*
 * Backs a list screen where the add button opens HouseProjectAddForm as a modal dialog and the
 * other buttons do nothing. The user object given to the constructor replaces a default instance
 * and stays in the userinfo field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Resources;
using TORSAREL.BLL;
using TORSAREL.Model;

namespace TORSAREL.WPF
{
	/// <summary>
	/// Interaction logic for UCHouseProjectList.xaml
	/// </summary>
    public partial class UCHouseProjectList : UserControl
    {
        /// <summary>
        /// Initialised inline, so both constructors see a non-null value before the second one
        /// overwrites it.
        /// </summary>
        private TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();
        public UCHouseProjectList()
        {
            this.InitializeComponent();
        }
        public UCHouseProjectList(TORSAREL.Model.CLoginUser pargUserinfo)
        {
            this.InitializeComponent();
            userinfo = pargUserinfo;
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
            var win= new  HouseProjectAddForm();
            // Control returns to this handler only after the dialog window has been closed.
            win.ShowDialog();
        }
    }
}
