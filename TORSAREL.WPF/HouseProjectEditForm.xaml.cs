/*
 * Window code for editing a house project: it can be opened with or without a logged-in user
 * record, and its close button just closes the window.
 */
using System.Windows;
using System.Windows.Controls;


namespace TORSAREL.WPF
{
    /// <summary>
    /// HouseProjectEditForm.xaml 的交互逻辑
    /// </summary>
    public partial class HouseProjectEditForm : Window
    {
        /// <summary>
        /// Starts as a new CLoginUser, so the parameterless constructor leaves a default record
        /// here rather than null.
        /// </summary>
        private TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();
        public HouseProjectEditForm()
        {
            InitializeComponent();
        }
        public HouseProjectEditForm(TORSAREL.Model.CLoginUser pargUserinfo)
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
