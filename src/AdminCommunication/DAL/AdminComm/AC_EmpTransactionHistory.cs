/*
 * Records one step in an employee transaction's history: the status set, who made the change and
 * when, an optional recipient, a comment, visibility, step number and receipt details. Everything
 * after ChangeDateHijri except Comment is nullable and may stay empty.
 */
namespace DAL.AdminComm
{
    using System;
    
    public partial class AC_EmpTransactionHistory
    {
        public int EmpTransactionHistoryCode { get; set; }
        public int EmpTransactionCode { get; set; }
        public int EmpTransactionStatusCode { get; set; }
        public int FromUserCode { get; set; }
        public System.DateTime ChangeDate { get; set; }
        public string ChangeDateHijri { get; set; }
        /// <summary>
        /// Nullable, so a history step may have no receiving user, unlike the required
        /// FromUserCode.
        /// </summary>
        public Nullable<int> ToUserCode { get; set; }
        public string Comment { get; set; }
        public Nullable<bool> IsVisible { get; set; }
        /// <summary>
        /// Nullable int, while AC_TrackDetail.StepNumber is a required int; nothing here ties the
        /// two together.
        /// </summary>
        public Nullable<int> StepNumber { get; set; }
        public Nullable<bool> IsRecieved { get; set; }
        public Nullable<System.DateTime> ReceivingDate { get; set; }
        public string ReceivingDateHijri { get; set; }
    
        public virtual AC_EmpTransaction AC_EmpTransaction { get; set; }
        public virtual AC_EmpTransactionStatus AC_EmpTransactionStatus { get; set; }
        public virtual SecurityUser SecurityUserFrom { get; set; }
        public virtual SecurityUser SecurityUserTo { get; set; }
    }
}
