/*
 * Groups a user's id, login and display names, IP text, and company, department, post and area ids
 * and names as public fields, marked [Serializable] for formatters that require it.
 */
using System;

namespace TORSAREL.Model
{
    [Serializable]
    public class CLoginUser
    {
        public int UserId;
        public string LoginName;
        public string UserName;
        public string UserIP;
        public int CompanyId;
        public string CompanyName;
        public int DepartmentId;
        public string DepartmentName;
        public int PostId;
        public string PostName;
        public int AreaId;
    }
}
