/*
 * Links a security group code to a transaction template code and an email template type code.
 */
namespace DAL.AdminComm
{
    public partial class AC_SecurityGroupTemplate
    {
        public int SecurityGroupTemplateCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public int TransactionTemplateCode { get; set; }
        public int EmailTemplateTypeCode { get; set; }
    }
}
