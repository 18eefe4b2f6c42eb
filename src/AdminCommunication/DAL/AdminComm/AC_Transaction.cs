/*
 * Describes one transaction record: serial, year and authority serial, dates with parallel
 * strings, subject and body, priority, issuing authority, confidentiality degrees, status, creator
 * and modifier, location, external flag, and optional links to an employee transaction, category
 * and template. Ten collections hang off it, for recipient authorities, files, history, replies,
 * notes, locations, two related-transaction sets, enquiries and authority images. The constructor
 * starts all of them empty. Each scalar code sits beside its navigation object, and nothing here
 * keeps the pair in step, so both must be set consistently.
 */
namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;
    
    public partial class AC_Transaction
    {
        /// <summary>
        /// Starting every collection as an empty HashSet lets a new transaction take children at
        /// once without null checks.
        /// </summary>
        public AC_Transaction()
        {
            this.AC_TransactionAuthorities = new HashSet<AC_TransactionAuthority>();
            this.AC_TransactionFiles = new HashSet<AC_TransactionFile>();
            this.AC_TransactionHistories = new HashSet<AC_TransactionHistory>();
            this.AC_TransactionReplies = new HashSet<AC_TransactionReply>();
            this.AC_TransactionNotes = new HashSet<AC_TransactionNotes>();
            this.AC_TransactionLocations = new HashSet<AC_TransactionLocation>();
            // This and AC_TransactionRelated1 both hold AC_TransactionRelated and differ only by
            // name, so each relation must go into the one matching its direction.
            this.AC_TransactionRelated = new HashSet<AC_TransactionRelated>();
            this.AC_TransactionRelated1 = new HashSet<AC_TransactionRelated>();
            this.AC_TransactionEnquiry = new HashSet<AC_TransactionEnquiry>();
            this.AC_TransactionAuthorityImage = new HashSet<AC_TransactionAuthorityImage>();
        }
    
        public int TransactionCode { get; set; }
        /// <summary>
        /// Serial and year are nullable, so a transaction can exist before either is assigned; the
        /// year is a byte, limited to 0–255.
        /// </summary>
        public Nullable<int> TransactionSerial { get; set; }
        public Nullable<byte> TransactionYear { get; set; }
        public string AuthoritySerial { get; set; }
        public System.DateTime TransactionDate { get; set; }
        public string TransactionDateHijri { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public int PriorityDegreeCode { get; set; }
        public int AuthorityCode { get; set; }
        /// <summary>
        /// Two separate nullable bytes, this and BodyConfidentialityDegree, so the record and its
        /// body can carry different degrees, or none.
        /// </summary>
        public Nullable<byte> ConfidentialityDegree { get; set; }
        public int TransactionStatusCode { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public Nullable<byte> BodyConfidentialityDegree { get; set; }
        /// <summary>
        /// A new transaction has IsExternal false, the bool default, until it is set.
        /// </summary>
        public bool IsExternal { get; set; }
        public byte LocationCode { get; set; }
        /// <summary>
        /// Nullable; when set, it names the AC_EmpTransaction this record came from, matching that
        /// class's AC_Transaction collection.
        /// </summary>
        public Nullable<int> EmpTransactionCode { get; set; }
        public Nullable<int> TransactionCategoryCode { get; set; }
        /// <summary>
        /// Category and template codes are nullable, so a transaction may have neither; the
        /// matching navigation objects are then expected to be null too.
        /// </summary>
        public Nullable<int> TransactionTemplateCode { get; set; }
        public string AuthorityContent { get; set; }
    
        public virtual AC_PriorityDegree AC_PriorityDegree { get; set; }
        public virtual AC_TransactionStatus AC_TransactionStatus { get; set; }
        public virtual ICollection<AC_TransactionAuthority> AC_TransactionAuthorities { get; set; }
        public virtual ICollection<AC_TransactionFile> AC_TransactionFiles { get; set; }
        public virtual ICollection<AC_TransactionHistory> AC_TransactionHistories { get; set; }
        public virtual AC_Authority AC_AuthorityRelease { get; set; }
        public virtual SecurityUser SecurityUserCreate { get; set; }
        public virtual SecurityUser SecurityUserModify { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionReplies { get; set; }
        public virtual Location Location { get; set; }
        public virtual AC_EmpTransaction AC_EmpTransaction { get; set; }
        public virtual ICollection<AC_TransactionNotes> AC_TransactionNotes { get; set; }
        public virtual ICollection<AC_TransactionLocation> AC_TransactionLocations { get; set; }
        public virtual ICollection<AC_TransactionRelated> AC_TransactionRelated { get; set; }
        public virtual ICollection<AC_TransactionRelated> AC_TransactionRelated1 { get; set; }
        public virtual ICollection<AC_TransactionEnquiry> AC_TransactionEnquiry { get; set; }
        public virtual AC_TransactionCategory AC_TransactionCategory { get; set; }
        public virtual ICollection<AC_TransactionAuthorityImage> AC_TransactionAuthorityImage { get; set; }
        public virtual AC_TransactionTemplate AC_TransactionTemplate { get; set; }
    }
}
