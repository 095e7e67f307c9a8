/*
 * Window code for editing a house building: it can be opened with or without a logged-in user
 * record, and its close button just closes the window.
 */
using System.Windows;
using System.Windows.Controls;
using TORSAREL.Model;
using TORSAREL.BLL;

namespace TORSAREL.WPF
{
    /// <summary>
    /// HouseBuildEditForm.xaml 的交互逻辑
    /// </summary>
    public partial class HouseBuildEditForm : Window
    {
        /// <summary>
        /// Starts as a new CLoginUser, so the parameterless constructor leaves a default record
        /// here rather than null.
        /// </summary>
        private CLoginUser userinfo = new CLoginUser();
        public HouseBuildEditForm()
        {
            InitializeComponent();
        }

        public HouseBuildEditForm(CLoginUser pargUserinfo)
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
