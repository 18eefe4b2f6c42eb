/*
 * Entity recording one status change of a transaction: who changed it, when, the resulting status
 * and comment, plus optional reply, authority and receipt details. SecurityUser and AC_Authority
 * each appear as two navigation properties for different roles, so code must choose the property
 * that matches the role it needs.
 */
namespace DAL.AdminComm
{
    using System;
    
    public class AC_TransactionHistory
    {
        public int TransactionHistoryCode { get; set; }
        public int TransactionCode { get; set; }
        public int TransactionStatusCode { get; set; }
        public int ChangedBy { get; set; }
        public System.DateTime ChangeDate { get; set; }
        public string ChangeDateHijri { get; set; }
        public string Comment { get; set; }
        public Nullable<int> TransactionReplyCode { get; set; }
        /// <summary>
        /// The release authority code is a required int, while the export authority code and every
        /// receipt field below are nullable.
        /// </summary>
        public int AuthorityReleaseCode { get; set; }
        public Nullable<int> AuthorityExportCode { get; set; }
        public Nullable<bool> IsRecieved { get; set; }
        public Nullable<int> RecievedBy { get; set; }
        public Nullable<System.DateTime> ReceivingDate { get; set; }
        public string ReceivingDateHijri { get; set; }
    
        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual AC_TransactionStatus AC_TransactionStatus { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
        public virtual AC_TransactionReply AC_TransactionReply { get; set; }
        public virtual AC_Authority AC_AuthorityExport { get; set; }
        public virtual AC_Authority AC_AuthorityRelease { get; set; }
        public virtual SecurityUser ReceiverUser { get; set; }
    }
}
