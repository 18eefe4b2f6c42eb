/*
 * Entity for an email template with subject, body and message template text, grouped under an
 * EmailTemplateType; the subject append, general type and job type codes are optional.
 */
namespace DAL.AdminComm
{
    using System;
    
    public class EmailTemplate
    {
        public int EmailTemplateCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int EmailTemplateTypeCode { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsDefault { get; set; }
        public Nullable<int> SubjectAppendCode { get; set; }
        public Nullable<byte> GeneralTypeCode { get; set; }
        public Nullable<int> JobTypeCode { get; set; }
        public string MessageTemplate { get; set; }
    
        public virtual EmailTemplateType EmailTemplateType { get; set; }
    }
}
