/*
 * Lookup entity for transaction statuses with English and Arabic names, a colour string and a
 * visibility flag; transactions, history entries and replies each point back to a status through
 * the three collections.
 */
namespace DAL.AdminComm
{
    using System.Collections.Generic;
    
    public class AC_TransactionStatus
    {
        /// <summary>
        /// Empty HashSets let callers add related rows to a new status without null checks.
        /// </summary>
        public AC_TransactionStatus()
        {
            this.AC_Transaction = new HashSet<AC_Transaction>();
            this.AC_TransactionHistory = new HashSet<AC_TransactionHistory>();
            this.AC_TransactionReply = new HashSet<AC_TransactionReply>();
        }
    
        public int TransactionStatusCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string StatusColor { get; set; }
        public bool IsVisible { get; set; }
    
        public virtual ICollection<AC_Transaction> AC_Transaction { get; set; }
        public virtual ICollection<AC_TransactionHistory> AC_TransactionHistory { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionReply { get; set; }
    }
}
