/*
 * Describes one authority: its codes and serials, names, location, kind, level, department and
 * active flag. It also holds the many collections of transactions, replies, decisions, history,
 * delegation and security records tied to it. Several collections share an element type and differ
 * only by name, so code that adds a record must pick the collection for the right relationship.
 * The constructor fills every collection with an empty set, and no member checks that the codes
 * agree with the linked objects.
 */
namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;
    
    public partial class AC_Authority
    {
        /// <summary>
        /// Gives all fifteen collections an empty HashSet, so a fresh authority can be enumerated
        /// or added to at once without null checks.
        /// </summary>
        public AC_Authority()
        {
            // The only collection here of AC_Transaction itself. Other transaction links go
            // through join records such as AC_TransactionAuthority and
            // AC_TransactionAuthorityImage.
            this.AC_TransactionRelease = new HashSet<AC_Transaction>();
            this.AC_TransactionAuthorities = new HashSet<AC_TransactionAuthority>();
            this.AC_TransactionReplies = new HashSet<AC_TransactionReply>();
            this.AC_DecisionAuthority = new HashSet<AC_DecisionAuthority>();
            // This and AC_TransactionHistoryRelease both hold AC_TransactionHistory. The name is
            // all that tells the two relationships apart, so a history record must be placed in
            // the matching one.
            this.AC_TransactionHistoryExport = new HashSet<AC_TransactionHistory>();
            this.AC_TransactionHistoryRelease = new HashSet<AC_TransactionHistory>();
            this.AC_SecurityUserExportAuthority = new HashSet<AC_SecurityUserExportAuthority>();
            this.AC_SecurityGroupExportAuthority = new HashSet<AC_SecurityGroupExportAuthority>();
            // This is one of three AC_TransactionReply collections, with AC_TransactionReplies and
            // AC_TransactionRepliesRecommended. Each is a separate relationship, and a reply added
            // to the wrong one is linked the wrong way.
            this.AC_TransactionRepliesExport = new HashSet<AC_TransactionReply>();
            this.AC_Decision = new HashSet<AC_Decision>();
            this.AC_TransactionRepliesRecommended = new HashSet<AC_TransactionReply>();
            // This and AC_AuthorityDelegation1 both hold AC_AuthorityDelegation and differ only by
            // the trailing 1. The code here does not show which end of a delegation each one is.
            this.AC_AuthorityDelegation = new HashSet<AC_AuthorityDelegation>();
            this.AC_AuthorityDelegation1 = new HashSet<AC_AuthorityDelegation>();
            this.SecurityUserAuthorities = new HashSet<SecurityUserAuthority>();
            this.AC_TransactionAuthorityImage = new HashSet<AC_TransactionAuthorityImage>();
        }
    
        public int AuthorityCode { get; set; }
        public string AuthoritySerial { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// A byte, so location codes are limited to 0–255. Setting it does not update
        /// AC_LocationAuthority, and setting that does not update this.
        /// </summary>
        public byte LocationCode { get; set; }
        public byte AuthorityKind { get; set; }
        public string ExternalAuthoritySerial { get; set; }
        /// <summary>
        /// A new instance has IsActive false, the bool default, until it is set explicitly.
        /// </summary>
        public bool IsActive { get; set; }
        public string ShortName { get; set; }
        /// <summary>
        /// Nullable, so an authority can have no level at all; null differs from level 0.
        /// </summary>
        public Nullable<byte> AuthorityLevel { get; set; }
        public string DepartmentCode { get; set; }
    
        public virtual ICollection<AC_Transaction> AC_TransactionRelease { get; set; }
        public virtual ICollection<AC_TransactionAuthority> AC_TransactionAuthorities { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionReplies { get; set; }
        public virtual ICollection<AC_DecisionAuthority> AC_DecisionAuthority { get; set; }
        public virtual Location AC_LocationAuthority { get; set; }
        public virtual ICollection<AC_TransactionHistory> AC_TransactionHistoryExport { get; set; }
        public virtual ICollection<AC_TransactionHistory> AC_TransactionHistoryRelease { get; set; }
        public virtual ICollection<AC_SecurityUserExportAuthority> AC_SecurityUserExportAuthority { get; set; }
        public virtual ICollection<AC_SecurityGroupExportAuthority> AC_SecurityGroupExportAuthority { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionRepliesExport { get; set; }
        public virtual ICollection<AC_Decision> AC_Decision { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionRepliesRecommended { get; set; }
        public virtual ICollection<AC_AuthorityDelegation> AC_AuthorityDelegation { get; set; }
        public virtual ICollection<AC_AuthorityDelegation> AC_AuthorityDelegation1 { get; set; }
        public virtual ICollection<SecurityUserAuthority> SecurityUserAuthorities { get; set; }
        public virtual ICollection<AC_TransactionAuthorityImage> AC_TransactionAuthorityImage { get; set; }
    }
}
