/*
 * Snapshot of a SecurityUserAuthority row's user, authority, default flag and date window, tied
 * back by SecurityUserAuthorityCode; unlike the parent, CreatedBy and CreationDate are
 * non-nullable here.
 */
using System;

namespace DAL.AdminComm
{
    public partial class SecurityUserAuthorityHistory
    {
        public int SecurityUserAuthorityHistoryCode { get; set; }
        public int SecurityUserAuthorityCode { get; set; }
        public int SecurityUserCode { get; set; }
        public int AuthorityCode { get; set; }
        public bool IsDefault { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
    
        public virtual SecurityUserAuthority SecurityUserAuthority { get; set; }
    }
}
