/*
 * Assigns one employee, for one transaction type, an optional track.
 */
namespace DAL.AdminComm
{
    using System;
    
    public partial class AC_EmployeeTrack
    {
        public int EmployeeTrackCode { get; set; }
        public int EmployeeCode { get; set; }
        public int TransactionTypeCode { get; set; }
        /// <summary>
        /// Nullable, so an employee may be linked to a transaction type with no track.
        /// </summary>
        public Nullable<int> TrackCode { get; set; }
    
        public virtual AC_Track AC_Track { get; set; }
        public virtual AC_TransactionType AC_TransactionType { get; set; }
        public virtual Employee Employee { get; set; }
    }
}
