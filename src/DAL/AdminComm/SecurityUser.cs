/*
 * Holds a user account: login name, password string, flags such as IsActive, IsAdmin and IsHr,
 * language and skin preferences, and optional links to an Employee and a UserType through
 * EmployeeCode and UserTypeCode. Most of the class is navigation collections gathering the
 * transactions, decisions, histories, notifications, locations, delegations and authority rows
 * tied to the user. The constructor gives each collection an empty HashSet, so a new user can be
 * filled or enumerated at once. Several element types appear in two properties, each kept as its
 * own set.
 */
using System;
using System.Collections.Generic;

namespace DAL.AdminComm
{
    public partial class SecurityUser
    {
        public SecurityUser()
        {
            // Create and Modify are separate sets of AC_Transaction; the same transaction object
            // may be in both, and removing it from one leaves the other untouched.
            this.AC_TransactionCreate = new HashSet<AC_Transaction>();
            this.AC_TransactionModify = new HashSet<AC_Transaction>();
            this.AC_TransactionAuthority = new HashSet<AC_TransactionAuthority>();
            this.AC_TransactionHistory = new HashSet<AC_TransactionHistory>();
            // The two reply sets hold one element type in distinct HashSets; code must pick the
            // right property, since nothing links them.
            this.AC_TransactionReplyModified = new HashSet<AC_TransactionReply>();
            this.AC_TransactionReplyCreated = new HashSet<AC_TransactionReply>();
            // AC_Decision and AC_Decision1 are independent sets of the same element type; changing
            // one does not change the other.
            this.AC_Decision = new HashSet<AC_Decision>();
            this.AC_Decision1 = new HashSet<AC_Decision>();
            this.AC_DecisionAuthority = new HashSet<AC_DecisionAuthority>();
            // SecurityUserLocations holds join rows, each pairing a SecurityUserCode with a byte
            // LocationCode, giving a many-to-many link to Location.
            this.SecurityUserLocations = new HashSet<SecurityUserLocation>();
            this.AC_SecurityUserExportAuthority = new HashSet<AC_SecurityUserExportAuthority>();
            this.AC_SecurityUserLevel = new HashSet<AC_SecurityUserLevel>();
            this.AC_SecurityUserTransType = new HashSet<AC_SecurityUserTransType>();
            // The EmpTransaction and EmpTransactionHistory properties each come in an unnumbered
            // and a numbered form, again as independent sets.
            this.AC_EmpTransaction = new HashSet<AC_EmpTransaction>();
            this.AC_EmpTransaction1 = new HashSet<AC_EmpTransaction>();
            this.AC_EmpTransactionHistory = new HashSet<AC_EmpTransactionHistory>();
            this.AC_EmpTransactionHistory1 = new HashSet<AC_EmpTransactionHistory>();
            this.AuditDatas = new HashSet<AuditData>();
            // Notifications holds Notification objects, while NotificationUsers holds the
            // NotificationUser rows that carry per-recipient read state.
            this.Notifications = new HashSet<Notification>();
            this.NotificationUsers = new HashSet<NotificationUser>();
            this.AC_TransactionHistory1 = new HashSet<AC_TransactionHistory>();
            this.AC_TransactionNotes = new HashSet<AC_TransactionNotes>();
            this.AC_AuthorityDelegation = new HashSet<AC_AuthorityDelegation>();
            this.AC_AuthorityDelegation1 = new HashSet<AC_AuthorityDelegation>();
            this.AC_SecurityUserTemplate = new HashSet<AC_SecurityUserTemplate>();
            this.SecurityUserAuthorities = new HashSet<SecurityUserAuthority>();
            this.AC_TransactionAuthorityImage = new HashSet<AC_TransactionAuthorityImage>();
        }
    
        /// <summary>
        /// Integer key; SecurityUserLocation and SecurityUserAuthority carry a SecurityUserCode of
        /// the same int type.
        /// </summary>
        public int SecurityUserCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool IsActive { get; set; }
        public bool IsAdmin { get; set; }
        public string Lang { get; set; }
        public string Skin { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsEditable { get; set; }
        public string Email { get; set; }
        public bool RecieveEmailNotifications { get; set; }
        public string UserImage { get; set; }
        /// <summary>
        /// EmployeeCode and UserTypeCode are nullable, so Employee and UserType may be absent and
        /// must be tested for null before they are dereferenced.
        /// </summary>
        public Nullable<int> EmployeeCode { get; set; }
        public Nullable<int> UserTypeCode { get; set; }
        public Nullable<int> DefaultMenuCode { get; set; }
        /// <summary>
        /// MaxStorageSize is nullable while SecurityLevel is a plain int, so an unset SecurityLevel
        /// reads 0, not null.
        /// </summary>
        public Nullable<int> MaxStorageSize { get; set; }
        public int SecurityLevel { get; set; }
        public string SignaturePhoto { get; set; }
        /// <summary>
        /// Plain bools default to false on a new instance, so IsFirstLogin, IsHr and the other
        /// flags start false unless set.
        /// </summary>
        public bool IsFirstLogin { get; set; }
        public bool IsHr { get; set; }
        public string MobileLang { get; set; }
    
        public virtual ICollection<AC_Transaction> AC_TransactionCreate { get; set; }
        public virtual ICollection<AC_Transaction> AC_TransactionModify { get; set; }
        public virtual ICollection<AC_TransactionAuthority> AC_TransactionAuthority { get; set; }
        public virtual ICollection<AC_TransactionHistory> AC_TransactionHistory { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionReplyModified { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionReplyCreated { get; set; }
        public virtual ICollection<AC_Decision> AC_Decision { get; set; }
        public virtual ICollection<AC_Decision> AC_Decision1 { get; set; }
        public virtual ICollection<AC_DecisionAuthority> AC_DecisionAuthority { get; set; }
        public virtual Employee Employee { get; set; }
        public virtual ICollection<SecurityUserLocation> SecurityUserLocations { get; set; }
        public virtual ICollection<AC_SecurityUserExportAuthority> AC_SecurityUserExportAuthority { get; set; }
        public virtual UserType UserType { get; set; }
        public virtual ICollection<AC_SecurityUserLevel> AC_SecurityUserLevel { get; set; }
        public virtual ICollection<AC_SecurityUserTransType> AC_SecurityUserTransType { get; set; }
        public virtual ICollection<AC_EmpTransaction> AC_EmpTransaction { get; set; }
        public virtual ICollection<AC_EmpTransaction> AC_EmpTransaction1 { get; set; }
        public virtual ICollection<AC_EmpTransactionHistory> AC_EmpTransactionHistory { get; set; }
        public virtual ICollection<AC_EmpTransactionHistory> AC_EmpTransactionHistory1 { get; set; }
        public virtual ICollection<AuditData> AuditDatas { get; set; }
        public virtual ICollection<Notification> Notifications { get; set; }
        public virtual ICollection<NotificationUser> NotificationUsers { get; set; }
        public virtual ICollection<AC_TransactionHistory> AC_TransactionHistory1 { get; set; }
        public virtual ICollection<AC_TransactionNotes> AC_TransactionNotes { get; set; }
        public virtual ICollection<AC_AuthorityDelegation> AC_AuthorityDelegation { get; set; }
        public virtual ICollection<AC_AuthorityDelegation> AC_AuthorityDelegation1 { get; set; }
        public virtual ICollection<AC_SecurityUserTemplate> AC_SecurityUserTemplate { get; set; }
        public virtual ICollection<SecurityUserAuthority> SecurityUserAuthorities { get; set; }
        public virtual ICollection<AC_TransactionAuthorityImage> AC_TransactionAuthorityImage { get; set; }
    }
}
