// The library's example: registers a transaction sent to two authorities, with a history row
// exported to one of them, reads it back with its recipients and prints that authority's pending codes.
// Usage: Example [provider connection string]; without one, the connection AdminCommEntities of App.config.
namespace DAL.AdminComm.Example
{
    using System;
    using System.Data.Entity;
    using System.Linq;
    using SqlServerStandIn;

    public static class Program
    {
        public static void Main(string[] args)
        {
            // EF6 accepts SetConfiguration only before its configuration is first used, so this
            // call has to come before the context is created.
            DbConfiguration.SetConfiguration(new SqlServerStandInConfiguration());
            using (var context = args.Length > 0 ? new AdminCommEntities(args[0]) : new AdminCommEntities())
            {
                // Find checks the entities the context already tracks before it queries, and the
                // cast is needed because the key value's type has to match the key property's. A
                // rerun reuses the stored row; a first run adds one, and Add returns that same
                // object.
                var location = context.Locations.Find((byte)1) ?? context.Locations.Add(new Location { LocationCode = 1, Name = "Head office" });
                // None of the new objects below is added to a set: SaveChanges reaches them
                // through the transaction's navigation properties, so each run inserts a new user,
                // three authorities, a status and a priority degree.
                var user = new SecurityUser { UserName = "clerk", Name = "Clerk" };
                var sender = new AC_Authority { Name = "Registry", AC_LocationAuthority = location, IsActive = true };
                var first = new AC_Authority { Name = "Finance", AC_LocationAuthority = location, IsActive = true };
                var second = new AC_Authority { Name = "Legal", AC_LocationAuthority = location, IsActive = true };
                var status = new AC_TransactionStatus { Name = "Sent" };
                var transaction = new AC_Transaction
                {
                    Subject = "Budget " + DateTime.Now.ToString("s"),
                    TransactionDate = DateTime.Now,
                    CreationDate = DateTime.Now,
                    AC_PriorityDegree = new AC_PriorityDegree { Name = "Normal" },
                    AC_TransactionStatus = status,
                    AC_AuthorityRelease = sender,
                    SecurityUserCreate = user,
                    Location = location,
                };
                transaction.AC_TransactionAuthorities.Add(new AC_TransactionAuthority { AC_Authority = first });
                transaction.AC_TransactionAuthorities.Add(new AC_TransactionAuthority { AC_Authority = second });
                // The history row points at the same status, user and sender objects as the
                // transaction, so each of them is inserted once and shared by both rows.
                // IsRecieved is left unset, which keeps the row pending for first.
                transaction.AC_TransactionHistories.Add(new AC_TransactionHistory
                {
                    AC_TransactionStatus = status,
                    SecurityUser = user,
                    ChangeDate = DateTime.Now,
                    AC_AuthorityRelease = sender,
                    AC_AuthorityExport = first,
                });
                context.AC_Transaction.Add(transaction);
                context.SaveChanges();

                // AsNoTracking builds fresh objects from the database instead of handing back the
                // tracked instance, and the Include path loads each recipient's authority in the
                // same query.
                var saved = context.AC_Transaction.AsNoTracking().Include(t => t.AC_TransactionAuthorities.Select(a => a.AC_Authority))
                    .Single(t => t.TransactionCode == transaction.TransactionCode);
                Console.WriteLine("Transaction {0}: {1}", saved.TransactionCode, saved.Subject);
                foreach (var recipient in saved.AC_TransactionAuthorities)
                {
                    Console.WriteLine("  sent to {0} ({1})", recipient.AC_Authority.Name, recipient.AuthorityCode);
                }
                Console.WriteLine("Pending for {0}: {1}", first.Name, string.Join(", ", context.GetPendingTransaction(first.AuthorityCode)));
            }
        }
    }
}
