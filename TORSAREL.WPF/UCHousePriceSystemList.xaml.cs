/*
 * Backs a list screen whose only active action is opening HousePriceSystemAddForm modally from the
 * add button; the search, edit and delete handlers are empty. A login-user object is held per
 * instance, either a new default one or the one passed to the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Resources;
using TORSAREL.BLL;
using TORSAREL.Model;

namespace TORSAREL.WPF
{
	/// <summary>
	/// Interaction logic for UCHousePriceSystemList.xaml
	/// </summary>
    public partial class UCHousePriceSystemList : UserControl
    {
        /// <summary>
        /// Default value used by the parameterless constructor; the other constructor replaces it,
        /// so passing null leaves it null.
        /// </summary>
        private TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();
        public UCHousePriceSystemList()
        {
            this.InitializeComponent();
        }
        public UCHousePriceSystemList(TORSAREL.Model.CLoginUser pargUserinfo)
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
            var win= new HousePriceSystemAddForm();
            // The add form is created with no arguments, so it gets neither the user nor any state
            // from this list.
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
