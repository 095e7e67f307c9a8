/*
 * Window for adding a room. It keeps the logged-in user from its second constructor; the save
 * handler takes no action, so only the close button has an effect.
 */
using System.Windows;
using System.Windows.Controls;

namespace TORSAREL.WPF
{
    /// <summary>
    /// RoomAddForm.xaml 的交互逻辑
    /// </summary>
    public partial class RoomAddForm : Window
    {
        TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();

        public RoomAddForm()
        {
            InitializeComponent();
        }

        public RoomAddForm(TORSAREL.Model.CLoginUser pargUserinfo)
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
