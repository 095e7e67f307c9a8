/*
 * Creates a new shop. btnSelect_Click has the user pick a project in ShopsProjectConditionForm,
 * shows its name, stores its id in lblProjectId, and loads the building and rent-template combo
 * boxes for that project. btnSave_Click requires a building and a decimal area, builds a CShops
 * from the controls, and passes it to Insert. lblProjectId links the two steps, since both lists
 * are loaded from its content.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace TORSAREL.WPF
{
    /// <summary>
    /// Interaction logic for ShopsAddForm.xaml
    /// </summary>
    public partial class ShopsAddForm : Window
    {
        /// <summary>
        /// Its CompanyId limits which buildings are listed; replaced by the user passed to the
        /// second constructor.
        /// </summary>
        TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();

        public ShopsAddForm()
        {
            InitializeComponent();
        }

        public ShopsAddForm(TORSAREL.Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();
            userinfo = pargUserinfo;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // A building is required, while a rent template is optional.
            if (cmbBuild.SelectedItem == null)
            {
                MessageBox.Show("请选择楼栋!", "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            decimal number;
            // The area is parsed once here, so Convert.ToDecimal below sees the same text and
            // culture and succeeds.
            if (!decimal.TryParse(txtArea.Text, out number))
            {
                MessageBox.Show("请输入正确的数字!", "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            TORSAREL.Model.CShops model = new TORSAREL.Model.CShops();
            model.shopsname = txtShopName.Text;
            // Takes the first column of the selected row, not SelectedValue.
            model.buildid = Convert.ToInt32(((System.Data.DataRowView)cmbBuild.SelectedItem).Row.ItemArray[0]);
            model.area = Convert.ToDecimal(txtArea.Text);
            model.located = txtLocated.Text;
            model.property = txtProperty.Text;
            // The first column of the rent template row is used as paraid; with none chosen the
            // shop has no template.
            model.paraid = cmbPara.SelectedItem == null ? (int?)null : Convert.ToInt32(((System.Data.DataRowView)cmbPara.SelectedItem).Row.ItemArray[0]);
            TORSAREL.BLL.Shops bll = new TORSAREL.BLL.Shops();
            bll.Insert(model);
            MessageBox.Show("保存成功！", "系统信息", MessageBoxButton.OK, MessageBoxImage.Information);
            this.Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog blocks until the picker closes, so cf.Model is read only after the user
            // has finished there.
            ShopsProjectConditionForm cf = new ShopsProjectConditionForm(userinfo);
            cf.ShowDialog();

            //显示所选的项目
            if (cf.Model != null)
            {
                // If the picker returns no model, the previous project stays and the lists below
                // are reloaded for it.
                txtProject.Text = cf.Model.projectname;
                lblProjectId.Content = cf.Model.projectid.ToString();
            }
            //获取楼栋
           
            TORSAREL.BLL.ShopsBuild bllBuild = new TORSAREL.BLL.ShopsBuild();
            // Setting a new ItemsSource drops any earlier building selection, so a building must
            // be chosen again after each project pick.
            cmbBuild.ItemsSource = bllBuild.GetAllByProjectt(userinfo.CompanyId.ToString(), lblProjectId.Content.ToString()).Tables[0].DefaultView;
            cmbBuild.SelectedValuePath = "buildid";
            cmbBuild.DisplayMemberPath = "buildname";

            //获取租金模板
            TORSAREL.BLL.ShopsPricePara bllPricePara = new TORSAREL.BLL.ShopsPricePara();
            // Rent templates are filtered by project id alone, without the company id the building
            // list uses.
            cmbPara.ItemsSource = bllPricePara.GetAllByProject( lblProjectId.Content.ToString()).Tables[0].DefaultView;
            cmbPara.SelectedValuePath = "paraid";
            cmbPara.DisplayMemberPath = "paraname";
        }
    }
}
