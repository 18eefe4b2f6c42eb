/*
 * Entity for a reusable transaction template holding body text and an IsDefault flag, typed by an
 * EmailTemplateType; transactions, replies and per-user template links reference it through the
 * three collections.
 */
namespace DAL.AdminComm
{
    using System.Collections.Generic;
    
    public class AC_TransactionTemplate
    {
        /// <summary>
        /// Collections start empty so a new template can take related rows before any have been
        /// loaded.
        /// </summary>
        public AC_TransactionTemplate()
        {
            this.AC_SecurityUserTemplate = new HashSet<AC_SecurityUserTemplate>();
            this.AC_Transaction = new HashSet<AC_Transaction>();
            this.AC_TransactionReply = new HashSet<AC_TransactionReply>();
        }
    
        public int TransactionTemplateCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int EmailTemplateTypeCode { get; set; }
        public string Body { get; set; }
        public bool IsDefault { get; set; }
    
        public virtual EmailTemplateType EmailTemplateType { get; set; }
        public virtual ICollection<AC_SecurityUserTemplate> AC_SecurityUserTemplate { get; set; }
        public virtual ICollection<AC_Transaction> AC_Transaction { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionReply { get; set; }
    }
}
