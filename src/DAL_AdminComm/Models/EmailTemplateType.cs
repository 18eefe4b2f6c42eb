/*
 * Lookup entity for email template types, carrying names, an IsEditable flag, an application
 * module code, an optional request type code and a HaveUserAccount flag; notifications, email
 * templates, transaction templates and per-user template links each reference a type through its
 * collections.
 */
namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;
    
    public class EmailTemplateType
    {
        /// <summary>
        /// All four collections start as empty HashSets, so a new type can take related rows
        /// without null checks.
        /// </summary>
        public EmailTemplateType()
        {
            Notifications = new HashSet<Notification>();
            this.EmailTemplate = new HashSet<EmailTemplate>();
            this.AC_TransactionTemplate = new HashSet<AC_TransactionTemplate>();
            this.AC_SecurityUserTemplate = new HashSet<AC_SecurityUserTemplate>();
        }
    
        public int EmailTemplateTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsEditable { get; set; }
        public int AppModuleCode { get; set; }
        public Nullable<int> RequestTypeCode { get; set; }
        public bool HaveUserAccount { get; set; }
    
        public virtual ICollection<Notification> Notifications { get; set; }
        public virtual ICollection<EmailTemplate> EmailTemplate { get; set; }
        public virtual ICollection<AC_TransactionTemplate> AC_TransactionTemplate { get; set; }
        public virtual ICollection<AC_SecurityUserTemplate> AC_SecurityUserTemplate { get; set; }
    }
}
