/*
 * Links a security group code to a user type.
 */
namespace DAL.AdminComm
{
    public partial class AC_SecurityGroupLevel
    {
        public int SecurityGroupLevelCode { get; set; }
        public int SecurityGroupCode { get; set; }
        public int UserTypeCode { get; set; }
    
        public virtual UserType UserType { get; set; }
    }
}
