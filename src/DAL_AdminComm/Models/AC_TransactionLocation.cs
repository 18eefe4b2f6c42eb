/*
 * Join entity placing a transaction at a location; LocationCode is a byte, so location keys used
 * here fit in 0 to 255.
 */
namespace DAL.AdminComm
{
    public class AC_TransactionLocation
    {
        public int TransactionLocationCode { get; set; }
        public int TransactionCode { get; set; }
        public byte LocationCode { get; set; }
    
        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual Location Location { get; set; }
    }
}
