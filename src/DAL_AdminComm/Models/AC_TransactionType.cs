/*
 * Lookup entity for transaction types, with English and Arabic names and an IsTrackRequired flag,
 * referenced by user and group permission links, tracks, employee tracks and employee transactions
 * through five collections.
 */
namespace DAL.AdminComm
{
    using System.Collections.Generic;
    
    public class AC_TransactionType
    {
        /// <summary>
        /// Each collection starts as an empty HashSet so none is null; when AdminCommEntities is
        /// built from a connection string lazy loading is off, so after a query these stay empty
        /// unless the related rows are loaded explicitly.
        /// </summary>
        public AC_TransactionType()
        {
            this.AC_SecurityUserTransType = new HashSet<AC_SecurityUserTransType>();
            this.AC_SecurityGroupTransType = new HashSet<AC_SecurityGroupTransType>();
            this.AC_EmployeeTrack = new HashSet<AC_EmployeeTrack>();
            this.AC_Track = new HashSet<AC_Track>();
            this.AC_EmpTransaction = new HashSet<AC_EmpTransaction>();
        }
    
        public int TransactionTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsTrackRequired { get; set; }
    
        public virtual ICollection<AC_SecurityUserTransType> AC_SecurityUserTransType { get; set; }
        public virtual ICollection<AC_SecurityGroupTransType> AC_SecurityGroupTransType { get; set; }
        public virtual ICollection<AC_EmployeeTrack> AC_EmployeeTrack { get; set; }
        public virtual ICollection<AC_Track> AC_Track { get; set; }
        public virtual ICollection<AC_EmpTransaction> AC_EmpTransaction { get; set; }
    }
}
