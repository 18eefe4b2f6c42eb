/*
 * Entity for a reply to a transaction, holding the reply body, status, confidentiality degrees,
 * action, priority, template and the authorities involved, plus collections of attached files and
 * history entries. AC_Authority appears as three navigation properties (plain, export and
 * recommended) and SecurityUser as two (creator and modifier), so code must pick the property for
 * the role it needs rather than the first one of the right type.
 */
namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;
    
    public class AC_TransactionReply
    {
        /// <summary>
        /// Both collections start as empty HashSets, so files and history entries can be added to a
        /// newly built reply without null checks.
        /// </summary>
        public AC_TransactionReply()
        {
            this.AC_TransactionReplyFiles = new HashSet<AC_TransactionReplyFile>();
            this.AC_TransactionHistories = new HashSet<AC_TransactionHistory>();
        }
        public int TransactionReplyCode { get; set; }
        public int TransactionCode { get; set; }
        public Nullable<byte> ConfidentialityDegree { get; set; }
        public int AuthorityCode { get; set; }
        public int ReplyStatusCode { get; set; }
        public string ReplyBody { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        /// <summary>
        /// The reply and its body carry separate confidentiality degrees, both optional and
        /// byte-sized.
        /// </summary>
        public Nullable<byte> BodyConfidentialityDegree { get; set; }
        /// <summary>
        /// ExportAuthorityCode is required, while the recommended authority, action type, priority
        /// and template codes are all nullable.
        /// </summary>
        public int ExportAuthorityCode { get; set; }
        public Nullable<int> RecommendedAuthorityCode { get; set; }
        public Nullable<int> ActionTypeCode { get; set; }
        public Nullable<int> PriorityDegreeCode { get; set; }
        public Nullable<int> TransactionTemplateCode { get; set; }
        public string AuthorityContent { get; set; }
    
        public virtual AC_Authority AC_Authority { get; set; }
        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual SecurityUser ModifiedUser { get; set; }
        public virtual ICollection<AC_TransactionReplyFile> AC_TransactionReplyFiles { get; set; }
        public virtual AC_TransactionStatus AC_TransactionStatus { get; set; }
        public virtual SecurityUser CreatedUser { get; set; }
        public virtual ICollection<AC_TransactionHistory> AC_TransactionHistories { get; set; }
        public virtual AC_Authority AC_AuthorityExport { get; set; }
        public virtual AC_Authority AC_AuthorityRecommended { get; set; }
        public virtual AC_ActionType AC_ActionType { get; set; }
        public virtual AC_TransactionTemplate AC_TransactionTemplate { get; set; }
    }
}
