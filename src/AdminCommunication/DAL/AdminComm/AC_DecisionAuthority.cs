/*
 * Links one decision to one receiving authority and records whether, by whom and when it was
 * received. All receipt fields are nullable until receipt is recorded.
 */
namespace DAL.AdminComm
{
    using System;
    
    public partial class AC_DecisionAuthority
    {
        public int DecisionAuthorityCode { get; set; }
        public int DecisionCode { get; set; }
        public int AuthorityCode { get; set; }
        /// <summary>
        /// Nullable bool with three states: null, false and true, so an unset value differs from an
        /// explicit false.
        /// </summary>
        public Nullable<bool> IsRecieved { get; set; }
        public Nullable<int> RecievedBy { get; set; }
        public Nullable<System.DateTime> ReceivingDate { get; set; }
        public string ReceivingDateHijri { get; set; }
    
        public virtual AC_Authority AC_Authority { get; set; }
        public virtual AC_Decision AC_Decision { get; set; }
        public virtual SecurityUser RecievedUser { get; set; }
    }
}
