/*
 * Describes a priority degree: names, a duration with a unit, a color and optional reminder
 * settings. It also holds the transactions and employee transactions using that priority.
 */
namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;
    
    public partial class AC_PriorityDegree
    {
        public AC_PriorityDegree()
        {
            this.AC_Transaction = new HashSet<AC_Transaction>();
            this.AC_EmpTransaction = new HashSet<AC_EmpTransaction>();
        }
    
        public int PriorityDegreeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Duration is an int and DurationType a byte. Their units and encoding are not defined
        /// here, so both must be read together.
        /// </summary>
        public int Duration { get; set; }
        public byte DurationType { get; set; }
        public string DegreeColor { get; set; }
        /// <summary>
        /// All six reminder fields are nullable, so a priority can carry no reminder settings; null
        /// is distinct from 0.
        /// </summary>
        public Nullable<int> TransactionReminderTime { get; set; }
        public Nullable<int> ReminderTimeDurationType { get; set; }
        public Nullable<int> ReminderTimeDuration { get; set; }
        public Nullable<int> ReminderTypeRepeat { get; set; }
        public Nullable<int> ReminderDurationRepeat { get; set; }
        public Nullable<int> CalculationOfReminderDuration { get; set; }
    
        public virtual ICollection<AC_Transaction> AC_Transaction { get; set; }
        public virtual ICollection<AC_EmpTransaction> AC_EmpTransaction { get; set; }
    }
}
