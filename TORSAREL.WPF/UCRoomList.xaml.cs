/*
 * Backs the room list screen, where only the add button acts, opening RoomAddForm as a modal
 * dialog. The userinfo field holds either a default CLoginUser or the object supplied to the
 * constructor, and search, edit and delete do nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Resources;
using TORSAREL.BLL;
using TORSAREL.Model;

namespace TORSAREL.WPF
{
	/// <summary>
	/// Interaction logic for UCRoomList.xaml
	/// </summary>
    public partial class UCRoomList : UserControl
    {
        /// <summary>
        /// Gives the parameterless constructor a non-null user object.
        /// </summary>
        private TORSAREL.Model.CLoginUser userinfo = new TORSAREL.Model.CLoginUser();
        public UCRoomList()
        {
            this.InitializeComponent();
        }
        public UCRoomList(TORSAREL.Model.CLoginUser pargUserinfo)
        {
            this.InitializeComponent();
            userinfo = pargUserinfo;
        }
        /// <summary>
        /// 查询事件
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
       
        }
        /// <summary>
        /// 新增事件
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            var win= new RoomAddForm();
            // Modal call; execution resumes here only once the room dialog closes, with no reload
            // of this list.
            win.ShowDialog();
        }
        /// <summary>
        /// 编辑事件
        /// </summary>
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
         
        }
        /// <summary>
        /// 删除事件
        /// </summary>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
       
        }
    }
}
