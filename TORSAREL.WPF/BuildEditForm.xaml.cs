/*
 * Edits an existing building record. A caller constructs the window with the logged-in user, which
 * loads the company's projects into the combo. It then calls ShowInfo with a building id, which
 * fills every control and keeps the id in lblId. Save runs the same project and number checks as
 * the add form. It then rebuilds a CShopsBuild, with buildid read back from lblId, and passes it
 * to Update. ShowInfo must come after the user constructor, because selecting the project needs
 * the combo to hold its items already.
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
    /// BuildEditForm.xaml 的交互逻辑
    /// </summary>
    public partial class BuildEditForm : Window
    {
        Model.CLoginUser userinfo = new Model.CLoginUser();

        public BuildEditForm()
        {
            InitializeComponent();
        }

        public BuildEditForm(Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();
            userinfo = pargUserinfo;

            BLL.ShopsProject bll = new BLL.ShopsProject();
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
            if (!int.TryParse(txtAllLayer.Text, out layer) || !int.TryParse(txtGroudLayer.Text, out layer)
                || !decimal.TryParse(txtArea.Text, out number) || !decimal.TryParse(txtBuildArea.Text, out number))
            {
                MessageBox.Show("请输入正确的数字!", "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            Model.CShopsBuild model = new Model.CShopsBuild();
            // The id comes only from the label that ShowInfo sets. Saving before a successful
            // ShowInfo call sends whatever the label holds at that point.
            model.buildid = Convert.ToInt32(lblId.Content);
            // As in the add form, the first column of the chosen row is taken as the project id.
            model.projectid = Convert.ToInt32(((DataRowView)cmbProject.SelectedItem).Row.ItemArray[0]);
            model.buildname = txtBuildName.Text;
            model.buildfuction = txtFunction.Text;
            model.alllayer = Convert.ToInt32(txtAllLayer.Text);
            model.groudlayer = Convert.ToInt32(txtGroudLayer.Text);
            model.startdate = Convert.ToDateTime(dpStartDate.SelectedDate);
            model.enddate = Convert.ToDateTime(dpEndDate.SelectedDate);
            model.located = txtLocated.Text;
            model.area = Convert.ToDecimal(txtArea.Text);
            model.buildarea = Convert.ToDecimal(txtBuildArea.Text);
            model.property = txtProperty.Text;
            BLL.ShopsBuild bll = new BLL.ShopsBuild();
            bll.Update(model);
            MessageBox.Show("保存成功！", "系统信息", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            this.Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads one building by id through GetListByUpdate and reads only the first row of the
        /// first table. When no row comes back, every control, lblId included, keeps its previous
        /// content.
        /// </summary>
        public void ShowInfo(int Id)
        {
            BLL.ShopsBuild bll = new BLL.ShopsBuild();
            DataSet ds = bll.GetListByUpdate(Id.ToString());
            if (ds.Tables[0].Rows.Count > 0)
            {
                lblId.Content = Id.ToString();
                // Selection works by matching this string against the projectid values of the
                // items already bound, so nothing is selected if the combo was never filled.
                cmbProject.SelectedValue = ds.Tables[0].Rows[0]["projectid"].ToString();
                txtBuildName.Text = ds.Tables[0].Rows[0]["buildname"].ToString();
                txtFunction.Text = ds.Tables[0].Rows[0]["buildfuction"].ToString();
                // The date columns are converted directly, so both must hold a date value for the
                // form to load.
                dpStartDate.SelectedDate = Convert.ToDateTime(ds.Tables[0].Rows[0]["startdate"]);
                dpEndDate.SelectedDate = Convert.ToDateTime(ds.Tables[0].Rows[0]["enddate"]);
                txtAllLayer.Text = ds.Tables[0].Rows[0]["alllayer"].ToString();
                txtGroudLayer.Text = ds.Tables[0].Rows[0]["groudlayer"].ToString();
                txtLocated.Text = ds.Tables[0].Rows[0]["located"].ToString();
                txtProperty.Text = ds.Tables[0].Rows[0]["property"].ToString();
                // Area values are shown through ToString in the current culture, the same culture
                // the save path uses to parse them back.
                txtArea.Text = ds.Tables[0].Rows[0]["area"].ToString();
                txtBuildArea.Text = ds.Tables[0].Rows[0]["buildarea"].ToString();
            }
        }
    }
}
