/*
 * User control for department records. The parameterless constructor builds a fixed in-memory tree
 * of ObjForTest nodes and binds it to _list. The constructor that takes a user only stores that
 * login. Add opens a modal add form. Edit and delete read the Id column of the row selected in
 * dgDepartment, and delete asks for confirmation before it reads that Id.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORSAREL.Model;
using TORSAREL.BLL;
using System.Data;

namespace TORSAREL.WPF
{
    /// <summary>
    /// UCDepartmentInfoList.xaml 的交互逻辑
    /// </summary>
    public partial class UCDepartmentInfoList : UserControl
    {
        private CLoginUser userinfo = new CLoginUser();
        public UCDepartmentInfoList()
        {
            InitializeComponent();

            // The root node is never shown itself, because only its children are bound below; they
            // form the top level of _list.
            ObjForTest root = new ObjForTest("root", "root", 0, "", 0);
            ObjForTest p1 = new ObjForTest("CEO", "Leo", 45, "M", 1);
            ObjForTest p2 = new ObjForTest("CFO", "Tami", 46, "FM", 1);
            ObjForTest p3 = new ObjForTest("COO", "Jack", 47, "M", 1);
            ObjForTest p4 = new ObjForTest("Manager", "John", 30, "M", 2);
            ObjForTest p5 = new ObjForTest("Manager", "Lee", 31, "FM", 2);
            ObjForTest p6 = new ObjForTest("Manager", "Chris", 32, "M", 2);
            ObjForTest p7 = new ObjForTest("Worker", "Evan", 25, "FM", 3);

            // Three levels sit under the root: CEO, CFO and COO at the top, then one manager under
            // each, then a worker under the CEO's manager.
            root.Children.Add(p1);
            root.Children.Add(p2);
            root.Children.Add(p3);
            p1.Children.Add(p4);
            p2.Children.Add(p5);
            p3.Children.Add(p6);
            p4.Children.Add(p7);

            // ItemsSource receives the same Children collection object that holds the nodes.
            _list.ItemsSource = root.Children;

        }
        public UCDepartmentInfoList(CLoginUser pargUserinfo)
        {
            InitializeComponent();
            this.userinfo = pargUserinfo;
        }
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            
        }
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            DepartmentInfoAddForm vdepartmentinfoaddform = new DepartmentInfoAddForm();
            // ShowDialog blocks this handler until the add form is closed.
            vdepartmentinfoaddform.ShowDialog();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            // The cast requires dgDepartment's items to be DataRowView, as from a bound DataTable
            // or DataView.
            DataRowView row = (DataRowView)dgDepartment.SelectedItem;
            int id = Convert.ToInt32(row["Id"]);

            DepartmentInfoEditForm departmentinfoeditform = new DepartmentInfoEditForm();
        }
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            // Only OK goes on to read the selection; Cancel, or closing the box, skips it.
            if (MessageBoxResult.OK == MessageBox.Show("是否删除数据！", "系统信息", MessageBoxButton.OKCancel, MessageBoxImage.Question))
            {
                string Id = "";
                DataRowView row = (DataRowView)dgDepartment.SelectedItem;
                Id = row["Id"].ToString();
            }
            
        }
    }
}
