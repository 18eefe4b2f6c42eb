namespace DAL.AdminComm.Tests
{
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Infrastructure;
    using System.IO;
    using System.Linq;
    using Xunit;

    public class ContextTests : IClassFixture<AdminCommFixture>
    {
        private readonly AdminCommFixture fixture;

        public ContextTests(AdminCommFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ModelHasOneTablePerEntitySetWithExactlyTheColumnsOfItsClass()
        {
            using (var context = fixture.Open())
            {
                var tables = ((IObjectContextAdapter)context).ObjectContext.MetadataWorkspace.GetItems<EntityType>(DataSpace.SSpace);
                // Expects one store entity type per DbSet property on the context, counting the
                // properties by their generic type name.
                Assert.Equal(typeof(AdminCommEntities).GetProperties().Count(p => p.PropertyType.Name == "DbSet`1"), tables.Count);
                foreach (var table in tables)
                {
                    // Non-virtual getters are taken as columns and virtual ones as navigations; a
                    // store type with no class of the same name makes GetType return null, and the
                    // test fails.
                    var columns = typeof(AdminCommEntities).Assembly.GetType("DAL.AdminComm." + table.Name).GetProperties().Where(p => !p.GetGetMethod().IsVirtual).Select(p => p.Name);
                    Assert.Equal(columns.OrderBy(c => c), table.Properties.Select(p => p.Name).OrderBy(c => c));
                }
            }
        }

        [Fact]
        public void ConnectionStringContextSavesOnlyDetectedChangesAndLoadsNoNavigationLazily()
        {
            var category = new AC_TransactionCategory { Name = "Internal" };
            using (var context = fixture.Open())
            {
                context.AC_TransactionCategory.Add(category);
                context.SaveChanges();
                category.Name = "Changed";
                // The test expects this second save to write nothing: without an explicit
                // DetectChanges the rename goes unseen, as the read-back below asserts.
                context.SaveChanges();
            }
            using (var context = fixture.Open())
            {
                var saved = context.AC_TransactionCategory.Single(c => c.TransactionCategoryCode == category.TransactionCategoryCode);
                Assert.Equal("Internal", saved.Name);
                saved.Name = "External";
                context.ChangeTracker.DetectChanges();
                context.SaveChanges();
            }
            using (var context = fixture.Open())
            {
                Assert.Equal("External", context.AC_TransactionCategory.Single(c => c.TransactionCategoryCode == category.TransactionCategoryCode).Name);
                var authority = context.AC_Authority.Single(a => a.AuthorityCode == fixture.AuthorityA.AuthorityCode);
                // The fixture saved this authority with a location, so null here means the
                // navigation was not loaded on access.
                Assert.Null(authority.AC_LocationAuthority);
            }
        }

        [Fact]
        public void NamedConnectionOpensTheDatabaseOfTheConfig()
        {
            // Starts without the file, so that its existence at the end shows the context created
            // it; File.Delete does not throw when the file is missing.
            File.Delete("Named.db");
            int code;
            using (var context = new AdminCommEntities())
            {
                var type = context.AC_DecisionType.Add(new AC_DecisionType { Name = "Circular" });
                context.SaveChanges();
                code = type.DecisionTypeCode;
            }
            using (var context = new AdminCommEntities())
            {
                Assert.Equal("Circular", context.AC_DecisionType.Single(t => t.DecisionTypeCode == code).Name);
            }
            Assert.True(File.Exists("Named.db"));
        }
    }
}
