/*
 * Joins a transaction to one recipient authority and records receipt, the action type asked for
 * and whether a reply is needed.
 */
namespace DAL.AdminComm
{
    using System;
    
    public partial class AC_TransactionAuthority
    {
        public int TransactionAuthorityCode { get; set; }
        public int TransactionCode { get; set; }
        public int AuthorityCode { get; set; }
        /// <summary>
        /// Nullable receipt fields stay null until receipt is recorded; null IsRecieved differs
        /// from false.
        /// </summary>
        public Nullable<bool> IsRecieved { get; set; }
        public Nullable<int> RecievedBy { get; set; }
        public Nullable<System.DateTime> ReceivingDate { get; set; }
        public string ReceivingDateHijri { get; set; }
        /// <summary>
        /// The action type is optional here, and NeedReply is a required bool of its own, separate
        /// from AC_ActionType.NeedReply.
        /// </summary>
        public Nullable<int> ActionTypeCode { get; set; }
        public bool NeedReply { get; set; }
    
        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual AC_Authority AC_Authority { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
        public virtual AC_ActionType AC_ActionType { get; set; }
    }
}
