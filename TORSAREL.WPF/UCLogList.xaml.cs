/*
 * User control for the log list; its constructor only builds the layout declared in the XAML
 * through InitializeComponent.
 */
using TORSAREL.BLL;
using System.Windows;
using System.Windows.Controls;

namespace TORSAREL.WPF
{
    /// <summary>
    /// UCLogList.xaml 的交互逻辑
    /// </summary>
    public partial class UCLogList : UserControl
    {
        public UCLogList()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {

        }

    }
}
