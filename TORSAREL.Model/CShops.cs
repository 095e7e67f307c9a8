/*
 * Holds one shop record. Each private field backs one public property whose setter stores the
 * value unchecked and whose getter returns it. Unlike CLoginUser and CShopsProject, it has no
 * [Serializable] attribute.
 */
using System;

namespace TORSAREL.Model
{
    public class CShops
    {
        /// <summary>
        /// This field is non-nullable, so an instance whose shopsid was never set reads 0 rather
        /// than null.
        /// </summary>
        private int _shopsid;
        /// <summary>
        /// This is nullable, so an instance can hold no buildid at all. Apart from nullability its
        /// type matches CShopsBuild.buildid.
        /// </summary>
        private Nullable<int> _buildid;
        private string _shopsname;
        private Nullable<decimal> _area;
        private string _located;
        private string _property;
        private Nullable<int> _paraid;

        public int shopsid
        {
            set { _shopsid = value; }
            get { return _shopsid; }
        }
        /// <summary>
        /// 楼栋ID
        /// </summary>
        public Nullable<int> buildid
        {
            set { _buildid = value; }
            get { return _buildid; }
        }
        public string shopsname
        {
            set { _shopsname = value; }
            get { return _shopsname; }
        }
        /// <summary>
        /// 总用地面积(m)　
        /// </summary>
        public Nullable<decimal> area
        {
            set { _area = value; }
            get { return _area; }
        }
        /// <summary>
        /// 用地地址　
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
        /// paraid
        /// </summary>
        public Nullable<int> paraid
        {
            set { _paraid = value; }
            get { return _paraid; }
        }
	}
}
