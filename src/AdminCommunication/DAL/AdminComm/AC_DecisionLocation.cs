/*
 * Joins one decision to one location by their codes, letting a decision list many locations.
 */
namespace DAL.AdminComm
{
    public partial class AC_DecisionLocation
    {
        public int DecisionLocationCode { get; set; }
        public byte LocationCode { get; set; }
        public int DecisionCode { get; set; }
    
        public virtual AC_Decision AC_Decision { get; set; }
        public virtual Location Location { get; set; }
    }
}
