/*
 * Saves an administrative decision and an employee request, each with its child rows, through one
 * context and reads it back through another with every navigation included. As in the fixture,
 * rows the fixture owns are referred to by key, while new rows such as the decision type, the
 * track and the request status enter by navigation. The expected names trace to the fixture:
 * AuthorityA is Finance, the Clerk and Manager users are clerk and manager, and the location is
 * Head office.
 */
namespace DAL.AdminComm.Tests
{
    using System.Data.Entity;
    using System.Linq;
    using Xunit;

    public class DecisionAndRequestTests : IClassFixture<AdminCommFixture>
    {
        private readonly AdminCommFixture fixture;

        public DecisionAndRequestTests(AdminCommFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void DecisionIsReadBackWithItsAuthoritiesFilesAndLocations()
        {
            // AC_DecisionType is a new object reached by navigation, so it is inserted before the
            // decision and its key is set on the decision.
            var decision = new AC_Decision
            {
                Subject = "Working hours",
                AC_DecisionType = new AC_DecisionType { Name = "Circular" },
                AuthorityCode = fixture.AuthorityA.AuthorityCode,
                CreatedBy = fixture.Clerk.SecurityUserCode,
                ModifiedBy = fixture.Manager.SecurityUserCode,
                LocationCode = fixture.Location.LocationCode,
            };
            decision.AC_DecisionAuthority.Add(new AC_DecisionAuthority { AuthorityCode = fixture.AuthorityB.AuthorityCode, RecievedBy = fixture.Manager.SecurityUserCode });
            decision.AC_DecisionFile.Add(new AC_DecisionFile { FilePath = "decision.pdf" });
            // DecisionLocations is the collection of location rows, distinct from the single
            // DecisionLocation reference that LocationCode fills.
            decision.DecisionLocations.Add(new AC_DecisionLocation { LocationCode = fixture.Location.LocationCode });
            using (var context = fixture.Open())
            {
                context.AC_Decision.Add(decision);
                context.SaveChanges();
            }

            using (var context = fixture.Open())
            {
                // Both location navigations are included: DecisionLocation for the decision's own
                // location, and DecisionLocations with Location for the child rows.
                var saved = context.AC_Decision.Include(d => d.AC_DecisionType).Include(d => d.AC_Authority).Include(d => d.CreatedUser).Include(d => d.ModifiedUser)
                    .Include(d => d.DecisionLocation).Include(d => d.AC_DecisionAuthority.Select(a => a.AC_Authority)).Include(d => d.AC_DecisionAuthority.Select(a => a.RecievedUser))
                    .Include(d => d.AC_DecisionFile).Include(d => d.DecisionLocations.Select(l => l.Location))
                    .Single(d => d.DecisionCode == decision.DecisionCode);
                // Traced: type Circular, authority AuthorityA Finance, created by Clerk, modified
                // by Manager, location Head office.
                Assert.Equal(new[] { "Circular", "Finance", "clerk", "manager", "Head office" },
                    new[] { saved.AC_DecisionType.Name, saved.AC_Authority.Name, saved.CreatedUser.UserName, saved.ModifiedUser.UserName, saved.DecisionLocation.Name });
                var recipient = Assert.Single(saved.AC_DecisionAuthority);
                // The recipient is AuthorityB, named Legal, received by Manager.
                Assert.Equal(new[] { "Legal", "manager" }, new[] { recipient.AC_Authority.Name, recipient.RecievedUser.UserName });
                Assert.Equal("decision.pdf", Assert.Single(saved.AC_DecisionFile).FilePath);
                Assert.Equal("Head office", Assert.Single(saved.DecisionLocations).Location.Name);
            }
        }

        [Fact]
        public void EmployeeRequestIsReadBackWithItsTrackFilesAndHistory()
        {
            // The track and its child rows are inserted through request.AC_Track, and its detail
            // and employee rows point at fixture rows by key.
            var track = new AC_Track { Name = "Leave approval", TransactionTypeCode = fixture.TransactionType.TransactionTypeCode };
            track.AC_TrackDetail.Add(new AC_TrackDetail { UserTypeCode = fixture.UserType.UserTypeCode, StepNumber = 1 });
            // The employee track repeats the fixture's transaction type key, the same one the
            // request uses.
            track.AC_EmployeeTrack.Add(new AC_EmployeeTrack { EmployeeCode = fixture.Employee.EmployeeCode, TransactionTypeCode = fixture.TransactionType.TransactionTypeCode });
            // One status object serves both the request and its history, so one row is stored and
            // both keys point at it.
            var status = new AC_EmpTransactionStatus { Name = "Submitted" };
            var request = new AC_EmpTransaction
            {
                Subject = "Annual leave",
                LocationCode = fixture.Location.LocationCode,
                EmployeeCode = fixture.Employee.EmployeeCode,
                TransactionTypeCode = fixture.TransactionType.TransactionTypeCode,
                PriorityDegreeCode = fixture.Priority.PriorityDegreeCode,
                AC_EmpTransactionStatus = status,
                UserTypeCode = fixture.UserType.UserTypeCode,
                AC_Track = track,
                CreatedBy = fixture.Clerk.SecurityUserCode,
                ModifiedBy = fixture.Manager.SecurityUserCode,
            };
            request.AC_EmpTransactionFile.Add(new AC_EmpTransactionFile { FilePath = "leave.pdf" });
            request.AC_EmpTransactionHistory.Add(new AC_EmpTransactionHistory { AC_EmpTransactionStatus = status, FromUserCode = fixture.Clerk.SecurityUserCode, ToUserCode = fixture.Manager.SecurityUserCode });
            using (var context = fixture.Open())
            {
                context.AC_EmpTransaction.Add(request);
                context.SaveChanges();
            }

            using (var context = fixture.Open())
            {
                // The AC_Track.AC_TrackDetail path follows a reference and then a collection,
                // loading the track, its details and their user types in one Include.
                var saved = context.AC_EmpTransaction.Include(r => r.Employee).Include(r => r.AC_EmpTransactionStatus).Include(r => r.AC_PriorityDegree)
                    .Include(r => r.AC_TransactionType).Include(r => r.UserType).Include(r => r.Location).Include(r => r.SecurityUserCreate).Include(r => r.SecurityUserModify)
                    .Include(r => r.AC_Track.AC_TrackDetail.Select(d => d.UserType)).Include(r => r.AC_Track.AC_EmployeeTrack.Select(e => e.Employee))
                    .Include(r => r.AC_EmpTransactionFile).Include(r => r.AC_EmpTransactionHistory.Select(h => h.SecurityUserFrom))
                    .Include(r => r.AC_EmpTransactionHistory.Select(h => h.SecurityUserTo)).Include(r => r.AC_EmpTransactionHistory.Select(h => h.AC_EmpTransactionStatus))
                    .Single(r => r.EmpTransactionCode == request.EmpTransactionCode);
                // Expected: employee Employee, status Submitted, priority Normal, transaction type
                // Leave, user type Clerk, location Head office, creator clerk, modifier manager,
                // track Leave approval.
                Assert.Equal(new[] { "Employee", "Submitted", "Normal", "Leave", "Clerk", "Head office", "clerk", "manager", "Leave approval" },
                    new[] { saved.Employee.Name, saved.AC_EmpTransactionStatus.Name, saved.AC_PriorityDegree.Name, saved.AC_TransactionType.Name, saved.UserType.Name,
                        saved.Location.Name, saved.SecurityUserCreate.UserName, saved.SecurityUserModify.UserName, saved.AC_Track.Name });
                Assert.Equal("Clerk", Assert.Single(saved.AC_Track.AC_TrackDetail).UserType.Name);
                Assert.Equal("Employee", Assert.Single(saved.AC_Track.AC_EmployeeTrack).Employee.Name);
                Assert.Equal("leave.pdf", Assert.Single(saved.AC_EmpTransactionFile).FilePath);
                var history = Assert.Single(saved.AC_EmpTransactionHistory);
                // The history runs from Clerk to Manager and shares the Submitted status row with
                // the request.
                Assert.Equal(new[] { "clerk", "manager", "Submitted" }, new[] { history.SecurityUserFrom.UserName, history.SecurityUserTo.UserName, history.AC_EmpTransactionStatus.Name });
            }
        }
    }
}
