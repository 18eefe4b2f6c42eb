/*
 * Links one stored file path to the decision identified by DecisionCode.
 */
namespace DAL.AdminComm
{
    public partial class AC_DecisionFile
    {
        public int DecisionFileCode { get; set; }
        public int DecisionCode { get; set; }
        public string FilePath { get; set; }
    
        public virtual AC_Decision AC_Decision { get; set; }
    }
}
