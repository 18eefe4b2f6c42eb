/*
 * Categorises security users: each UserType has a name in two languages, flags and an optional
 * OrganizationCategoryCode, and collects its SecurityUser objects along with level, track and
 * employee-transaction rows, all in HashSets the constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace DAL.AdminComm
{
    public partial class UserType
    {
        public UserType()
        {
            this.SecurityUsers = new HashSet<SecurityUser>();
            this.AC_SecurityUserLevel = new HashSet<AC_SecurityUserLevel>();
            this.AC_SecurityGroupLevel = new HashSet<AC_SecurityGroupLevel>();
            this.AC_TrackDetail = new HashSet<AC_TrackDetail>();
            this.AC_EmpTransaction = new HashSet<AC_EmpTransaction>();
        }
    
        public int UserTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// HaveEmployee is nullable, while IsVisible is a plain bool, so a new UserType starts with
        /// IsVisible false unless it is set.
        /// </summary>
        public Nullable<bool> HaveEmployee { get; set; }
        public Nullable<int> OrganizationCategoryCode { get; set; }
        public bool IsVisible { get; set; }
    
        public virtual ICollection<SecurityUser> SecurityUsers { get; set; }
        public virtual ICollection<AC_SecurityUserLevel> AC_SecurityUserLevel { get; set; }
        public virtual ICollection<AC_SecurityGroupLevel> AC_SecurityGroupLevel { get; set; }
        public virtual ICollection<AC_TrackDetail> AC_TrackDetail { get; set; }
        public virtual ICollection<AC_EmpTransaction> AC_EmpTransaction { get; set; }
    }
}
