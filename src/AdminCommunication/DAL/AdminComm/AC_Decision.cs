/*
 * Describes one decision: its dates (each a DateTime plus a parallel string), subject, body, type,
 * serials, year, location, issuing authority and draft flag. It also holds its
 * recipient-authority, file and location collections. Creation fields are required, while the
 * modification fields are nullable and stay null until set. Nothing here keeps the code fields in
 * step with their navigation objects.
 */
namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;
    
    public partial class AC_Decision
    {
        /// <summary>
        /// Fills the three collections with empty HashSets, so a new decision has no recipients,
        /// files or locations until some are added.
        /// </summary>
        public AC_Decision()
        {
            this.AC_DecisionAuthority = new HashSet<AC_DecisionAuthority>();
            this.AC_DecisionFile = new HashSet<AC_DecisionFile>();
            this.DecisionLocations = new HashSet<AC_DecisionLocation>();
        }
    
        public int DecisionCode { get; set; }
        public System.DateTime DecisionDate { get; set; }
        /// <summary>
        /// A free string kept beside DecisionDate; nothing here derives one from the other or
        /// checks that they agree.
        /// </summary>
        public string DecisionDateHijri { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public int DecisionTypeCode { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        /// <summary>
        /// A byte holds only 0–255, so a full four-digit year such as 2024 cannot be stored here.
        /// </summary>
        public byte DecisionYear { get; set; }
        public string DecisionTypeSerial { get; set; }
        public string DecisionSerial { get; set; }
        /// <summary>
        /// This single location code sits alongside DecisionLocation and the DecisionLocations
        /// collection, so a decision has one primary location and possibly many listed ones.
        /// </summary>
        public byte LocationCode { get; set; }
        public int AuthorityCode { get; set; }
        /// <summary>
        /// A new decision has IsDraft false, the bool default, unless the caller sets it.
        /// </summary>
        public bool IsDraft { get; set; }
    
        public virtual AC_DecisionType AC_DecisionType { get; set; }
        public virtual SecurityUser CreatedUser { get; set; }
        public virtual SecurityUser ModifiedUser { get; set; }
        public virtual ICollection<AC_DecisionAuthority> AC_DecisionAuthority { get; set; }
        public virtual ICollection<AC_DecisionFile> AC_DecisionFile { get; set; }
        public virtual Location DecisionLocation { get; set; }
        public virtual AC_Authority AC_Authority { get; set; }
        public virtual ICollection<AC_DecisionLocation> DecisionLocations { get; set; }
    }
}
