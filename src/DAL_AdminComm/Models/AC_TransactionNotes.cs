/*
 * Entity for a free-text note attached to a transaction, with the author reachable as SecurityUser
 * and the creation time kept both as a DateTime and as a separate string.
 */
namespace DAL.AdminComm
{
    using System;
    
    public class AC_TransactionNotes
    {
        public int TransactionNoteCode { get; set; }
        public int TransactionCode { get; set; }
        public string Note { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
    
        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual SecurityUser SecurityUser { get; set; }
    }
}
