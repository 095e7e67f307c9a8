/*
 * Department edit window. It keeps the logged-in user handed to its second constructor in
 * userinfo, and closes when the close button is clicked.
 */
using System.Windows;
using System.Windows.Controls;
using BLL = TORSAREL.BLL;
using Model = TORSAREL.Model;
using System.Windows.Controls.Primitives;

namespace TORSAREL.WPF
{
    /// <summary>
    /// DepartmentInfoEditForm.xaml 的交互逻辑
    /// </summary>
    public partial class DepartmentInfoEditForm : Window
    {
        Model.CLoginUser userinfo = new Model.CLoginUser();

        public DepartmentInfoEditForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Use this constructor when the window needs the caller's user. The parameterless one
        /// leaves userinfo as a freshly created, empty CLoginUser.
        /// </summary>
        public DepartmentInfoEditForm(Model.CLoginUser pargUserinfo)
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
        #endregion


        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
