/*
 * Entity linking one stored file path to a transaction, reachable back through the AC_Transaction
 * navigation property.
 */
namespace DAL.AdminComm
{
    public class AC_TransactionFile
    {
        public int TransactionFileCode { get; set; }
        public int TransactionCode { get; set; }
        public string FilePath { get; set; }
    
        public virtual AC_Transaction AC_Transaction { get; set; }
    }
}
