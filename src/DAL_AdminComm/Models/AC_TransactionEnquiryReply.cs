/*
 * Entity Framework entity for one reply to a transaction enquiry, holding the reply text, the user
 * codes and the creation and modification times, with the parent enquiry reachable through the
 * AC_TransactionEnquiry navigation property.
 */
namespace DAL.AdminComm
{
    using System;
    
    public class AC_TransactionEnquiryReply
    {
        public int TransEnquiryReplyId { get; set; }
        public int TransactionEnquiryId { get; set; }
        public string ReplyContent { get; set; }
        public int UserCode { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        /// <summary>
        /// The modification fields are nullable, unlike the required creation fields, so a reply
        /// can exist without ever having been edited.
        /// </summary>
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
    
        public virtual AC_TransactionEnquiry AC_TransactionEnquiry { get; set; }
    }
}
