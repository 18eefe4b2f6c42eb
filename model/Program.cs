// Build-time generator of the AdminCommEntities model: describes to DbModelBuilder only what the
// entity classes leave unsaid (see shared/model.md), writes the model with EdmxWriter and splits it
// into the AdminComm.csdl, AdminComm.ssdl and AdminComm.msl files that the library embeds.
namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.ModelConfiguration.Conventions;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    /// <summary>
    /// Builds the model from code-first conventions plus explicit settings, then splits the written
    /// EDMX into three schema files and adds a stored function to each.
    /// </summary>
    public static class ModelGenerator
    {
        /// <summary>
        /// Entities whose key property breaks the naming rule in KeyName; each entry is looked up
        /// by the entity's class name.
        /// </summary>
        private static readonly Dictionary<string, string> Keys = new Dictionary<string, string>
        {
            { "AC_AuthorityDelegation", "DelegationCode" },
            { "AC_SecurityGroupExportAuthority", "SecurityGroupAuthorityCode" },
            { "AC_SecurityUserExportAuthority", "SecurityUserAuthorityCode" },
            { "AC_TransactionEnquiry", "TransactionEnquiryId" },
            { "AC_TransactionEnquiryReply", "TransEnquiryReplyId" },
            { "AC_TransactionNotes", "TransactionNoteCode" },
            { "AC_TransactionRelated", "TransactionRelatedID" },
            { "AuditData", "AuditID" },
        };

        // AdminCommEntities.GetPendingTransaction: the codes of the transactions with a history row exported
        // to the authority and not yet received, each code once; plain SQL that SQL Server and SQLite both run.
        private static readonly Dictionary<string, string> GetPendingTransaction = new Dictionary<string, string>
        {
            { "csdl", "<FunctionImport xmlns='{0}' Name='GetPendingTransaction' ReturnType='Collection(Int32)'><Parameter Name='AuthorityExportCode' Mode='In' Type='Int32' /></FunctionImport>" },
            { "ssdl", "<Function xmlns='{0}' Name='GetPendingTransaction' IsComposable='false'><CommandText>SELECT DISTINCT TransactionCode FROM AC_TransactionHistory WHERE AuthorityExportCode = @AuthorityExportCode AND (IsRecieved IS NULL OR IsRecieved = 0)</CommandText><Parameter Name='AuthorityExportCode' Type='int' Mode='In' /></Function>" },
            { "msl", "<FunctionImportMapping xmlns='{0}' FunctionImportName='GetPendingTransaction' FunctionName='CodeFirstDatabaseSchema.GetPendingTransaction' />" },
        };

        /// <summary>
        /// Gives the key property's name for a type: the listed override, or else the class name
        /// without a leading AC_ followed by Code. For example, AC_Transaction gives
        /// TransactionCode, and Location gives LocationCode.
        /// </summary>
        private static string KeyName(Type type)
        {
            string key;
            return Keys.TryGetValue(type.Name, out key) ? key : (type.Name.StartsWith("AC_") ? type.Name.Substring(3) : type.Name) + "Code";
        }

        public static DbModel Build()
        {
            var modelBuilder = new DbModelBuilder();
            // Keeps table names equal to class names, which the SQL of GetPendingTransaction
            // relies on when it reads AC_TransactionHistory.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // Every public DbSet<T> property of AdminCommEntities registers its T, so a new set
            // added there enters the model without a change here.
            foreach (var set in typeof(AdminCommEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
            {
                modelBuilder.RegisterEntityType(set.PropertyType.GetGenericArguments()[0]);
            }
            // The test uses the property's declaring type. So TransactionCode is the key of
            // AC_Transaction, but only an ordinary column of AC_TransactionHistory, whose key is
            // TransactionHistoryCode.
            modelBuilder.Properties().Where(p => p.Name == KeyName(p.DeclaringType)).Configure(p => p.IsKey());
            // Gives every string property a maximum length of 4000 instead of an unbounded column.
            modelBuilder.Properties<string>().Configure(p => p.HasMaxLength(4000));

            // Location1 and Location2 stay out of the model and get no columns.
            modelBuilder.Entity<Location>().Ignore(l => l.Location1).Ignore(l => l.Location2);

            // Where an entity has more than one navigation property to the same type, as with the
            // creating and modifying users here, each one is paired by hand with its inverse
            // collection and foreign key. HasRequired makes the key column non-nullable, and
            // HasOptional makes it nullable.
            var transaction = modelBuilder.Entity<AC_Transaction>();
            transaction.HasRequired(t => t.SecurityUserCreate).WithMany(u => u.AC_TransactionCreate).HasForeignKey(t => t.CreatedBy);
            transaction.HasOptional(t => t.SecurityUserModify).WithMany(u => u.AC_TransactionModify).HasForeignKey(t => t.ModifiedBy);
            // AuthorityCode here is the foreign key to the releasing authority and not a key,
            // since KeyName gives TransactionCode for this type.
            transaction.HasRequired(t => t.AC_AuthorityRelease).WithMany(a => a.AC_TransactionRelease).HasForeignKey(t => t.AuthorityCode);

            var related = modelBuilder.Entity<AC_TransactionRelated>();
            related.HasRequired(r => r.AC_Transaction).WithMany(t => t.AC_TransactionRelated).HasForeignKey(r => r.TransactionCode);
            // Both ends of a related pair point back at AC_Transaction, one through
            // TransactionCode and the other through TransactionRelatedCode.
            related.HasRequired(r => r.AC_Transaction1).WithMany(t => t.AC_TransactionRelated1).HasForeignKey(r => r.TransactionRelatedCode);

            var history = modelBuilder.Entity<AC_TransactionHistory>();
            history.HasRequired(h => h.SecurityUser).WithMany(u => u.AC_TransactionHistory).HasForeignKey(h => h.ChangedBy);
            history.HasOptional(h => h.ReceiverUser).WithMany(u => u.AC_TransactionHistory1).HasForeignKey(h => h.RecievedBy);
            // Optional, so AuthorityExportCode is nullable and a history row need not be exported;
            // this is the column that GetPendingTransaction filters on.
            history.HasOptional(h => h.AC_AuthorityExport).WithMany(a => a.AC_TransactionHistoryExport).HasForeignKey(h => h.AuthorityExportCode);
            history.HasRequired(h => h.AC_AuthorityRelease).WithMany(a => a.AC_TransactionHistoryRelease).HasForeignKey(h => h.AuthorityReleaseCode);

            var reply = modelBuilder.Entity<AC_TransactionReply>();
            reply.HasRequired(r => r.CreatedUser).WithMany(u => u.AC_TransactionReplyCreated).HasForeignKey(r => r.CreatedBy);
            reply.HasOptional(r => r.ModifiedUser).WithMany(u => u.AC_TransactionReplyModified).HasForeignKey(r => r.ModifiedBy);
            reply.HasRequired(r => r.AC_Authority).WithMany(a => a.AC_TransactionReplies).HasForeignKey(r => r.AuthorityCode);
            // A reply refers to two required authorities and an optional recommended one.
            reply.HasRequired(r => r.AC_AuthorityExport).WithMany(a => a.AC_TransactionRepliesExport).HasForeignKey(r => r.ExportAuthorityCode);
            reply.HasOptional(r => r.AC_AuthorityRecommended).WithMany(a => a.AC_TransactionRepliesRecommended).HasForeignKey(r => r.RecommendedAuthorityCode);
            reply.HasRequired(r => r.AC_TransactionStatus).WithMany(s => s.AC_TransactionReply).HasForeignKey(r => r.ReplyStatusCode);

            modelBuilder.Entity<AC_TransactionAuthority>().HasOptional(t => t.SecurityUser).WithMany(u => u.AC_TransactionAuthority).HasForeignKey(t => t.RecievedBy);
            modelBuilder.Entity<AC_TransactionAuthorityImage>().HasOptional(i => i.SecurityUser).WithMany(u => u.AC_TransactionAuthorityImage).HasForeignKey(i => i.SendImageBy);
            modelBuilder.Entity<AC_TransactionNotes>().HasRequired(n => n.SecurityUser).WithMany(u => u.AC_TransactionNotes).HasForeignKey(n => n.CreatedBy);

            var decision = modelBuilder.Entity<AC_Decision>();
            decision.HasRequired(d => d.CreatedUser).WithMany(u => u.AC_Decision).HasForeignKey(d => d.CreatedBy);
            decision.HasOptional(d => d.ModifiedUser).WithMany(u => u.AC_Decision1).HasForeignKey(d => d.ModifiedBy);
            decision.HasRequired(d => d.DecisionLocation).WithMany(l => l.AC_Decision).HasForeignKey(d => d.LocationCode);
            modelBuilder.Entity<AC_DecisionAuthority>().HasOptional(d => d.RecievedUser).WithMany(u => u.AC_DecisionAuthority).HasForeignKey(d => d.RecievedBy);

            var empTransaction = modelBuilder.Entity<AC_EmpTransaction>();
            empTransaction.HasRequired(e => e.SecurityUserCreate).WithMany(u => u.AC_EmpTransaction).HasForeignKey(e => e.CreatedBy);
            empTransaction.HasOptional(e => e.SecurityUserModify).WithMany(u => u.AC_EmpTransaction1).HasForeignKey(e => e.ModifiedBy);
            var empHistory = modelBuilder.Entity<AC_EmpTransactionHistory>();
            empHistory.HasRequired(h => h.SecurityUserFrom).WithMany(u => u.AC_EmpTransactionHistory).HasForeignKey(h => h.FromUserCode);
            empHistory.HasOptional(h => h.SecurityUserTo).WithMany(u => u.AC_EmpTransactionHistory1).HasForeignKey(h => h.ToUserCode);

            var delegation = modelBuilder.Entity<AC_AuthorityDelegation>();
            delegation.HasRequired(d => d.AC_Authority).WithMany(a => a.AC_AuthorityDelegation).HasForeignKey(d => d.AuthorityCode);
            delegation.HasRequired(d => d.AC_AuthorityDelegator).WithMany(a => a.AC_AuthorityDelegation1).HasForeignKey(d => d.DelegatorAuthorityCode);
            delegation.HasRequired(d => d.CreatorUser).WithMany(u => u.AC_AuthorityDelegation).HasForeignKey(d => d.CreatedBy);
            delegation.HasOptional(d => d.ModifierUser).WithMany(u => u.AC_AuthorityDelegation1).HasForeignKey(d => d.ModifiedBy);

            modelBuilder.Entity<AC_Authority>().HasRequired(a => a.AC_LocationAuthority).WithMany(l => l.AC_Authority).HasForeignKey(a => a.LocationCode);
            modelBuilder.Entity<AuditData>().HasRequired(a => a.SecurityUser).WithMany(u => u.AuditDatas).HasForeignKey(a => a.UserCode);
            modelBuilder.Entity<NotificationUser>().HasRequired(n => n.SecurityUser).WithMany(u => u.NotificationUsers).HasForeignKey(n => n.UserCode);
            var notification = modelBuilder.Entity<Notification>();
            notification.HasRequired(n => n.SecurityUser).WithMany(u => u.Notifications).HasForeignKey(n => n.CreatedBy);
            notification.HasRequired(n => n.EmailTemplateType).WithMany(t => t.Notifications).HasForeignKey(n => n.NotificationTypeCode);

            // Builds without opening a connection: the provider name and the 2008 manifest token
            // decide the store types written to the storage schema.
            return modelBuilder.Build(new DbProviderInfo("System.Data.SqlClient", "2008"));
        }

        /// <summary>
        /// The first argument is the output directory; without one, args[0] throws before any file
        /// is written.
        /// </summary>
        public static void Main(string[] args)
        {
            var edmx = new XDocument();
            // Disposing the writer flushes it into edmx, which has to happen before the document
            // is read below.
            using (var writer = edmx.CreateWriter())
            {
                EdmxWriter.WriteEdmx(Build(), writer);
            }
            // Drops the code-first annotation attributes together with the namespace declarations
            // that introduce them, so no unused prefix is left in the saved files.
            edmx.Descendants().Attributes().Where(a => a.Name.NamespaceName.Contains("customannotation") || (a.IsNamespaceDeclaration && a.Value.Contains("customannotation"))).Remove();

            var runtime = edmx.Root.Elements().First(e => e.Name.LocalName == "Runtime");
            foreach (var part in new[] { "ConceptualModels:csdl", "StorageModels:ssdl", "Mappings:msl" })
            {
                // For example, StorageModels:ssdl splits into the section StorageModels and the
                // key ssdl, which picks the fragment and names the file.
                var names = part.Split(':');
                var schema = runtime.Elements().First(e => e.Name.LocalName == names[0]).Elements().First();
                // The storage function belongs directly under Schema, while the function import
                // and its mapping belong in the container. StartsWith catches the container under
                // both of its names, EntityContainer and EntityContainerMapping.
                var parent = names[1] == "ssdl" ? schema : schema.Elements().First(e => e.Name.LocalName.StartsWith("EntityContainer"));
                // Formatting sets the fragment's xmlns to the schema's own namespace, so the new
                // element sits in the same namespace as its parent. The mapping's
                // CodeFirstDatabaseSchema prefix has to match the storage schema's namespace.
                parent.Add(XElement.Parse(string.Format(GetPendingTransaction[names[1]], schema.Name.NamespaceName)));
                // Writes AdminComm.csdl, AdminComm.ssdl and AdminComm.msl into the output
                // directory, replacing any file with that name.
                new XDocument(schema).Save(Path.Combine(args[0], "AdminComm." + names[1]));
            }
        }
    }
}
