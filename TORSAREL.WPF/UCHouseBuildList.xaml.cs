/*
 * Hosts a list screen whose add button opens a HouseBuildAddForm as a modal dialog, while the
 * search, edit and delete handlers run no code. The logged-in user comes in through the second
 * constructor and is kept in a field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Resources;
using TORSAREL.BLL;
using TORSAREL.Model;

namespace TORSAREL.WPF
{
	/// <summary>
	/// Interaction logic for UCHouseBuildList.xaml
	/// </summary>
	public partial class UCHouseBuildList : UserControl
    {
        /// <summary>
        /// Starts as a fresh CLoginUser so the field holds an object when the parameterless
        /// constructor is used.
        /// </summary>
        private TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();
        public UCHouseBuildList()
        {
            this.InitializeComponent();
        }
        public UCHouseBuildList(TORSAREL.Model.CLoginUser pargUserinfo)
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
            var win= new  HouseBuildAddForm();
            // ShowDialog blocks here until the dialog closes; nothing on this control is reloaded
            // afterwards.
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
