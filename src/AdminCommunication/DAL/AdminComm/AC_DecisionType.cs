/*
 * Describes a decision type, with a code, two names, a serial string and the decisions of that
 * type. The constructor starts that set empty.
 */
namespace DAL.AdminComm
{
    using System.Collections.Generic;
    
    public partial class AC_DecisionType
    {
        public AC_DecisionType()
        {
            this.AC_Decision = new HashSet<AC_Decision>();
        }
    
        public int DecisionTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// A string serial; AC_Decision also carries its own DecisionTypeSerial, and nothing here
        /// copies one into the other.
        /// </summary>
        public string DecisionTypeSerial { get; set; }
    
        public virtual ICollection<AC_Decision> AC_Decision { get; set; }
    }
}
