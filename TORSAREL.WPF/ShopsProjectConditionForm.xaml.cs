using System;
using System.Data;
using System.Windows;

namespace TORSAREL.WPF
{
    /// <summary>
    /// ShopsProjectConditionForm.xaml 的交互逻辑
    /// Lists the projects of the user's company; the one picked is handed back in Model, which
    /// stays null when the dialog closes without a pick.
    /// </summary>
    public partial class ShopsProjectConditionForm : Window
    {
        TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();
        private TORSAREL.Model.CShopsProject _model;

        public ShopsProjectConditionForm(TORSAREL.Model.CLoginUser pargUserinfo)
        {
            InitializeComponent();
            userinfo = pargUserinfo;

            TORSAREL.BLL.ShopsProject bll = new TORSAREL.BLL.ShopsProject();
            dgList.DataContext = bll.GetAllList(userinfo.CompanyId.ToString()).Tables[0];
        }

        /// <summary>
        /// 所选的项目
        /// </summary>
        public TORSAREL.Model.CShopsProject Model
        {
            get { return _model; }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            DataRowView drv = dgList.SelectedItem as DataRowView;
            if (drv == null)
            {
                return;
            }
            _model = new TORSAREL.Model.CShopsProject();
            _model.projectid = Convert.ToInt32(drv["projectid"]);
            _model.projectname = drv["projectname"].ToString();
            this.Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
