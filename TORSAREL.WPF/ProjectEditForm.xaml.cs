/*
 * Edits one shop project record. ShowInfo loads the row for an id through the business layer into
 * the text boxes, date pickers and lblId. btnSave_Click then validates the three area fields,
 * reads every control back into a CShopsProject and passes it to Update. The project id that gets
 * saved is whatever lblId holds, and ShowInfo is what sets it; the company id comes from the user
 * given to the second constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace TORSAREL.WPF
{
    /// <summary>
    /// Interaction logic for ProjectEditForm.xaml
    /// </summary>
    public partial class ProjectEditForm : Window
    {
        /// <summary>
        /// Starts as an empty user and is replaced by the second constructor; its CompanyId is
        /// written into the saved project.
        /// </summary>
        TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();

        public ProjectEditForm()
        {
            InitializeComponent();
        }

        public ProjectEditForm(TORSAREL.Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();
            userinfo = pargUserinfo;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            decimal number;
            // The parsed value is discarded; this only checks that all three fields parse,
            // stopping at the first failure. "12.5" passes, while "" or "abc" shows the warning
            // and nothing is saved.
            if (!decimal.TryParse(txtTotalarea.Text, out number) || !decimal.TryParse(txtBuildarea.Text, out number)
                || !decimal.TryParse(txtProjectbuildarea.Text, out number))
            {
                MessageBox.Show("请输入正确的数字!", "系统警告", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            TORSAREL.Model.CShopsProject model = new TORSAREL.Model.CShopsProject();
            model.projectid = Convert.ToInt32(lblId.Content);
            model.companyid = userinfo.CompanyId;
            model.projectname = txtProjectName.Text;
            model.developers = txtDevelopers.Text;
            model.address = txtAddress.Text;
            // An unselected date picker gives a null SelectedDate, which Convert.ToDateTime turns
            // into DateTime.MinValue rather than failing.
            model.startdate = Convert.ToDateTime(dpStartDate.SelectedDate);
            model.enddate = Convert.ToDateTime(dpEndDate.SelectedDate);
            // The areas were checked above, so these conversions succeed.
            model.totalarea = Convert.ToDecimal(txtTotalarea.Text);
            model.buildarea = Convert.ToDecimal(txtBuildarea.Text);
            model.projectbuildarea = Convert.ToDecimal(txtProjectbuildarea.Text);

            TORSAREL.BLL.ShopsProject bll = new TORSAREL.BLL.ShopsProject();
            // The window closes after the save, so reopening it needs another ShowInfo call.
            bll.Update(model);
            MessageBox.Show("保存成功！", "系统信息", MessageBoxButton.OK, MessageBoxImage.Information);
            this.Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        public void ShowInfo(int Id)
        {
            TORSAREL.BLL.ShopsProject bll = new TORSAREL.BLL.ShopsProject();
            System.Data.DataSet ds = bll.GetListByUpdate(Id.ToString());
            // When no row matches the id, every control keeps its previous content, lblId
            // included.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // lblId is what btnSave_Click later converts into the project id for Update.
                lblId.Content = Id.ToString();
                txtProjectName.Text = ds.Tables[0].Rows[0]["projectname"].ToString();
                txtDevelopers.Text = ds.Tables[0].Rows[0]["developers"].ToString();
                txtAddress.Text = ds.Tables[0].Rows[0]["address"].ToString();
                dpStartDate.SelectedDate = Convert.ToDateTime(ds.Tables[0].Rows[0]["startdate"]);
                dpEndDate.SelectedDate = Convert.ToDateTime(ds.Tables[0].Rows[0]["enddate"]);
                txtTotalarea.Text = ds.Tables[0].Rows[0]["totalarea"].ToString();
                txtBuildarea.Text = ds.Tables[0].Rows[0]["buildarea"].ToString();
                txtProjectbuildarea.Text = ds.Tables[0].Rows[0]["projectbuildarea"].ToString();
            }
        }
    }
}
