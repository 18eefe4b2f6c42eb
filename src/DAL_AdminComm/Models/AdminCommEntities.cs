/*
 * Entity Framework database-first context exposing the AdminComm tables as DbSets and wrapping the
 * GetPendingTransaction function import. It is built either from a raw SQL connection string,
 * wrapped into an entity connection string that reads the model from embedded resources, or from
 * the named configuration entry. Only the connection-string constructor turns off lazy loading and
 * automatic change detection, so code written against one constructor may behave differently under
 * the other.
 */
namespace DAL.AdminComm
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public class AdminCommEntities : DbContext
    {
        public AdminCommEntities(string connectionString)
            : base(string.Format("metadata=res://DAL.AdminComm;provider=System.Data.SqlClient;provider connection string='{0}'", connectionString))
        {
            // With lazy loading off, navigation properties on queried entities stay null or empty
            // unless loaded with Include or explicit loading.
            this.Configuration.LazyLoadingEnabled = false;
            // With automatic change detection off, SaveChanges does not notice edits to tracked
            // entities unless DetectChanges is called or the entry state is set, so update code
            // must mark its changes.
            this.Configuration.AutoDetectChangesEnabled = false;
        }
        /// <summary>
        /// Reads the connection named AdminCommEntities from configuration and keeps EF's defaults,
        /// leaving lazy loading and automatic change detection on.
        /// </summary>
        public AdminCommEntities()
            : base("name=AdminCommEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // This method runs only when EF would build the model from code conventions, as with a
            // connection string carrying no metadata; throwing turns that case into an error
            // instead of a different model.
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// The DbContext base constructor assigns these DbSet properties, so each is non-null on a
        /// constructed context and queries or tracks one entity type.
        /// </summary>
        public virtual DbSet<AC_ActionType> AC_ActionType { get; set; }
        public virtual DbSet<AC_PriorityDegree> AC_PriorityDegree { get; set; }
        public virtual DbSet<AC_TransactionType> AC_TransactionType { get; set; }
        public virtual DbSet<AC_Transaction> AC_Transaction { get; set; }
        public virtual DbSet<AC_TransactionAuthority> AC_TransactionAuthority { get; set; }
        public virtual DbSet<AC_TransactionFile> AC_TransactionFile { get; set; }
        public virtual DbSet<AC_TransactionHistory> AC_TransactionHistory { get; set; }
        public virtual DbSet<AC_TransactionStatus> AC_TransactionStatus { get; set; }
        public virtual DbSet<AC_Authority> AC_Authority { get; set; }
        public virtual DbSet<SecurityUser> SecurityUsers { get; set; }
        public virtual DbSet<AC_TransactionReply> AC_TransactionReply { get; set; }
        public virtual DbSet<AC_TransactionReplyFile> AC_TransactionReplyFile { get; set; }
        public virtual DbSet<AC_Decision> AC_Decision { get; set; }
        public virtual DbSet<AC_DecisionAuthority> AC_DecisionAuthority { get; set; }
        public virtual DbSet<AC_DecisionFile> AC_DecisionFile { get; set; }
        public virtual DbSet<AC_DecisionType> AC_DecisionType { get; set; }
        public virtual DbSet<Location> Locations { get; set; }
        public virtual DbSet<Employee> Employees { get; set; }
        public virtual DbSet<SecurityUserLocation> SecurityUserLocations { get; set; }
        public virtual DbSet<AC_SecurityUserExportAuthority> AC_SecurityUserExportAuthority { get; set; }
        public virtual DbSet<UserType> UserTypes { get; set; }
        public virtual DbSet<AC_SecurityUserLevel> AC_SecurityUserLevel { get; set; }
        public virtual DbSet<AC_SecurityUserTransType> AC_SecurityUserTransType { get; set; }
        public virtual DbSet<AC_SecurityGroupExportAuthority> AC_SecurityGroupExportAuthority { get; set; }
        public virtual DbSet<AC_SecurityGroupLevel> AC_SecurityGroupLevel { get; set; }
        public virtual DbSet<AC_SecurityGroupTransType> AC_SecurityGroupTransType { get; set; }
        public virtual DbSet<AC_EmployeeTrack> AC_EmployeeTrack { get; set; }
        public virtual DbSet<AC_Track> AC_Track { get; set; }
        public virtual DbSet<AC_TrackDetail> AC_TrackDetail { get; set; }
        public virtual DbSet<AC_EmpTransaction> AC_EmpTransaction { get; set; }
        public virtual DbSet<AC_EmpTransactionFile> AC_EmpTransactionFile { get; set; }
        public virtual DbSet<AC_EmpTransactionHistory> AC_EmpTransactionHistory { get; set; }
        public virtual DbSet<AC_EmpTransactionStatus> AC_EmpTransactionStatus { get; set; }
        public virtual DbSet<AuditData> AuditDatas { get; set; }
        public virtual DbSet<Notification> Notifications { get; set; }
        public virtual DbSet<NotificationUser> NotificationUsers { get; set; }
        public virtual DbSet<EmailTemplateType> EmailTemplateTypes { get; set; }
        public virtual DbSet<AC_TransactionNotes> AC_TransactionNotes { get; set; }
        public virtual DbSet<AC_TransactionLocation> AC_TransactionLocation { get; set; }
        public virtual DbSet<AC_AuthorityDelegation> AC_AuthorityDelegation { get; set; }
        public virtual DbSet<AC_DecisionLocation> AC_DecisionLocation { get; set; }
        public virtual DbSet<EmailTemplate> EmailTemplate { get; set; }
        public virtual DbSet<AC_TransactionTemplate> AC_TransactionTemplate { get; set; }
        public virtual DbSet<AC_SecurityUserTemplate> AC_SecurityUserTemplate { get; set; }
        public virtual DbSet<AC_TransactionRelated> AC_TransactionRelated { get; set; }
        public virtual DbSet<AC_TransactionEnquiryReply> AC_TransactionEnquiryReply { get; set; }
        public virtual DbSet<AC_TransactionEnquiry> AC_TransactionEnquiry { get; set; }
        public virtual DbSet<AC_TransactionCategory> AC_TransactionCategory { get; set; }
        public virtual DbSet<SecurityUserAuthority> SecurityUserAuthorities { get; set; }
        public virtual DbSet<AC_TransactionAuthorityImage> AC_TransactionAuthorityImage { get; set; }
        public virtual DbSet<Section> Sections { get; set; }
        public virtual DbSet<AC_SecurityGroupTemplate> AC_SecurityGroupTemplate { get; set; }
        public virtual DbSet<SecurityUserAuthorityHistory> SecurityUserAuthorityHistories { get; set; }
    
        /// <summary>
        /// Executes the GetPendingTransaction function import and returns its nullable int results;
        /// an ObjectResult can be enumerated only once, so callers should materialise it if they
        /// need the rows twice.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> GetPendingTransaction(Nullable<int> authorityExportCode)
        {
            // A null argument still gets a parameter declared as int with no value, so the
            // function receives NULL rather than the call failing for want of a type.
            var authorityExportCodeParameter = authorityExportCode.HasValue ?
                new ObjectParameter("AuthorityExportCode", authorityExportCode) :
                new ObjectParameter("AuthorityExportCode", typeof(int));
    
            // DbContext has no function-import API, so the call goes through the underlying
            // ObjectContext obtained via IObjectContextAdapter.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("GetPendingTransaction", authorityExportCodeParameter);
        }
    }
}
