/*
 * Describes an employee-transaction status: a code, two names and a display color string. It also
 * holds the transactions currently in that status and the history rows that recorded it.
 */
namespace DAL.AdminComm
{
    using System.Collections.Generic;
    
    public partial class AC_EmpTransactionStatus
    {
        public AC_EmpTransactionStatus()
        {
            this.AC_EmpTransaction = new HashSet<AC_EmpTransaction>();
            this.AC_EmpTransactionHistory = new HashSet<AC_EmpTransactionHistory>();
        }
    
        public int EmpTransactionStatusCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// A plain string; no format is checked or parsed here.
        /// </summary>
        public string StatusColor { get; set; }
    
        public virtual ICollection<AC_EmpTransaction> AC_EmpTransaction { get; set; }
        public virtual ICollection<AC_EmpTransactionHistory> AC_EmpTransactionHistory { get; set; }
    }
}
