/*
 * Entity linking one stored file path to a transaction reply, mirroring AC_TransactionFile on the
 * transaction side.
 */
namespace DAL.AdminComm
{
    public class AC_TransactionReplyFile
    {
        public int TransactionReplyFileCode { get; set; }
        public int TransactionReplyCode { get; set; }
        public string FilePath { get; set; }
    
        public virtual AC_TransactionReply AC_TransactionReply { get; set; }
    }
}
