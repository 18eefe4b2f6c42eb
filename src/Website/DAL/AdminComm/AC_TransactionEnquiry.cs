/*
 * Records one enquiry about a transaction directed at an authority: its content, a byte status,
 * creation and modification audit fields, a department code, reply text, an optional authority
 * user and a collection of reply records. Modification fields are nullable until the enquiry is
 * changed.
 */
namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;
    
    public partial class AC_TransactionEnquiry
    {
        /// <summary>
        /// Starts the reply collection as an empty HashSet so replies can be added without a null
        /// check.
        /// </summary>
        public AC_TransactionEnquiry()
        {
            this.AC_TransactionEnquiryReply = new HashSet<AC_TransactionEnquiryReply>();
        }
    
        public int TransactionEnquiryId { get; set; }
        public int TransactionCode { get; set; }
        public int AuthorityCode { get; set; }
        public string Content { get; set; }
        /// <summary>
        /// A byte status with no meaning defined here; a new enquiry starts at 0.
        /// </summary>
        public byte Status { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public string PenaltyDepartmentCode { get; set; }
        /// <summary>
        /// Reply text kept directly on the enquiry beside the separate AC_TransactionEnquiryReply
        /// collection; nothing here keeps the two in step.
        /// </summary>
        public string ReplyContent { get; set; }
        public Nullable<int> AuthorityUserCode { get; set; }
    
        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual ICollection<AC_TransactionEnquiryReply> AC_TransactionEnquiryReply { get; set; }
    }
}
