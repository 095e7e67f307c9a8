/*
 * Edits an existing shop. ShowInfo loads the shop row by id into the text boxes, the project name
 * and lblProjectId. It then loads that project's buildings and rent templates and preselects the
 * stored ones when they appear in those lists. btnSelect_Click lets the user switch project
 * through ShopsProjectConditionForm and reloads both lists. btnSave_Click validates the form,
 * builds a CShops whose id comes from lblId, and passes it to Update. lblId and lblProjectId are
 * set by ShowInfo, which is why it is called before the form is used.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TORSAREL.WPF
{
    /// <summary>
    /// Interaction logic for ShopsEditForm.xaml
    /// </summary>
    public partial class ShopsEditForm : Window
    {
        /// <summary>
        /// Its CompanyId filters the building lists loaded here; replaced by the user passed to the
        /// second constructor.
        /// </summary>
        TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();

        public ShopsEditForm()
        {
            InitializeComponent();
        }
        public ShopsEditForm(TORSAREL.Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();
            userinfo = pargUserinfo;

        }

        //更新商家
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Fails when ShowInfo could not preselect the stored building, or after a project
            // change cleared the list.
            if (cmbBuild.SelectedItem == null)
            {
                MessageBox.Show("请选择楼栋!", "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            decimal number;
            // Checked once here so the Convert.ToDecimal below cannot fail on this text.
            if (!decimal.TryParse(txtArea.Text, out number))
            {
                MessageBox.Show("请输入正确的数字!", "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            TORSAREL.Model.CShops model = new TORSAREL.Model.CShops();
            // lblId was filled by ShowInfo; it identifies which shop Update changes.
            model.shopsid = Convert.ToInt32(lblId.Content);
            model.shopsname = txtShopName.Text;
            // Takes the first column of the selected row.
            model.buildid = Convert.ToInt32(((System.Data.DataRowView)cmbBuild.SelectedItem).Row.ItemArray[0]);
            model.area = Convert.ToDecimal(txtArea.Text);
            model.located = txtLocated.Text;
            model.property = txtProperty.Text;
            // With no rent template chosen the shop has none.
            model.paraid = cmbPara.SelectedItem == null ? (int?)null : Convert.ToInt32(((System.Data.DataRowView)cmbPara.SelectedItem).Row.ItemArray[0]);
            TORSAREL.BLL.Shops bll = new TORSAREL.BLL.Shops();
            // The window closes straight after the update.
            bll.Update(model);
            MessageBox.Show("保存成功！", "系统信息", MessageBoxButton.OK, MessageBoxImage.Information);
            this.Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
       

        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            // Modal picker; control returns here only when it closes.
            ShopsProjectConditionForm cf = new ShopsProjectConditionForm(userinfo);
            cf.ShowDialog();

            //显示所选的项目
            if (cf.Model != null)
            {
                // A cancelled pick leaves cf.Model null, so the current project is kept and its
                // lists are simply reloaded.
                txtProject.Text = cf.Model.projectname;

                lblProjectId.Content = cf.Model.projectid.ToString();

            }

            //获取楼栋
           
            TORSAREL.BLL.ShopsBuild bllBuild = new TORSAREL.BLL.ShopsBuild();
            // Replacing ItemsSource clears the building and template selections, even when the
            // same project is kept.
            cmbBuild.ItemsSource = bllBuild.GetAllByProjectt(userinfo.CompanyId.ToString(), lblProjectId.Content.ToString()).Tables[0].DefaultView;
            cmbBuild.SelectedValuePath = "buildid";
            cmbBuild.DisplayMemberPath = "buildname";

            //获取租金模板
            TORSAREL.BLL.ShopsPricePara bllPricePara = new TORSAREL.BLL.ShopsPricePara();
            cmbPara.ItemsSource = bllPricePara.GetAllByProject(lblProjectId.Content.ToString()).Tables[0].DefaultView;
            cmbPara.SelectedValuePath = "paraid";
            cmbPara.DisplayMemberPath = "paraname";
        }


        public void ShowInfo(int Id)
        {
            TORSAREL.BLL.Shops bll = new TORSAREL.BLL.Shops();
            System.Data.DataSet ds = bll.GetListByUpdate(Id.ToString());
            // If no shop row matches, the form is left as it was and lblId is not set.
            if (ds.Tables[0].Rows.Count > 0)
            {
                lblId.Content = Id.ToString();
                txtShopName.Text = ds.Tables[0].Rows[0]["shopsname"].ToString();
                txtArea.Text = ds.Tables[0].Rows[0]["area"].ToString();
                txtLocated.Text = ds.Tables[0].Rows[0]["located"].ToString();
                txtProperty.Text = ds.Tables[0].Rows[0]["property"].ToString();

                //楼栋
                txtProject.Text = ds.Tables[0].Rows[0]["projectname"].ToString();
                // This project id, taken from the shop row, drives both list loads below.
                lblProjectId.Content = ds.Tables[0].Rows[0]["projectid"].ToString();
                TORSAREL.BLL.ShopsBuild bllBuild = new TORSAREL.BLL.ShopsBuild();
                // Buildings are limited to the user's company and this project.
                System.Data.DataSet ds2 = bllBuild.GetAllByProjectt(userinfo.CompanyId.ToString(), lblProjectId.Content.ToString());
                cmbBuild.ItemsSource = ds2.Tables[0].DefaultView;
                cmbBuild.SelectedValuePath = "buildid";
                cmbBuild.DisplayMemberPath = "buildname";
                // Preselects only when the stored buildid is not null and the loaded list has a
                // row with it; for buildid 7 the filter is "buildid=7". A building outside the
                // list leaves the box empty, so save asks for one.
                if (ds.Tables[0].Rows[0].IsNull("buildid") == false)
                    if (ds2.Tables[0].Select("buildid=" + ds.Tables[0].Rows[0]["buildid"].ToString()).Length > 0)
                    {
                        cmbBuild.SelectedValue = ds.Tables[0].Rows[0]["buildid"].ToString();
                    }

                //租金模板
         
                TORSAREL.BLL.ShopsPricePara bllPricePara = new TORSAREL.BLL.ShopsPricePara();
                // Rent templates for the same project, filtered by project only.
                System.Data.DataSet ds3 = bllPricePara.GetAllByProject(lblProjectId.Content.ToString());
                cmbPara.ItemsSource = ds3.Tables[0].DefaultView;
                cmbPara.SelectedValuePath = "paraid";
                cmbPara.DisplayMemberPath = "paraname";
                // Same pattern as buildings: with no stored paraid or no match in the list, no
                // template is selected.
                if (ds.Tables[0].Rows[0].IsNull("paraid") == false)
                    if (ds3.Tables[0].Select("paraid=" + ds.Tables[0].Rows[0]["paraid"].ToString()).Length > 0)
                    {
                        cmbPara.SelectedValue = ds.Tables[0].Rows[0]["paraid"].ToString();
                    }
                
            }
        }
    

    }
}
