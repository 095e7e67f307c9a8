/*
 * Window for editing a room. It stores the user passed to its second constructor; the save handler
 * takes no action, and the close button closes the window.
 */
using System.Windows;
using System.Windows.Controls;

namespace TORSAREL.WPF
{
    /// <summary>
    /// Interaction logic for RoomEditForm.xaml
    /// </summary>
    public partial class RoomEditForm : Window
    {
        TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();

        public RoomEditForm()
        {
            InitializeComponent();
        }
        public RoomEditForm(TORSAREL.Model.CLoginUser pargUserinfo)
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
