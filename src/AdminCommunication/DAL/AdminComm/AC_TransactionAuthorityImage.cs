/*
 * Records an image of a transaction sent to an authority, with an optional action type and the
 * send and receive times and users.
 */
namespace DAL.AdminComm
{
    using System;
    
    public partial class AC_TransactionAuthorityImage
    {
        public int TransactionAuthorityImageCode { get; set; }
        public int TransactionCode { get; set; }
        public int AuthorityCode { get; set; }
        public Nullable<int> ActionTypeCode { get; set; }
        /// <summary>
        /// All send and receive fields are nullable, so a row can exist before it is sent or
        /// received.
        /// </summary>
        public Nullable<System.DateTime> SendImageDate { get; set; }
        public Nullable<int> SendImageBy { get; set; }
        public Nullable<System.DateTime> ReceivingDate { get; set; }
        public Nullable<int> ReceivingBy { get; set; }
    
        public virtual AC_ActionType AC_ActionType { get; set; }
        public virtual AC_Authority AC_Authority { get; set; }
        public virtual AC_Transaction AC_Transaction { get; set; }
        /// <summary>
        /// A single SecurityUser link, though the row holds two user codes, SendImageBy and
        /// ReceivingBy.
        /// </summary>
        public virtual SecurityUser SecurityUser { get; set; }
    }
}
