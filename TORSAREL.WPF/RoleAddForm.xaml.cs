/*
 * Window for adding a role. It keeps the logged-in user passed to its second constructor. The save
 * handler takes no action, so the only effect of the buttons is closing the window.
 */
using System.Windows;
using System.Windows.Controls;

namespace TORSAREL.WPF
{
    /// <summary>
    /// Interaction logic for RoleAddForm.xaml
    /// </summary>
    public partial class RoleAddForm : Window
    {
        /// <summary>
        /// Replaced by the user passed to the second constructor; otherwise stays an empty user.
        /// </summary>
        TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();

        public RoleAddForm()
        {
            InitializeComponent();
        }

        public RoleAddForm(TORSAREL.Model.CLoginUser pargUserinfo)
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
