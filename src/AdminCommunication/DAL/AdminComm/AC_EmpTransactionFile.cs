/*
 * Links one stored file path to the employee transaction identified by EmpTransactionCode.
 */
namespace DAL.AdminComm
{
    public partial class AC_EmpTransactionFile
    {
        public int EmpTransactionFileCode { get; set; }
        public int EmpTransactionCode { get; set; }
        public string FilePath { get; set; }
    
        public virtual AC_EmpTransaction AC_EmpTransaction { get; set; }
    }
}
