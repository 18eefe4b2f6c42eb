/*
 * Describes one employee-raised transaction: who raised it, where and when, its type, subject,
 * body, priority, status, optional track, user type and routing. It links to its files, its
 * history entries and any AC_Transaction records that point back through EmpTransactionCode.
 * Status is held twice, as EmpTransactionStatusCode and the AC_EmpTransactionStatus object, and
 * AC_EmpTransactionHistory rows also carry a status per change. The constructor gives the three
 * collections empty sets.
 */
namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;
    
    public partial class AC_EmpTransaction
    {
        /// <summary>
        /// Empty HashSets let a new transaction be given files, history and linked transactions
        /// without null checks.
        /// </summary>
        public AC_EmpTransaction()
        {
            this.AC_EmpTransactionFile = new HashSet<AC_EmpTransactionFile>();
            this.AC_EmpTransactionHistory = new HashSet<AC_EmpTransactionHistory>();
            this.AC_Transaction = new HashSet<AC_Transaction>();
        }
    
        public int EmpTransactionCode { get; set; }
        /// <summary>
        /// A byte, so location codes range 0–255.
        /// </summary>
        public byte LocationCode { get; set; }
        public int EmployeeCode { get; set; }
        public System.DateTime TransactionDate { get; set; }
        public string TransactionDateHijri { get; set; }
        public int TransactionTypeCode { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public int PriorityDegreeCode { get; set; }
        /// <summary>
        /// The current status code; each history row records its own status, so updating one does
        /// not update the other.
        /// </summary>
        public int EmpTransactionStatusCode { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        /// <summary>
        /// Nullable, so a transaction need not follow any track; when set it should match an
        /// AC_Track.
        /// </summary>
        public Nullable<int> TrackCode { get; set; }
        public Nullable<int> UserTypeCode { get; set; }
        /// <summary>
        /// A non-nullable int that starts at 0 unless set; its values are not defined here.
        /// </summary>
        public int RoutingType { get; set; }
        /// <summary>
        /// Nullable bool, so "not set" (null) differs from an explicit false.
        /// </summary>
        public Nullable<bool> IsTransferredToAdmins { get; set; }
    
        public virtual AC_EmpTransactionStatus AC_EmpTransactionStatus { get; set; }
        public virtual AC_PriorityDegree AC_PriorityDegree { get; set; }
        public virtual AC_Track AC_Track { get; set; }
        public virtual AC_TransactionType AC_TransactionType { get; set; }
        public virtual SecurityUser SecurityUserCreate { get; set; }
        public virtual Employee Employee { get; set; }
        public virtual Location Location { get; set; }
        public virtual SecurityUser SecurityUserModify { get; set; }
        public virtual UserType UserType { get; set; }
        public virtual ICollection<AC_EmpTransactionFile> AC_EmpTransactionFile { get; set; }
        public virtual ICollection<AC_EmpTransactionHistory> AC_EmpTransactionHistory { get; set; }
        /// <summary>
        /// Holds AC_Transaction records whose nullable EmpTransactionCode refers to this
        /// transaction.
        /// </summary>
        public virtual ICollection<AC_Transaction> AC_Transaction { get; set; }
    }
}
