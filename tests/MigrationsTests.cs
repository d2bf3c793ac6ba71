/*
 * Checks, through the design-time factory the EF Core tools use, that the context finds nine
 * migrations in a set order and that each scripts its change and its rollback. Scripts are built
 * by IMigrator.GenerateScript between neighbouring migration ids and checked for a SQL fragment
 * with Contains, not compared whole.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using Xunit;

namespace Migrations.SqlServer.Tests
{
    public class MigrationsTests
    {
        // The EF Core tools create the context through the design-time factory too.
        private static AppDbContext CreateContext() => new AppDbContextFactory().CreateDbContext(Array.Empty<string>());

        [Fact]
        public void ToolsFindAllNineMigrationsInOrder()
        {
            using var context = CreateContext();

            // GetMigrations returns ids sorted by their timestamp prefix, so this fails if a
            // migration is missing, extra or out of order.
            Assert.Equal(
                new[]
                {
                    "20250408100000_UpdateTerminalsTerminalType",
                    "20250408110000_MakeTerminalTypeIdNonNullableInTerminal",
                    "20250408115302_MakeLocationIdNullableInTerminal",
                    "20250408154911_AddTerminalPrinters",
                    "20250409103452_AddPrinterTerminalIdFieldsToTerminal",
                    "20250516012805_RemoveSuppliesEggsFromSupplier",
                    "20250516031027_AddBarcodeToProduct",
                    "20250519141931_AddOperationTypeToDocumentType",
                    "20250521115026_AddQualityControlToRMDocumentTypeMappings",
                },
                context.Database.GetMigrations());
        }

        /// <summary>
        /// Each row gives a migration name without its timestamp, a fragment its forward script
        /// must contain and a fragment its rollback must contain; null skips the rollback check,
        /// which only UpdateTerminalsTerminalType uses.
        /// </summary>
        [Theory]
        [InlineData("UpdateTerminalsTerminalType",
            "UPDATE [Terminals] SET [TerminalTypeId] = (SELECT MIN([Id]) FROM [TerminalTypes]) WHERE [TerminalTypeId] IS NULL", null)]
        [InlineData("MakeTerminalTypeIdNonNullableInTerminal",
            "ALTER TABLE [Terminals] ALTER COLUMN [TerminalTypeId] int NOT NULL;",
            "ALTER TABLE [Terminals] ALTER COLUMN [TerminalTypeId] int NULL;")]
        [InlineData("MakeLocationIdNullableInTerminal",
            "ALTER TABLE [Terminals] ALTER COLUMN [LocationId] uniqueidentifier NULL;",
            "ALTER TABLE [Terminals] ALTER COLUMN [LocationId] uniqueidentifier NOT NULL;")]
        [InlineData("AddTerminalPrinters",
            "CREATE TABLE [TerminalPrintDetails] (",
            "DROP TABLE [TerminalPrintDetails];")]
        [InlineData("AddPrinterTerminalIdFieldsToTerminal",
            "ALTER TABLE [Terminals] ADD CONSTRAINT [FK_Terminals_Printers_PrimaryPrinterTerminalId]",
            "ALTER TABLE [Terminals] DROP COLUMN [PrimaryPrinterTerminalId];")]
        [InlineData("RemoveSuppliesEggsFromSupplier",
            "ALTER TABLE [Suppliers] DROP COLUMN [SuppliesEggs];",
            "ALTER TABLE [Suppliers] ADD [SuppliesEggs] bit NOT NULL DEFAULT CAST(0 AS bit);")]
        [InlineData("AddBarcodeToProduct",
            "ALTER TABLE [Products] ADD [Barcode] nvarchar(max) NULL;",
            "ALTER TABLE [Products] DROP COLUMN [Barcode];")]
        [InlineData("AddOperationTypeToDocumentType",
            "ALTER TABLE [ReferenceCategories] ADD [OperationType] int NOT NULL DEFAULT 0;",
            "ALTER TABLE [ReferenceCategories] DROP COLUMN [OperationType];")]
        [InlineData("AddQualityControlToRMDocumentTypeMappings",
            "ALTER TABLE [RMDocumentTypeMappings] ADD [QualityControl] bit NOT NULL DEFAULT CAST(0 AS bit);",
            "ALTER TABLE [RMDocumentTypeMappings] DROP COLUMN [QualityControl];")]
        public void EachMigrationScriptsItsChangeAndItsRollback(string name, string forward, string back)
        {
            // The factory's options name no connection string, so these tests only build SQL text
            // and never run it.
            using var context = CreateContext();
            var ids = context.Database.GetMigrations().ToList();
            // The leading underscore keeps a name from matching a longer name that ends with the
            // same text; an unknown name gives -1, and ids[index] then throws.
            var index = ids.FindIndex(id => id.EndsWith("_" + name, StringComparison.Ordinal));
            // The first migration has no predecessor, so its forward script starts from the
            // empty-database marker.
            var previous = index > 0 ? ids[index - 1] : Migration.InitialDatabase;
            var migrator = context.GetService<IMigrator>();

            // Scripting from the predecessor to this id yields only this migration's Up SQL.
            Assert.Contains(forward, migrator.GenerateScript(previous, ids[index]));
            if (back != null)
            {
                // Swapping the ids scripts this migration's Down, back to its predecessor.
                Assert.Contains(back, migrator.GenerateScript(ids[index], previous));
            }
        }

        [Fact]
        public void RollingBackOperationTypeLeavesTheForeignKeysItDidNotCreate()
        {
            using var context = CreateContext();

            // Going from AddOperationTypeToDocumentType back to AddBarcodeToProduct runs only that
            // one migration's Down.
            var back = context.GetService<IMigrator>().GenerateScript(
                "20250519141931_AddOperationTypeToDocumentType", "20250516031027_AddBarcodeToProduct");

            // Matching the FK_ name prefix makes a drop of any foreign key fail the test.
            Assert.DoesNotContain("DROP CONSTRAINT [FK_", back);
        }
    }
}
