/*
 * Department add window. It stores the logged-in user passed to its second constructor, and its
 * close button shuts the window.
 */
using System.Windows;
using System.Windows.Controls;
using BLL = TORSAREL.BLL;
using Model = TORSAREL.Model;

namespace TORSAREL.WPF
{
    /// <summary>
    /// DepartmentInfoAddForm.xaml 的交互逻辑
    /// </summary>
    public partial class DepartmentInfoAddForm : Window
    {
        Model.CLoginUser userinfo = new Model.CLoginUser();

        public DepartmentInfoAddForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor leaves userinfo as a new, empty CLoginUser. This
        /// constructor replaces it with the caller's user.
        /// </summary>
        public DepartmentInfoAddForm(Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();

            userinfo = pargUserinfo;
        }

        #region 按钮事件
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion
    }
}
