using System.Windows;
using TORSAREL.Model;

namespace TORSAREL.WPF
{
    /// <summary>
    /// ShopsPriceSystemAddForm.xaml 的交互逻辑
    /// Shows the price parameter fields of its sibling ShopsPriceSystemEditForm; no data layer
    /// saves price parameters yet, so it has no Save.
    /// </summary>
    public partial class ShopsPriceSystemAddForm : Window
    {
        private CLoginUser userinfo = new CLoginUser();

        public ShopsPriceSystemAddForm(CLoginUser pargUserinfo)
        {
            InitializeComponent();
            this.userinfo = pargUserinfo;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
