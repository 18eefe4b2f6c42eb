/*
 * Describes one action type: a numeric code, two name strings and a NeedReply flag, plus the
 * transaction-authority, reply and authority-image records that refer to it.
 */
namespace DAL.AdminComm
{
    using System.Collections.Generic;
    
    public partial class AC_ActionType
    {
        /// <summary>
        /// Starts each collection as an empty HashSet, so callers can add or enumerate without a
        /// null check, though a setter can still replace it with null.
        /// </summary>
        public AC_ActionType()
        {
            this.AC_TransactionAuthority = new HashSet<AC_TransactionAuthority>();
            this.AC_TransactionReply = new HashSet<AC_TransactionReply>();
            this.AC_TransactionAuthorityImage = new HashSet<AC_TransactionAuthorityImage>();
        }
    
        public int ActionTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// A new instance starts with NeedReply false, the bool default, until it is set.
        /// </summary>
        public bool NeedReply { get; set; }
    
        public virtual ICollection<AC_TransactionAuthority> AC_TransactionAuthority { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionReply { get; set; }
        public virtual ICollection<AC_TransactionAuthorityImage> AC_TransactionAuthorityImage { get; set; }
    }
}
