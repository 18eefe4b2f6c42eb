namespace DAL.AdminComm.Tests
{
    using System;
    using System.Data.Entity;
    using System.IO;
    using SqlServerStandIn;

    // The data that a test class shares, saved once in a fresh SQLite file through the SQL Server stand-in.
    public class AdminCommFixture : IDisposable
    {
        /// <summary>
        /// A new Guid per fixture instance gives each fixture its own file, so two test classes do
        /// not share rows.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        static AdminCommFixture()
        {
            // Runs once, before any instance, because EF6 accepts a code configuration only before
            // its first context is used.
            DbConfiguration.SetConfiguration(new SqlServerStandInConfiguration());
        }

        public AdminCommFixture()
        {
            Location = new Location { LocationCode = 1, Name = "Head office" };
            Section = new Section { SectionCode = "S1", Name = "Archive" };
            UserType = new UserType { Name = "Clerk" };
            Employee = new Employee { Name = "Employee", Location = Location, Section = Section };
            Clerk = new SecurityUser { UserName = "clerk", Employee = Employee, UserType = UserType };
            Manager = new SecurityUser { UserName = "manager", UserType = UserType };
            // The authorities reuse the Location instance that Employee holds, so the graph has
            // one location row, not four.
            AuthorityA = new AC_Authority { Name = "Finance", AC_LocationAuthority = Location };
            AuthorityB = new AC_Authority { Name = "Legal", AC_LocationAuthority = Location };
            AuthorityC = new AC_Authority { Name = "Audit", AC_LocationAuthority = Location };
            Status = new AC_TransactionStatus { Name = "Sent" };
            Priority = new AC_PriorityDegree { Name = "Normal" };
            ActionType = new AC_ActionType { Name = "For action" };
            TemplateType = new EmailTemplateType { Name = "Letter" };
            Template = new AC_TransactionTemplate { Name = "Letter", EmailTemplateType = TemplateType };
            TransactionType = new AC_TransactionType { Name = "Leave" };
            using (var context = Open())
            {
                // Only the roots are added, since adding an entity also adds every unattached
                // entity it reaches: Employee, Location, Section, UserType and TemplateType enter
                // through Clerk, the authorities and Template.
                foreach (var entity in new object[] { Clerk, Manager, AuthorityA, AuthorityB, AuthorityC, Status, Priority, ActionType, Template, TransactionType })
                {
                    context.Set(entity.GetType()).Add(entity);
                }
                // The first use creates the database file, and after saving, the generated keys
                // are written back into these objects for NewTransaction and the tests to read.
                context.SaveChanges();
            }
        }

        public string ConnectionString { get { return "Data Source=" + path; } }
        public Location Location { get; private set; }
        public Section Section { get; private set; }
        public UserType UserType { get; private set; }
        public Employee Employee { get; private set; }
        public SecurityUser Clerk { get; private set; }
        public SecurityUser Manager { get; private set; }
        public AC_Authority AuthorityA { get; private set; }
        public AC_Authority AuthorityB { get; private set; }
        public AC_Authority AuthorityC { get; private set; }
        public AC_TransactionStatus Status { get; private set; }
        public AC_PriorityDegree Priority { get; private set; }
        public AC_ActionType ActionType { get; private set; }
        public EmailTemplateType TemplateType { get; private set; }
        public AC_TransactionTemplate Template { get; private set; }
        public AC_TransactionType TransactionType { get; private set; }

        public AdminCommEntities Open()
        {
            return new AdminCommEntities(ConnectionString);
        }

        // A transaction with its required references: created by the clerk, released by authority A.
        public AC_Transaction NewTransaction(string subject)
        {
            // Foreign keys are set as codes, not navigations, because adding a detached fixture
            // object to a new context would mark it Added and insert a copy.
            return new AC_Transaction
            {
                Subject = subject,
                PriorityDegreeCode = Priority.PriorityDegreeCode,
                TransactionStatusCode = Status.TransactionStatusCode,
                AuthorityCode = AuthorityA.AuthorityCode,
                CreatedBy = Clerk.SecurityUserCode,
                LocationCode = Location.LocationCode,
            };
        }

        public void Dispose()
        {
            using (var context = Open())
            {
                context.Database.Delete();
            }
        }
    }
}
