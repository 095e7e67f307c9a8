/*
 * Shows a company's price systems in TreeGrid as a flat list that behaves like a tree. BindData
 * loads the entries for the logged-in user's company, filters them by the search box and
 * subscribes to each kept entry's PropertyChanged. When an entry's IsChecked turns on,
 * p_PropertyChanged inserts its subordinates directly below it in DataSource. When IsChecked turns
 * off, RemoveNode recursively takes out the subordinates and their descendants. The user info
 * passed to the constructor supplies the company id and is handed to the add dialog.
 */
namespace TORSAREL.WPF
{
    #region NameSpaces
    using TORSAREL.BLL;
    using TORSAREL.Model;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Win32;
    #endregion
    /// <summary>
    /// UCShopsPriceSystemList.xaml 的交互逻辑
    /// </summary>
    public partial class UCShopsPriceSystemList : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Replaced by the constructor argument; with the parameterless constructor, BindData and
        /// the add dialog see this default instance.
        /// </summary>
        CLoginUser userinfo = new CLoginUser();
        /// <summary>
        /// Full result of the last GetAllList call, before the name filter is applied.
        /// </summary>
        ObservableCollection<CShopsPriceParaTree> ShopsPriceParaTree;

        /// <summary>
        /// Flat list bound to TreeGrid; expanded children are inserted and removed in place, so its
        /// order is the displayed order.
        /// </summary>
        ObservableCollection<CShopsPriceParaTree> DataSource;

        public UCShopsPriceSystemList()
        {
            this.InitializeComponent();


        }

        public UCShopsPriceSystemList(CLoginUser pargUserinfo)
        {
            this.InitializeComponent();
            userinfo=pargUserinfo;
            // Runs after InitializeComponent because BindData reads txtName and sets TreeGrid.
            BindData();
        }
        /// <summary>
        /// 查找事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            BindData();
        }
        /// <summary>
        /// 新建事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Modal; the grid is not reloaded afterwards, so a new entry shows only after the next
            // search.
            ShopsPriceSystemAddForm frm = new ShopsPriceSystemAddForm(this.userinfo);
            frm.ShowDialog();
        }
        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {

            
            
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Loads the company's price systems; a name in the search box keeps only the system of
        /// that name.
        /// </summary>
        private void BindData()
        {
            ShopsPricePara bll = new ShopsPricePara();
           ShopsPriceParaTree  = bll.GetAllList("",userinfo.CompanyId.ToString());

           // A fresh collection on each call drops any rows added by earlier expansion.
           DataSource = new ObservableCollection<CShopsPriceParaTree>();
            foreach (CShopsPriceParaTree sp in ShopsPriceParaTree)
            {
                // An empty box keeps every entry; otherwise only an exact, case-sensitive paraname
                // match is kept.
                if (txtName.Text != "" && sp.paraname != txtName.Text) continue;
                sp.PropertyChanged +=
                    new PropertyChangedEventHandler(p_PropertyChanged);
                DataSource.Add(sp);
            }
            TreeGrid.ItemsSource = DataSource;
        }

        /// <summary>
        /// Do The "Lazy Loading"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void p_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change arrives here, not only IsChecked, so the handler acts on the
            // current IsChecked value.
            CShopsPriceParaTree spptr = sender as CShopsPriceParaTree;
            if (null == spptr) return;

            if (spptr.IsChecked)
            {
                // A parent at index 3 with two subordinates puts them at 4 and 5; a parent not in
                // the list gives IndexOf -1, so they go in from index 0.
                int i = DataSource.IndexOf(spptr) + 1;
                for (int j = 0; j < spptr.Subordinates.Count; j++)
                {
                    CShopsPriceParaTree item = spptr.Subordinates[j];
                    // Insertion stops at the first subordinate already listed, so a repeated
                    // notification on an expanded node adds no duplicates; earlier ones stay
                    // inserted.
                    if (DataSource.FirstOrDefault(t=>t.paraid == item.paraid) != null)
                        return;
                    item.PropertyChanged += new PropertyChangedEventHandler(p_PropertyChanged);
                    // New rows start unchecked, so their own children stay hidden until expanded.
                    item.IsChecked=false;
                    DataSource.Insert(i++, item);
                }
            }

            // remove ...
            else if (!spptr.IsChecked)
            {
                for (int j = 0; j < spptr.Subordinates.Count; j++)
                {
                    CShopsPriceParaTree item = spptr.Subordinates[j];
                    RemoveNode(item); 
                }
            }
        }

        private void RemoveNode(CShopsPriceParaTree sp)
        {
            // Descendants go first, depth first, so collapsing a parent also clears expanded
            // grandchildren.
            for (int j = 0; j < sp.Subordinates.Count; j++)
            {
                CShopsPriceParaTree item = sp.Subordinates[j];
                RemoveNode(item); 
            }
            for (int j = 0; j < DataSource.Count; j++)
            {
                CShopsPriceParaTree item = DataSource[j];
                // Matches on paraid, not on object reference.
                if (item.paraid == sp.paraid)
                    DataSource.Remove(item);
            }
        }

    }

}
