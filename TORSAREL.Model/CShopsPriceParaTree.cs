/*
 * Holds one node of a price parameter tree. The constructor fixes seven row values, which have
 * getters only; MarginLeft, IsVisible and IsChecked are writable view state. Only IsChecked raises
 * PropertyChanged, so a bound view does not see later changes to MarginLeft or IsVisible. Callers
 * build the tree by adding child nodes to Subordinates.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace TORSAREL.Model
{
    /// <summary>
    /// 价格参数树节点: one row of tbl_shopspricepara with its child rows in Subordinates.
    /// Changing IsChecked raises PropertyChanged, which the price screen uses to expand or
    /// collapse the node's children.
    /// </summary>
    public class CShopsPriceParaTree : INotifyPropertyChanged
    {
        public CShopsPriceParaTree(int paraid, string paraname, decimal paravalue, decimal resultvalue, string property, string comment, string projectname)
        {
            _paraid = paraid;
            _paraname = paraname;
            _paravalue = paravalue;
            _resultvalue = resultvalue;
            _property = property;
            _comment = comment;
            _projectname = projectname;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private int _paraid;
        private string _paraname;
        private decimal _paravalue;
        private decimal _resultvalue;
        private string _property;
        private string _comment;
        private string _projectname;
        private double _marginleft;
        /// <summary>
        /// New nodes start visible until a caller sets IsVisible to hide them.
        /// </summary>
        private Visibility _isvisible = Visibility.Visible;
        private bool _ischecked;
        /// <summary>
        /// Each node gets its own empty collection, and Subordinates has no setter, so callers fill
        /// it in place and the reference never changes.
        /// </summary>
        private ObservableCollection<CShopsPriceParaTree> _subordinates = new ObservableCollection<CShopsPriceParaTree>();

        /// <summary>
        /// 参数ID
        /// </summary>
        public int paraid
        {
            get { return _paraid; }
        }
        /// <summary>
        /// 参数名称
        /// </summary>
        public string paraname
        {
            get { return _paraname; }
        }
        /// <summary>
        /// 参数值
        /// </summary>
        public decimal paravalue
        {
            get { return _paravalue; }
        }
        /// <summary>
        /// 结果值
        /// </summary>
        public decimal resultvalue
        {
            get { return _resultvalue; }
        }
        /// <summary>
        /// 性质
        /// </summary>
        public string property
        {
            get { return _property; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string comment
        {
            get { return _comment; }
        }
        /// <summary>
        /// 楼盘名称
        /// </summary>
        public string projectname
        {
            get { return _projectname; }
        }
        /// <summary>
        /// 左边距
        /// </summary>
        public double MarginLeft
        {
            // Setting this raises no event, so a binding that has already read the margin keeps
            // the old value.
            set { _marginleft = value; }
            get { return _marginleft; }
        }
        /// <summary>
        /// 是否显示
        /// </summary>
        public Visibility IsVisible
        {
            set { _isvisible = value; }
            get { return _isvisible; }
        }
        /// <summary>
        /// 是否选中(展开)
        /// </summary>
        public bool IsChecked
        {
            set
            {
                // Writing the current value returns before the event, e.g. setting true on a node
                // that is already checked does nothing, so handlers see only real toggles.
                if (_ischecked == value) return;
                _ischecked = value;
                // The event is null when nothing has subscribed, and invoking it then would throw
                // NullReferenceException.
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("IsChecked"));
                }
            }
            get { return _ischecked; }
        }
        /// <summary>
        /// 子节点
        /// </summary>
        public ObservableCollection<CShopsPriceParaTree> Subordinates
        {
            get { return _subordinates; }
        }
    }
}
