/*
 * Holds one project record, marked [Serializable] so formatters that require the attribute can
 * persist it. Each private field backs one public property that stores and returns the value with
 * no checks. The empty public constructor leaves the int ids at 0, the strings at null, and the
 * nullable dates and areas at null.
 */
using System;

namespace TORSAREL.Model
{
    [Serializable]
    public class CShopsProject
    {
        //Constructor
        public CShopsProject()
        { }
        #region Model
        private int _projectid;
        /// <summary>
        /// companyid is non-nullable, so every instance carries some company value. That value is 0
        /// when it was never set.
        /// </summary>
        private int _companyid;
        private string _projectname;
        private string _address;
        private string _developers;
        /// <summary>
        /// startdate and enddate repeat the nullable, unchecked date pair used by CShopsBuild. A
        /// project's dates are not compared here with its buildings' dates.
        /// </summary>
        private Nullable<DateTime> _startdate;
        private Nullable<DateTime> _enddate;
        /// <summary>
        /// totalarea, buildarea and projectbuildarea are three independent decimal? values. For
        /// example, a projectbuildarea of 1200 is never recomputed from buildarea or from
        /// CShopsBuild areas.
        /// </summary>
        private Nullable<decimal> _totalarea;
        private Nullable<decimal> _buildarea;
        private Nullable<decimal> _projectbuildarea;
        /// <summary>
        /// 项目ID
        /// </summary>
        public int projectid
        {
            set { _projectid = value; }
            get { return _projectid; }
        }
        /// <summary>
        /// 公司ID
        /// </summary>
        public int companyid
        {
            set { _companyid = value; }
            get { return _companyid; }
        }
        /// <summary>
        /// 工程名称
        /// </summary>
        public string projectname
        {
            set { _projectname = value; }
            get { return _projectname; }
        }
        /// <summary>
        /// 用地地址　
        /// </summary>
        public string address
        {
            set { _address = value; }
            get { return _address; }
        }
        /// <summary>
        /// 开发商
        /// </summary>
        public string developers
        {
            set { _developers = value; }
            get { return _developers; }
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
        /// 总用地面积(m)　
        /// </summary>
        public Nullable<decimal> totalarea
        {
            set { _totalarea = value; }
            get { return _totalarea; }
        }
        /// <summary>
        /// 建筑占地面积(m)　
        /// </summary>
        public Nullable<decimal> buildarea
        {
            set { _buildarea = value; }
            get { return _buildarea; }
        }
        /// <summary>
        /// 总建筑面积
        /// </summary>
        public Nullable<decimal> projectbuildarea
        {
            set { _projectbuildarea = value; }
            get { return _projectbuildarea; }
        }
        #endregion Model
    }
}
