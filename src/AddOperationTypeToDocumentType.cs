/*
 * Adds a non-nullable integer OperationType column to the ReferenceCategories table, and Down
 * drops it again to roll back.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250519141931_AddOperationTypeToDocumentType")]
    public partial class AddOperationTypeToDocumentType : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Rows already in the table get 0 because the column is non-nullable; without a
            // default, adding it to a populated table would fail.
            migrationBuilder.AddColumn<int>(
                name: "OperationType",
                table: "ReferenceCategories",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored OperationType value, and re-running Up
            // sets all rows back to 0.
            migrationBuilder.DropColumn(
                name: "OperationType",
                table: "ReferenceCategories");
        }
    }
}
