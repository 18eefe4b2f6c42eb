/*
 * Entity linking two transactions: TransactionCode and TransactionRelatedCode both hold
 * transaction keys, and the two navigation properties of type AC_Transaction expose the linked
 * rows, alongside who created the link and when.
 */
namespace DAL.AdminComm
{
    using System;
    
    public class AC_TransactionRelated
    {
        public int TransactionRelatedID { get; set; }
        public int TransactionCode { get; set; }
        public int TransactionRelatedCode { get; set; }
        public int CreatedBy { get; set; }
        public string CreationDateHijri { get; set; }
        public System.DateTime CreationDate { get; set; }
    
        public virtual AC_Transaction AC_Transaction { get; set; }
        public virtual AC_Transaction AC_Transaction1 { get; set; }
    }
}
