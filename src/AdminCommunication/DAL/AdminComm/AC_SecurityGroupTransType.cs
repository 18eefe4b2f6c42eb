/*
 * Links a security group code to a transaction type it may use.
 */
namespace DAL.AdminComm
{
    public partial class AC_SecurityGroupTransType
    {
        public int SecurityGroupTransTypeCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public int TransactionTypeCode { get; set; }
    
        public virtual AC_TransactionType AC_TransactionType { get; set; }
    }
}
