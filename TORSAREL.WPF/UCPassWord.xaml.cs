/*
 * User control whose constructor only builds the layout declared in its XAML through
 * InitializeComponent before the control is shown.
 */
using System.Windows;
using System.Windows.Controls;
using TORSAREL.BLL;

namespace TORSAREL.WPF
{
    /// <summary>
    /// 更改个人登录密码操作。
    /// </summary>
    public partial class UCPassWord : UserControl
    {
        public UCPassWord()
        {
            InitializeComponent();
        }


        private void btnOk_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
