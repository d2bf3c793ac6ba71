/*
 * A migration that makes Terminals.TerminalTypeId a required int column on upgrade and an optional
 * one again on rollback. The tests expect its id to come right after the migration that sets NULL
 * TerminalTypeId values to the lowest TerminalTypes id.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250408110000_MakeTerminalTypeIdNonNullableInTerminal")]
    public partial class MakeTerminalTypeIdNonNullableInTerminal
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The earlier update migration has already filled NULL values, so this change to NOT
            // NULL has no NULL rows to reject.
            migrationBuilder.AlterColumn<int>(
                name: "TerminalTypeId",
                table: "Terminals",
                type: "int",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rollback only relaxes nullability and names no default; stored values stay
            // unchanged.
            migrationBuilder.AlterColumn<int>(
                name: "TerminalTypeId",
                table: "Terminals",
                type: "int",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "int");
        }
    }
}
