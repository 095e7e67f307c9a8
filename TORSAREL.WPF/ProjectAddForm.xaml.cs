/*
 * Collects a shop project's details in a WPF window, checks that the three area fields parse as
 * decimals, and builds a CShopsProject stamped with the logged-in user's company id. It then
 * inserts the project through the BLL layer and closes. User details reach it through the
 * CLoginUser constructor.
 */
using System;

using System.Windows;
using System.Windows.Controls;
namespace TORSAREL.WPF
{
    /// <summary>
    /// ProjectAddForm.xaml 的交互逻辑
    /// </summary>
    public partial class ProjectAddForm : Window
    {
        /// <summary>
        /// Starts as a new CLoginUser, so the parameterless constructor keeps a non-null object
        /// whose CompanyId is whatever a fresh instance holds.
        /// </summary>
        TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();
        public ProjectAddForm()
        {
            InitializeComponent();
        }
        public ProjectAddForm(TORSAREL.Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();
            userinfo = pargUserinfo;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            decimal number;
            // Only whether each text parses matters, and number is discarded; "12.5" passes, while
            // an empty box fails.
            if (!decimal.TryParse(txtTotalarea.Text, out number) || !decimal.TryParse(txtBuildarea.Text, out number)
                || !decimal.TryParse(txtProjectbuildarea.Text, out number))
            {
                MessageBox.Show("请输入正确的数字!", "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            TORSAREL.Model.CShopsProject modelInfo = new Model.CShopsProject();
            modelInfo.companyid = userinfo.CompanyId;
            modelInfo.projectname = txtProjectName.Text;
            modelInfo.developers = txtDevelopers.Text;
            modelInfo.address = txtAddress.Text;
            // SelectedDate is nullable, and an unset picker converts to DateTime.MinValue.
            modelInfo.startdate = Convert.ToDateTime (dpStartDate.SelectedDate);
            modelInfo.enddate = Convert.ToDateTime(dpEndDate.SelectedDate);
            // Convert.ToDecimal parses with the current culture, as the check above does.
            modelInfo.totalarea = Convert.ToDecimal(txtTotalarea.Text);
            modelInfo.buildarea = Convert.ToDecimal(txtBuildarea.Text);
            modelInfo.projectbuildarea = Convert.ToDecimal(txtProjectbuildarea.Text);
            TORSAREL.BLL.ShopsProject bllInfo = new TORSAREL.BLL.ShopsProject();
            // The success message and the close run only if Insert returns without throwing.
            bllInfo.Insert(modelInfo);
            
            MessageBox.Show("保存成功！", "系统信息", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            this.Close();

        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
