/*
 * Paging bar for a data grid. It tracks the current page, the page size (default 15), the total
 * record count and the derived page count. The host sets TotalCount after loading data; that
 * recomputes the page count, rewrites the info text and enables or disables the paging buttons.
 * Each paging button changes PageIndex, refreshes the buttons and raises PagerIndexChanged, so the
 * host can reload rows using PageIndex and PageSize. The info text changes only inside the
 * TotalCount setter, so the host must set TotalCount again after each reload for the text to show
 * the new page.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace TORSAREL.WPF.ControlHelper
{
    public partial class DataGridPager : UserControl
    {
        public DataGridPager()
        {
            InitializeComponent();
        }

        private int _pageIndex = 1;
        private int _pageSize = 15;
        private int _totalCount = 0;
        private int _pageCount = 0;

        #region 自定义事件
        public delegate void PagerIndexChangedEventHandler(object sender, EventArgs e);
        /// <summary>
        /// Raised by all four paging buttons after the index has changed, with the clicked button
        /// as sender.
        /// </summary>
        public event PagerIndexChangedEventHandler PagerIndexChanged;
        #endregion

        #region 自定义属性
        public int PageIndex
        {
            get { return _pageIndex; }
            set { _pageIndex = value; }
        }

        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }

        public int TotalCount
        {
            get { return _totalCount; }
            // PageSize must already hold its final value, because the page count is derived from
            // it here.
            set
            {
                _totalCount = value;
                // The count rounds up: 31 records at 15 per page gives 31/15 = 2.07, so 3 pages;
                // 30 gives exactly 2; 0 gives 0.
                _pageCount = (int)Math.Ceiling((double)_totalCount / _pageSize);
                this.SetPagerInfo(_pageIndex, _pageCount, _totalCount);
                this.SetPageButtonEnabled();
            }
        }

        public int PageCount
        {
            get { return _pageCount; }
            set { _pageCount = value; }
        }
        #endregion

        /// <summary>
        /// Only the previous, next and last buttons are toggled; the first-page button is never
        /// changed here. With one page or fewer, all three are disabled. Otherwise the last-page
        /// test comes before the first-page test.
        /// </summary>
        private void SetPageButtonEnabled()
        {
            if (_pageCount > 1)
            {
                if (_pageIndex == _pageCount)
                {
                    btnPageDown.IsEnabled = false;
                    btnPageUp.IsEnabled = true;
                    btnEndPage.IsEnabled = false;
                }
                else if (_pageIndex <= 1)
                {
                    btnPageDown.IsEnabled = true;
                    btnPageUp.IsEnabled = false;
                    btnEndPage.IsEnabled = true;
                }
                else
                {
                    btnPageDown.IsEnabled = true;
                    btnPageUp.IsEnabled = true;
                    btnEndPage.IsEnabled = true;
                }
            }
            else
            {
                btnPageDown.IsEnabled = false;
                btnPageUp.IsEnabled = false;
                btnEndPage.IsEnabled = false;
            }
        }

        private void SetPagerInfo(int pageIndex, int pageCount, int totalCount)
        {
            txtPagerInfo.Text = string.Format("当前第【{0}】页，共【{1}】页，共【{2}】条记录", pageIndex, pageCount, totalCount);
        }

        #region 事件处理
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.SetPageButtonEnabled();
        }

        private void btnFirstPage_Click(object sender, RoutedEventArgs e)
        {
            _pageIndex = 1;
            this.SetPageButtonEnabled();
            PagerIndexChanged(sender, e);
        }

        private void btnPageDown_Click(object sender, RoutedEventArgs e)
        {
            // No upper bound is checked; the next button is disabled on the last page, which keeps
            // the index within range.
            _pageIndex += 1;
            this.SetPageButtonEnabled();
            PagerIndexChanged(sender, e);
        }

        private void btnPageUp_Click(object sender, RoutedEventArgs e)
        {
            // Going back never drops below page 1, but the event is raised even when the index
            // stays the same.
            if (_pageIndex > 1)
            {
                _pageIndex -= 1;
            }
            this.SetPageButtonEnabled();
            PagerIndexChanged(sender, e);
        }

        private void btnEndPage_Click(object sender, RoutedEventArgs e)
        {
            // Jumps to the last page computed in the TotalCount setter.
            _pageIndex = _pageCount;
            this.SetPageButtonEnabled();
            PagerIndexChanged(sender, e);
        }
        #endregion
    }
}
