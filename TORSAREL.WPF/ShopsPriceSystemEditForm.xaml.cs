/*
 * Window that keeps the logged-in user given by its creator; the close button dismisses it, and
 * the parameterless constructor leaves a default CLoginUser in place.
 */
using System.Windows;
using System.Windows.Controls;
using TORSAREL.Model;
using TORSAREL.BLL;

namespace TORSAREL.WPF
{
    /// <summary>
    /// ShopsPriceSystemEditForm.xaml 的交互逻辑
    /// </summary>
    public partial class ShopsPriceSystemEditForm : Window
    {
        private CLoginUser userinfo = new CLoginUser();
        public ShopsPriceSystemEditForm()
        {
            InitializeComponent();
        }
        public ShopsPriceSystemEditForm(CLoginUser pargUserinfo)
        {
            InitializeComponent();
            // Replaces the default user, so later handlers in this window work with the caller's
            // login.
            this.userinfo = pargUserinfo;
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
