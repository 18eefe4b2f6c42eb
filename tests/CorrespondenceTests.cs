/*
 * Saves correspondence transactions with their child rows through one context and reads them back
 * through a second, so every checked value comes from the database rather than from tracked
 * objects. References to fixture rows are set as keys, and new rows enter by being reachable from
 * the added transaction. Each read names its navigations with Include, and the expected strings
 * trace back to the fixture's names. The tests share the class fixture's database, so each one
 * selects its rows by generated key, and the pending test makes authorities of its own.
 */
namespace DAL.AdminComm.Tests
{
    using System.Data.Entity;
    using System.Linq;
    using Xunit;

    public class CorrespondenceTests : IClassFixture<AdminCommFixture>
    {
        private readonly AdminCommFixture fixture;

        public CorrespondenceTests(AdminCommFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void TransactionIsReadBackWithItsReferencesAndRecipients()
        {
            // The related transaction is never added on its own; it is inserted because the
            // relation row below reaches it through AC_Transaction1.
            var related = fixture.NewTransaction("Last year's budget");
            var transaction = fixture.NewTransaction("Budget");
            transaction.ModifiedBy = fixture.Manager.SecurityUserCode;
            // The new category is reached by navigation, so it is inserted together with the
            // transaction.
            transaction.AC_TransactionCategory = new AC_TransactionCategory { Name = "Financial" };
            transaction.TransactionTemplateCode = fixture.Template.TransactionTemplateCode;
            // AuthorityB is Legal and the Manager is its receiver; the read-back expects exactly
            // these three names for the one recipient.
            transaction.AC_TransactionAuthorities.Add(new AC_TransactionAuthority { AuthorityCode = fixture.AuthorityB.AuthorityCode, ActionTypeCode = fixture.ActionType.ActionTypeCode, RecievedBy = fixture.Manager.SecurityUserCode });
            transaction.AC_TransactionFiles.Add(new AC_TransactionFile { FilePath = "budget.pdf" });
            transaction.AC_TransactionLocations.Add(new AC_TransactionLocation { LocationCode = fixture.Location.LocationCode });
            transaction.AC_TransactionNotes.Add(new AC_TransactionNotes { Note = "Urgent", CreatedBy = fixture.Manager.SecurityUserCode });
            transaction.AC_TransactionRelated.Add(new AC_TransactionRelated { AC_Transaction1 = related, CreatedBy = fixture.Clerk.SecurityUserCode });
            // AuthorityC, named Audit, tells the image row apart from the recipient row above.
            transaction.AC_TransactionAuthorityImage.Add(new AC_TransactionAuthorityImage { AuthorityCode = fixture.AuthorityC.AuthorityCode, ActionTypeCode = fixture.ActionType.ActionTypeCode, SendImageBy = fixture.Manager.SecurityUserCode });
            using (var context = fixture.Open())
            {
                context.AC_Transaction.Add(transaction);
                // Rows are inserted in foreign-key order, and the generated TransactionCode values
                // are written back into transaction and related for the queries below.
                context.SaveChanges();
            }

            using (var context = fixture.Open())
            {
                // A fresh context, so the assertions see only stored data; Single fails if the key
                // matches no row or several.
                var saved = context.AC_Transaction
                    .Include(t => t.AC_PriorityDegree).Include(t => t.AC_TransactionStatus).Include(t => t.AC_TransactionCategory)
                    .Include(t => t.AC_TransactionTemplate).Include(t => t.AC_AuthorityRelease).Include(t => t.Location)
                    .Include(t => t.SecurityUserCreate).Include(t => t.SecurityUserModify)
                    .Include(t => t.AC_TransactionAuthorities.Select(a => a.AC_Authority)).Include(t => t.AC_TransactionAuthorities.Select(a => a.AC_ActionType))
                    .Include(t => t.AC_TransactionAuthorities.Select(a => a.SecurityUser)).Include(t => t.AC_TransactionFiles)
                    .Include(t => t.AC_TransactionLocations.Select(l => l.Location)).Include(t => t.AC_TransactionNotes.Select(n => n.SecurityUser))
                    .Include(t => t.AC_TransactionRelated.Select(r => r.AC_Transaction1)).Include(t => t.AC_TransactionAuthorityImage.Select(i => i.AC_Authority))
                    .Include(t => t.AC_TransactionAuthorityImage.Select(i => i.SecurityUser)).Include(t => t.AC_TransactionAuthorityImage.Select(i => i.AC_ActionType))
                    .Single(t => t.TransactionCode == transaction.TransactionCode);
                Assert.Equal("Normal", saved.AC_PriorityDegree.Name);
                Assert.Equal("Sent", saved.AC_TransactionStatus.Name);
                Assert.Equal("Financial", saved.AC_TransactionCategory.Name);
                Assert.Equal("Letter", saved.AC_TransactionTemplate.Name);
                // AC_AuthorityRelease follows AuthorityCode, which NewTransaction sets to
                // AuthorityA, named Finance.
                Assert.Equal("Finance", saved.AC_AuthorityRelease.Name);
                Assert.Equal("Head office", saved.Location.Name);
                Assert.Equal("clerk", saved.SecurityUserCreate.UserName);
                Assert.Equal("manager", saved.SecurityUserModify.UserName);
                var recipient = Assert.Single(saved.AC_TransactionAuthorities);
                Assert.Equal(new[] { "Legal", "For action", "manager" }, new[] { recipient.AC_Authority.Name, recipient.AC_ActionType.Name, recipient.SecurityUser.UserName });
                Assert.Equal("budget.pdf", Assert.Single(saved.AC_TransactionFiles).FilePath);
                Assert.Equal("Head office", Assert.Single(saved.AC_TransactionLocations).Location.Name);
                Assert.Equal("manager", Assert.Single(saved.AC_TransactionNotes).SecurityUser.UserName);
                var relation = Assert.Single(saved.AC_TransactionRelated);
                // TransactionRelatedCode holds the key of the other transaction, so the relation
                // row links Budget to Last year's budget.
                Assert.Equal(related.TransactionCode, relation.TransactionRelatedCode);
                Assert.Equal("Last year's budget", relation.AC_Transaction1.Subject);
                var image = Assert.Single(saved.AC_TransactionAuthorityImage);
                Assert.Equal(new[] { "Audit", "For action", "manager" }, new[] { image.AC_Authority.Name, image.AC_ActionType.Name, image.SecurityUser.UserName });

                // AC_TransactionRelated1 is the inverse side: from the related transaction it
                // holds the relation rows that point at it, whose TransactionCode is that of
                // Budget.
                var relatedTo = context.AC_Transaction.Include(t => t.AC_TransactionRelated1).Single(t => t.TransactionCode == related.TransactionCode);
                Assert.Equal(transaction.TransactionCode, Assert.Single(relatedTo.AC_TransactionRelated1).TransactionCode);
            }
        }

        [Fact]
        public void TransactionFlowIsReadBackWithHistoryRepliesAndEnquiries()
        {
            var transaction = fixture.NewTransaction("Contract");
            // The reply is reached twice, from the transaction's replies and from the history
            // below; because it is one instance, it is saved as one row that both refer to.
            var reply = new AC_TransactionReply
            {
                ReplyBody = "Approved",
                AuthorityCode = fixture.AuthorityB.AuthorityCode,
                ExportAuthorityCode = fixture.AuthorityA.AuthorityCode,
                RecommendedAuthorityCode = fixture.AuthorityC.AuthorityCode,
                ReplyStatusCode = fixture.Status.TransactionStatusCode,
                CreatedBy = fixture.Manager.SecurityUserCode,
                ModifiedBy = fixture.Clerk.SecurityUserCode,
            };
            reply.AC_TransactionReplyFiles.Add(new AC_TransactionReplyFile { FilePath = "reply.pdf" });
            transaction.AC_TransactionReplies.Add(reply);
            // The history fills its authority and user roles with different fixture rows, so a
            // swapped foreign key shows up as a wrong name in the read-back.
            transaction.AC_TransactionHistories.Add(new AC_TransactionHistory
            {
                TransactionStatusCode = fixture.Status.TransactionStatusCode,
                ChangedBy = fixture.Clerk.SecurityUserCode,
                AuthorityReleaseCode = fixture.AuthorityA.AuthorityCode,
                AuthorityExportCode = fixture.AuthorityB.AuthorityCode,
                IsRecieved = true,
                RecievedBy = fixture.Manager.SecurityUserCode,
                AC_TransactionReply = reply,
            });
            var enquiry = new AC_TransactionEnquiry { AuthorityCode = fixture.AuthorityB.AuthorityCode, Content = "Which year?", CreatedBy = fixture.Clerk.SecurityUserCode };
            // The enquiry reply sits two levels below the transaction and is inserted through the
            // enquiry.
            enquiry.AC_TransactionEnquiryReply.Add(new AC_TransactionEnquiryReply { ReplyContent = "This year", CreatedBy = fixture.Manager.SecurityUserCode });
            transaction.AC_TransactionEnquiry.Add(enquiry);
            using (var context = fixture.Open())
            {
                context.AC_Transaction.Add(transaction);
                context.SaveChanges();
            }

            using (var context = fixture.Open())
            {
                var saved = context.AC_Transaction
                    .Include(t => t.AC_TransactionHistories.Select(h => h.AC_AuthorityExport)).Include(t => t.AC_TransactionHistories.Select(h => h.AC_AuthorityRelease))
                    .Include(t => t.AC_TransactionHistories.Select(h => h.SecurityUser)).Include(t => t.AC_TransactionHistories.Select(h => h.ReceiverUser))
                    .Include(t => t.AC_TransactionHistories.Select(h => h.AC_TransactionStatus)).Include(t => t.AC_TransactionHistories.Select(h => h.AC_TransactionReply))
                    .Include(t => t.AC_TransactionReplies.Select(r => r.AC_TransactionReplyFiles)).Include(t => t.AC_TransactionReplies.Select(r => r.AC_TransactionStatus))
                    .Include(t => t.AC_TransactionReplies.Select(r => r.AC_Authority)).Include(t => t.AC_TransactionReplies.Select(r => r.AC_AuthorityExport))
                    .Include(t => t.AC_TransactionReplies.Select(r => r.AC_AuthorityRecommended)).Include(t => t.AC_TransactionReplies.Select(r => r.CreatedUser))
                    .Include(t => t.AC_TransactionReplies.Select(r => r.ModifiedUser)).Include(t => t.AC_TransactionEnquiry.Select(e => e.AC_TransactionEnquiryReply))
                    .Single(t => t.TransactionCode == transaction.TransactionCode);
                var history = Assert.Single(saved.AC_TransactionHistories);
                // Traced: export AuthorityB is Legal, release AuthorityA is Finance, changed by
                // Clerk, received by Manager, status Sent, reply body Approved.
                Assert.Equal(new[] { "Legal", "Finance", "clerk", "manager", "Sent", "Approved" },
                    new[] { history.AC_AuthorityExport.Name, history.AC_AuthorityRelease.Name, history.SecurityUser.UserName, history.ReceiverUser.UserName, history.AC_TransactionStatus.Name, history.AC_TransactionReply.ReplyBody });
                var savedReply = Assert.Single(saved.AC_TransactionReplies);
                // Reply roles: AuthorityB Legal, export AuthorityA Finance, recommended AuthorityC
                // Audit, created by Manager and modified by Clerk, the reverse of the history's
                // user order.
                Assert.Equal(new[] { "reply.pdf", "Sent", "Legal", "Finance", "Audit", "manager", "clerk" },
                    new[] { Assert.Single(savedReply.AC_TransactionReplyFiles).FilePath, savedReply.AC_TransactionStatus.Name, savedReply.AC_Authority.Name, savedReply.AC_AuthorityExport.Name, savedReply.AC_AuthorityRecommended.Name, savedReply.CreatedUser.UserName, savedReply.ModifiedUser.UserName });
                var savedEnquiry = Assert.Single(saved.AC_TransactionEnquiry);
                Assert.Equal("Which year?", savedEnquiry.Content);
                Assert.Equal("This year", Assert.Single(savedEnquiry.AC_TransactionEnquiryReply).ReplyContent);
            }
        }

        [Fact]
        public void PendingTransactionsAreThoseExportedToTheAuthorityAndNotYetReceived()
        {
            // New authorities keep this class's other histories, which export to AuthorityB, out
            // of these results; LocationCode is set as a key so the fixture's Location is not
            // inserted again.
            var pending = new AC_Authority { Name = "Pending", LocationCode = fixture.Location.LocationCode };
            var other = new AC_Authority { Name = "Other", LocationCode = fixture.Location.LocationCode };
            var idle = new AC_Authority { Name = "Idle", LocationCode = fixture.Location.LocationCode };
            // First gets two histories to Pending, one with IsRecieved null and one with false;
            // Received gets one with true; Elsewhere gets one to Other with false.
            var first = Exported(fixture.NewTransaction("First"), pending, null, false);
            var received = Exported(fixture.NewTransaction("Received"), pending, true);
            var elsewhere = Exported(fixture.NewTransaction("Elsewhere"), other, false);
            using (var context = fixture.Open())
            {
                context.AC_Transaction.AddRange(new[] { first, received, elsewhere });
                // Idle is added directly because no history reaches it, and it must exist in order
                // to be queried.
                context.AC_Authority.Add(idle);
                context.SaveChanges();

                // The test expects First alone and once: the received history excludes Received,
                // the other authority excludes Elsewhere, and two unreceived histories still give
                // a single code.
                Assert.Equal(new int?[] { first.TransactionCode }, context.GetPendingTransaction(pending.AuthorityCode).ToArray());
                // An authority that nothing was exported to must give an empty sequence; a null
                // result would fail this assertion too.
                Assert.Empty(context.GetPendingTransaction(idle.AuthorityCode));
            }
        }

        /// <summary>
        /// Adds one history per value in received, each exported to authority and released by
        /// AuthorityA, with the value as IsRecieved; an empty list adds no history.
        /// </summary>
        private AC_Transaction Exported(AC_Transaction transaction, AC_Authority authority, params bool?[] received)
        {
            foreach (var isRecieved in received)
            {
                transaction.AC_TransactionHistories.Add(new AC_TransactionHistory
                {
                    TransactionStatusCode = fixture.Status.TransactionStatusCode,
                    ChangedBy = fixture.Clerk.SecurityUserCode,
                    AuthorityReleaseCode = fixture.AuthorityA.AuthorityCode,
                    AC_AuthorityExport = authority,
                    IsRecieved = isRecieved,
                });
            }
            return transaction;
        }

        [Fact]
        public void OptionalReferencesSaveAndReadBackEmpty()
        {
            var transaction = fixture.NewTransaction("Memo");
            // The history leaves IsRecieved and RecievedBy unset, and the read-back expects both
            // as nulls.
            transaction.AC_TransactionHistories.Add(new AC_TransactionHistory
            {
                TransactionStatusCode = fixture.Status.TransactionStatusCode,
                ChangedBy = fixture.Clerk.SecurityUserCode,
                AuthorityReleaseCode = fixture.AuthorityA.AuthorityCode,
                AuthorityExportCode = fixture.AuthorityB.AuthorityCode,
            });
            // An employee with no location checks a nullable foreign key outside the transaction
            // tables.
            var employee = new Employee { Name = "Visitor" };
            using (var context = fixture.Open())
            {
                context.AC_Transaction.Add(transaction);
                context.Employees.Add(employee);
                context.SaveChanges();
            }

            using (var context = fixture.Open())
            {
                // Including a reference that is unset is allowed and yields null rather than an
                // error.
                var saved = context.AC_Transaction.Include(t => t.AC_EmpTransaction).Include(t => t.AC_TransactionHistories.Select(h => h.ReceiverUser))
                    .Single(t => t.TransactionCode == transaction.TransactionCode);
                // NewTransaction sets no EmpTransactionCode, so the request key stays null.
                Assert.Null(saved.EmpTransactionCode);
                Assert.Null(saved.AC_EmpTransaction);
                var history = Assert.Single(saved.AC_TransactionHistories);
                Assert.Null(history.IsRecieved);
                Assert.Null(history.RecievedBy);
                Assert.Null(history.ReceiverUser);
                var savedEmployee = context.Employees.Include(e => e.Location).Single(e => e.EmployeeCode == employee.EmployeeCode);
                Assert.Null(savedEmployee.LocationCode);
                Assert.Null(savedEmployee.Location);
            }
        }
    }
}
