/*
 * Window for editing a role that only stores the logged-in user given to its second constructor
 * and defines no button handlers.
 */
using System.Windows;
using System.Windows.Controls;

namespace TORSAREL.WPF
{
    /// <summary>
    /// Interaction logic for RoleEditForm.xaml
    /// </summary>
    public partial class RoleEditForm : Window
    {
        TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();

        public RoleEditForm()
        {
            InitializeComponent();
        }
        public RoleEditForm(TORSAREL.Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();
            userinfo = pargUserinfo;

        }
    }
}
