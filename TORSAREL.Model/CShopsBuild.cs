/*
 * Holds one building record with the same unchecked field-and-property pattern as CShops. Its
 * non-nullable buildid has the same name CShops carries as a nullable value. Its nullable
 * projectid has the name of CShopsProject's non-nullable projectid. Nothing here enforces those
 * values matching. No attribute marks it [Serializable].
 */
using System;

namespace TORSAREL.Model
{
    public class CShopsBuild
    {
        /// <summary>
        /// This field is non-nullable, so an unset buildid reads 0 and cannot be told apart from a
        /// real id of 0.
        /// </summary>
        private int _buildid;
        private Nullable<int> _projectid;
        private string _buildname;
        private string _buildfuction;
        /// <summary>
        /// alllayer and groudlayer are independent nullables. Nothing keeps groudlayer at or below
        /// alllayer, so a pair of 5 and 8 is accepted as is.
        /// </summary>
        private Nullable<int> _alllayer;
        private Nullable<int> _groudlayer;
        /// <summary>
        /// No order is enforced between startdate and enddate, and either may be null alone.
        /// Readers must check HasValue before comparing them.
        /// </summary>
        private Nullable<DateTime> _startdate;
        private Nullable<DateTime> _enddate;
        private string _located;
        private string _property;
        /// <summary>
        /// area and buildarea are stored separately. Neither is derived from the other or from the
        /// layer counts.
        /// </summary>
        private Nullable<decimal> _area;
        private Nullable<decimal> _buildarea;

        /// <summary>
        /// 楼栋ID
        /// </summary>
        public int buildid
        {
            set { _buildid = value; }
            get { return _buildid; }
        }
        /// <summary>
        /// 项目ID
        /// </summary>
        public Nullable<int> projectid
        {
            set { _projectid = value; }
            get { return _projectid; }
        }
        /// <summary>
        /// 楼栋名称
        /// </summary>
        public string buildname
        {
            set { _buildname = value; }
            get { return _buildname; }
        }
        /// <summary>
        /// 功能类型
        /// </summary>
        public string buildfuction
        {
            set { _buildfuction = value; }
            get { return _buildfuction; }
        }
        /// <summary>
        /// 总层数
        /// </summary>
        public Nullable<int> alllayer
        {
            set { _alllayer = value; }
            get { return _alllayer; }
        }
        /// <summary>
        /// 地上建层数
        /// </summary>
        public Nullable<int> groudlayer
        {
            set { _groudlayer = value; }
            get { return _groudlayer; }
        }
        /// <summary>
        /// 施工起始日期　
        /// </summary>
        public Nullable<DateTime> startdate
        {
            set { _startdate = value; }
            get { return _startdate; }
        }
        /// <summary>
        /// 施工结束日期
        /// </summary>
        public Nullable<DateTime> enddate
        {
            set { _enddate = value; }
            get { return _enddate; }
        }
        /// <summary>
        /// 楼栋地址
        /// </summary>
        public string located
        {
            set { _located = value; }
            get { return _located; }
        }
        /// <summary>
        /// 项目性质
        /// </summary>
        public string property
        {
            set { _property = value; }
            get { return _property; }
        }
        /// <summary>
        /// 楼栋面积(M)
        /// </summary>
        public Nullable<decimal> area
        {
            set { _area = value; }
            get { return _area; }
        }
        /// <summary>
        /// 建筑面积
        /// </summary>
        public Nullable<decimal> buildarea
        {
            set { _buildarea = value; }
            get { return _buildarea; }
        }
    }
}
