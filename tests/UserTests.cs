/*
 * xUnit tests that check the AdminComm entity mappings by saving object graphs and reading them
 * back. Both tests share one AdminCommFixture, which supplies reference rows (employee, location,
 * authorities, user type, templates, users) and opens contexts. Each test builds entities in
 * memory and saves them through one context. It then queries through a second context with Include
 * paths, so the values checked come from the database rather than from objects the first context
 * still tracks. The expected names are those the fixture's rows carry, and the assertions compare
 * them across the relationships.
 */
namespace DAL.AdminComm.Tests
{
    using System;
    using System.Data.Entity;
    using System.Linq;
    using Xunit;

    public class UserTests : IClassFixture<AdminCommFixture>
    {
        /// <summary>
        /// xUnit creates this fixture once for the class and passes the same instance into each
        /// test's constructor, so rows from one test stay visible to the other.
        /// </summary>
        private readonly AdminCommFixture fixture;

        public UserTests(AdminCommFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void UserIsReadBackWithItsRightsAndDelegationWithItsAuthoritiesAndUsers()
        {
            // The whole user graph is built before any context exists. Adding the root at the
            // first save also adds every new child reached through its collections, so the
            // children need no Add of their own.
            var user = new SecurityUser { UserName = "reviewer", EmployeeCode = fixture.Employee.EmployeeCode, UserTypeCode = fixture.UserType.UserTypeCode };
            user.SecurityUserLocations.Add(new SecurityUserLocation { LocationCode = fixture.Location.LocationCode });
            var authority = new SecurityUserAuthority { AuthorityCode = fixture.AuthorityA.AuthorityCode, IsDefault = true };
            // The history row is reachable only through the authority, so it is saved as part of
            // the user graph. Its CreatedBy is the manager, which the read-back checks.
            authority.SecurityUserAuthorityHistories.Add(new SecurityUserAuthorityHistory { AuthorityCode = fixture.AuthorityA.AuthorityCode, CreatedBy = fixture.Manager.SecurityUserCode });
            user.SecurityUserAuthorities.Add(authority);
            user.AC_SecurityUserExportAuthority.Add(new AC_SecurityUserExportAuthority { AuthorityCode = fixture.AuthorityB.AuthorityCode });
            user.AC_SecurityUserLevel.Add(new AC_SecurityUserLevel { UserTypeCode = fixture.UserType.UserTypeCode });
            user.AC_SecurityUserTransType.Add(new AC_SecurityUserTransType { TransactionTypeCode = fixture.TransactionType.TransactionTypeCode });
            user.AC_SecurityUserTemplate.Add(new AC_SecurityUserTemplate { TransactionTemplateCode = fixture.Template.TransactionTemplateCode, EmailTemplateTypeCode = fixture.TemplateType.EmailTemplateTypeCode });
            // Creator and modifier are different users, and the delegator is a different authority
            // from the delegated one. That lets the final assertion tell each of the four
            // navigations apart.
            var delegation = new AC_AuthorityDelegation
            {
                AuthorityCode = fixture.AuthorityA.AuthorityCode,
                DelegatorAuthorityCode = fixture.AuthorityB.AuthorityCode,
                CreatedBy = fixture.Clerk.SecurityUserCode,
                ModifiedBy = fixture.Manager.SecurityUserCode,
            };
            using (var context = fixture.Open())
            {
                context.SecurityUsers.Add(user);
                // Group rows belong to no user and are added on their own, all under the literal
                // group code 7. The later Single calls fail if more than one row with that code
                // exists in a set.
                context.AC_SecurityGroupExportAuthority.Add(new AC_SecurityGroupExportAuthority { SecurityGroupCode = 7, AuthorityCode = fixture.AuthorityC.AuthorityCode });
                context.AC_SecurityGroupLevel.Add(new AC_SecurityGroupLevel { SecurityGroupCode = 7, UserTypeCode = fixture.UserType.UserTypeCode });
                context.AC_SecurityGroupTransType.Add(new AC_SecurityGroupTransType { SecurityGroupCode = 7, TransactionTypeCode = fixture.TransactionType.TransactionTypeCode });
                context.AC_SecurityGroupTemplate.Add(new AC_SecurityGroupTemplate { SecurityGroupCode = 7, TransactionTemplateCode = fixture.Template.TransactionTemplateCode, EmailTemplateTypeCode = fixture.TemplateType.EmailTemplateTypeCode });
                context.AC_AuthorityDelegation.Add(delegation);
                // The keys used to look rows up afterwards (user.SecurityUserCode,
                // delegation.DelegationCode) are read from these objects after this save.
                context.SaveChanges();
            }

            // A fresh context has no tracked entities, so every related object below must be
            // loaded by the Include paths.
            using (var context = fixture.Open())
            {
                // For a collection, Include with Select loads the collection and then a reference
                // on each element. Two Includes on the same collection load two different
                // references.
                var saved = context.SecurityUsers.Include(u => u.Employee.Location).Include(u => u.Employee.Section).Include(u => u.UserType)
                    .Include(u => u.SecurityUserLocations.Select(l => l.Location)).Include(u => u.SecurityUserAuthorities.Select(a => a.AC_Authority))
                    .Include(u => u.SecurityUserAuthorities.Select(a => a.SecurityUserAuthorityHistories)).Include(u => u.AC_SecurityUserExportAuthority.Select(a => a.AC_Authority))
                    .Include(u => u.AC_SecurityUserLevel.Select(l => l.UserType)).Include(u => u.AC_SecurityUserTransType.Select(t => t.AC_TransactionType))
                    .Include(u => u.AC_SecurityUserTemplate.Select(t => t.AC_TransactionTemplate)).Include(u => u.AC_SecurityUserTemplate.Select(t => t.EmailTemplateType))
                    .Single(u => u.SecurityUserCode == user.SecurityUserCode);
                // Comparing arrays puts four checks in one assertion, and a failure shows all four
                // values together.
                Assert.Equal(new[] { "Employee", "Head office", "Archive", "Clerk" }, new[] { saved.Employee.Name, saved.Employee.Location.Name, saved.Employee.Section.Name, saved.UserType.Name });
                // Assert.Single fails unless the collection has exactly one element, and returns
                // that element for the next check.
                Assert.Equal("Head office", Assert.Single(saved.SecurityUserLocations).Location.Name);
                var savedAuthority = Assert.Single(saved.SecurityUserAuthorities);
                Assert.Equal("Finance", savedAuthority.AC_Authority.Name);
                Assert.Equal(fixture.Manager.SecurityUserCode, Assert.Single(savedAuthority.SecurityUserAuthorityHistories).CreatedBy);
                Assert.Equal("Legal", Assert.Single(saved.AC_SecurityUserExportAuthority).AC_Authority.Name);
                Assert.Equal("Clerk", Assert.Single(saved.AC_SecurityUserLevel).UserType.Name);
                Assert.Equal("Leave", Assert.Single(saved.AC_SecurityUserTransType).AC_TransactionType.Name);
                var template = Assert.Single(saved.AC_SecurityUserTemplate);
                // The transaction template and the email template type both carry the name
                // "Letter", so both navigations must resolve for the match.
                Assert.Equal(new[] { "Letter", "Letter" }, new[] { template.AC_TransactionTemplate.Name, template.EmailTemplateType.Name });

                Assert.Equal("Audit", context.AC_SecurityGroupExportAuthority.Include(g => g.AC_Authority).Single(g => g.SecurityGroupCode == 7).AC_Authority.Name);
                Assert.Equal("Clerk", context.AC_SecurityGroupLevel.Include(g => g.UserType).Single(g => g.SecurityGroupCode == 7).UserType.Name);
                Assert.Equal("Leave", context.AC_SecurityGroupTransType.Include(g => g.AC_TransactionType).Single(g => g.SecurityGroupCode == 7).AC_TransactionType.Name);
                // No Include here: only the stored template key is compared with the fixture's
                // key.
                Assert.Equal(fixture.Template.TransactionTemplateCode, context.AC_SecurityGroupTemplate.Single(g => g.SecurityGroupCode == 7).TransactionTemplateCode);

                var savedDelegation = context.AC_AuthorityDelegation.Include(d => d.AC_Authority).Include(d => d.AC_AuthorityDelegator).Include(d => d.CreatorUser).Include(d => d.ModifierUser)
                    .Single(d => d.DelegationCode == delegation.DelegationCode);
                // User names are lower-case ("clerk", "manager"), unlike the user-type name
                // "Clerk" checked earlier.
                Assert.Equal(new[] { "Finance", "Legal", "clerk", "manager" },
                    new[] { savedDelegation.AC_Authority.Name, savedDelegation.AC_AuthorityDelegator.Name, savedDelegation.CreatorUser.UserName, savedDelegation.ModifierUser.UserName });
            }
        }

        [Fact]
        public void NotificationTemplatesAndAuditRowsAreReadBackWithTheirUsersAndTypes()
        {
            // The notification's type code is an email template type code, and its creator is the
            // manager. Its NotificationCode is read after the save to find it again.
            var notification = new Notification { Subject = "New transaction", NotificationTypeCode = fixture.TemplateType.EmailTemplateTypeCode, CreatedBy = fixture.Manager.SecurityUserCode };
            notification.NotificationUsers.Add(new NotificationUser { UserCode = fixture.Clerk.SecurityUserCode });
            // AuditID is set in code with Guid.NewGuid, so the row can be looked up by that same
            // value at the read-back.
            var audit = new AuditData { AuditID = Guid.NewGuid(), AuditType = "Update", TableName = "AC_Transaction", UserCode = fixture.Clerk.SecurityUserCode };
            using (var context = fixture.Open())
            {
                context.Notifications.Add(notification);
                // This template is linked only by its type code. It is reached later through the
                // type's EmailTemplate collection, not by its own key.
                context.EmailTemplate.Add(new EmailTemplate { Name = "New transaction mail", EmailTemplateTypeCode = fixture.TemplateType.EmailTemplateTypeCode });
                context.AuditDatas.Add(audit);
                context.SaveChanges();
            }

            using (var context = fixture.Open())
            {
                var saved = context.Notifications.Include(n => n.SecurityUser).Include(n => n.EmailTemplateType).Include(n => n.NotificationUsers.Select(u => u.SecurityUser))
                    .Single(n => n.NotificationCode == notification.NotificationCode);
                Assert.Equal(new[] { "manager", "Letter", "clerk" }, new[] { saved.SecurityUser.UserName, saved.EmailTemplateType.Name, Assert.Single(saved.NotificationUsers).SecurityUser.UserName });

                // Loads the three collections that point at the fixture's template type. The
                // Single checks below need exactly one template, transaction template and
                // notification of this type in the database.
                var type = context.EmailTemplateTypes.Include(t => t.EmailTemplate).Include(t => t.AC_TransactionTemplate).Include(t => t.Notifications)
                    .Single(t => t.EmailTemplateTypeCode == fixture.TemplateType.EmailTemplateTypeCode);
                Assert.Equal("New transaction mail", Assert.Single(type.EmailTemplate).Name);
                Assert.Equal("Letter", Assert.Single(type.AC_TransactionTemplate).Name);
                Assert.Equal("New transaction", Assert.Single(type.Notifications).Subject);

                var savedAudit = context.AuditDatas.Include(a => a.SecurityUser).Single(a => a.AuditID == audit.AuditID);
                // Checks both the stored table name and that the audit row's user code resolves to
                // the clerk.
                Assert.Equal(new[] { "AC_Transaction", "clerk" }, new[] { savedAudit.TableName, savedAudit.SecurityUser.UserName });
            }
        }
    }
}
