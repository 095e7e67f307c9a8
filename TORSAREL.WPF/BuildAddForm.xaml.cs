/*
 * Collects a new building record for one of the logged-in user's company projects and inserts it.
 * The constructor that takes the user fills the project combo from the company's project list. The
 * save handler checks that a project is chosen and that the four numeric boxes parse. It then
 * copies every control into a CShopsBuild, passes it to the insert call, reports success and
 * closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BLL = TORSAREL.BLL;
using Model = TORSAREL.Model;
using System.Data;

namespace TORSAREL.WPF
{
    /// <summary>
    /// BuildAddForm.xaml 的交互逻辑
    /// </summary>
    public partial class BuildAddForm : Window
    {
        Model.CLoginUser userinfo = new Model.CLoginUser();
        public BuildAddForm()
        {
            InitializeComponent();
        }

        public BuildAddForm(Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();
            userinfo = pargUserinfo;

            BLL.ShopsProject bll = new BLL.ShopsProject();
            // The combo is bound to the DataView of the first returned table, so each item is a
            // DataRowView. The two path settings name the columns used for the selected value and
            // the shown text.
            cmbProject.ItemsSource = bll.GetAllList(userinfo.CompanyId.ToString()).Tables[0].DefaultView;
            cmbProject.SelectedValuePath = "projectid";
            cmbProject.DisplayMemberPath = "projectname";
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (cmbProject.SelectedItem == null)
            {
                MessageBox.Show("请选择项目!", "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            int layer;
            decimal number;
            // Only success matters here: the parsed values land in the shared locals layer and
            // number and are thrown away. The || chain stops at the first box that fails, and one
            // warning covers all four boxes.
            if (!int.TryParse(txtAllLayer.Text, out layer) || !int.TryParse(txtGroudLayer.Text, out layer)
                || !decimal.TryParse(txtArea.Text, out number) || !decimal.TryParse(txtBuildArea.Text, out number))
            {
                MessageBox.Show("请输入正确的数字!", "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            Model.CShopsBuild model=new Model.CShopsBuild();
            // The project id is read from ItemArray[0], the row's first column, not through
            // SelectedValue.
            model.projectid = Convert.ToInt32(((DataRowView)cmbProject.SelectedItem).Row.ItemArray[0]);
            model.buildname=txtBuildName.Text;
            model.buildfuction=txtFunction.Text;
            // The numbers were checked above, so these conversions succeed.
            model.alllayer=Convert.ToInt32(txtAllLayer.Text);
            model.groudlayer=Convert.ToInt32(txtGroudLayer.Text);
            // SelectedDate is a nullable DateTime passed as object, so an empty picker gives
            // DateTime.MinValue instead of an error.
            model.startdate=Convert.ToDateTime(dpStartDate.SelectedDate);
            model.enddate=Convert.ToDateTime(dpEndDate.SelectedDate);
            model.located=txtLocated.Text;
            model.area=Convert.ToDecimal(txtArea.Text);
            model.buildarea=Convert.ToDecimal(txtBuildArea.Text);
            model.property = txtProperty.Text;
            BLL.ShopsBuild bll=new BLL.ShopsBuild();
            bll.Insert(model);
            // This message follows whenever Insert returns without throwing; its result is not
            // checked.
            MessageBox.Show("保存成功！", "系统信息", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            this.Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
