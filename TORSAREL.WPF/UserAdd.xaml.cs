/*
 * Window for adding a user. It keeps the login user passed to its constructor, and the close
 * button closes the window.
 */
namespace TORSAREL.WPF
{
    #region NameSpaces
    using TORSAREL.BLL;
    using System.Windows;
    using Microsoft.Win32;
    using TORSAREL.Model;
    #endregion
    /// <summary>
    /// UserAdd.xaml 的交互逻辑
    /// </summary>
    public partial class UserAdd : Window
    {
        /// <summary>
        /// Default instance unless the second constructor replaces it with the caller's login user.
        /// </summary>
        CLoginUser userinfo = new CLoginUser();
        


        public UserAdd()
        {
            InitializeComponent();
        }

        public UserAdd(CLoginUser pargUserinfo)
        {
            InitializeComponent();
            userinfo = pargUserinfo;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
           

        }
    }
}
