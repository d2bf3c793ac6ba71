/*
 * Changes the SQL Server schema through Entity Framework Core migrations. Up adds five nullable
 * GUID columns to Terminals, and a nullable timestamp and a nullable GUID to
 * StockReplenishmentRequests. It then indexes three of the Terminals columns and links each of
 * them to Printers.Id with a foreign key. Down undoes this in reverse dependency order: foreign
 * keys first, then indexes, then columns, because SQL Server refuses to drop a column that an
 * index or constraint still uses.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250409103452_AddPrinterTerminalIdFieldsToTerminal")]
    public partial class AddPrinterTerminalIdFieldsToTerminal : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Being nullable, the new column needs no default value, and existing Terminals rows
            // get NULL, meaning no printer is assigned.
            migrationBuilder.AddColumn<Guid>(
                name: "PrimaryPrinterTerminalId",
                table: "Terminals",
                type: "uniqueidentifier",
                nullable: true);

            // This column and TertiaryPrintTerminalId get no index or foreign key below, so the
            // database accepts any GUID in them without checking it against Printers.
            migrationBuilder.AddColumn<Guid>(
                name: "SecondaryPrintTerminalId",
                table: "Terminals",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.AddColumn<Guid>(
                name: "SecondaryPrinterTerminalId",
                table: "Terminals",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.AddColumn<Guid>(
                name: "TertiaryPrintTerminalId",
                table: "Terminals",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.AddColumn<Guid>(
                name: "TertiaryPrinterTerminalId",
                table: "Terminals",
                type: "uniqueidentifier",
                nullable: true);

            // datetimeoffset stores the time together with its UTC offset. Rows that already exist
            // are left NULL.
            migrationBuilder.AddColumn<DateTimeOffset>(
                name: "CommitTime",
                table: "StockReplenishmentRequests",
                type: "datetimeoffset",
                nullable: true);

            // No index or foreign key is created for OriginalRequestId, so the database does not
            // check that it matches an existing request.
            migrationBuilder.AddColumn<Guid>(
                name: "OriginalRequestId",
                table: "StockReplenishmentRequests",
                type: "uniqueidentifier",
                nullable: true);

            // Indexing each foreign key column speeds up joins to Printers and the lookups SQL
            // Server makes when a Printers row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Terminals_PrimaryPrinterTerminalId",
                table: "Terminals",
                column: "PrimaryPrinterTerminalId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_SecondaryPrinterTerminalId",
                table: "Terminals",
                column: "SecondaryPrinterTerminalId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_TertiaryPrinterTerminalId",
                table: "Terminals",
                column: "TertiaryPrinterTerminalId");

            // No onDelete argument is given, so the builder's default of no action applies.
            // Deleting a Printers row that any terminal still references through one of these
            // three columns is rejected.
            migrationBuilder.AddForeignKey(
                name: "FK_Terminals_Printers_PrimaryPrinterTerminalId",
                table: "Terminals",
                column: "PrimaryPrinterTerminalId",
                principalTable: "Printers",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_Terminals_Printers_SecondaryPrinterTerminalId",
                table: "Terminals",
                column: "SecondaryPrinterTerminalId",
                principalTable: "Printers",
                principalColumn: "Id");

            migrationBuilder.AddForeignKey(
                name: "FK_Terminals_Printers_TertiaryPrinterTerminalId",
                table: "Terminals",
                column: "TertiaryPrinterTerminalId",
                principalTable: "Printers",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Constraints must be dropped before the indexes and columns they depend on; otherwise
            // the later DropColumn calls fail.
            migrationBuilder.DropForeignKey(
                name: "FK_Terminals_Printers_PrimaryPrinterTerminalId",
                table: "Terminals");

            migrationBuilder.DropForeignKey(
                name: "FK_Terminals_Printers_SecondaryPrinterTerminalId",
                table: "Terminals");

            migrationBuilder.DropForeignKey(
                name: "FK_Terminals_Printers_TertiaryPrinterTerminalId",
                table: "Terminals");

            // The indexes are dropped before their columns for the same reason.
            migrationBuilder.DropIndex(
                name: "IX_Terminals_PrimaryPrinterTerminalId",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_SecondaryPrinterTerminalId",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_TertiaryPrinterTerminalId",
                table: "Terminals");

            // Dropping these columns discards their values, so rolling back loses every printer
            // assignment stored on terminals.
            migrationBuilder.DropColumn(
                name: "PrimaryPrinterTerminalId",
                table: "Terminals");

            migrationBuilder.DropColumn(
                name: "SecondaryPrintTerminalId",
                table: "Terminals");

            migrationBuilder.DropColumn(
                name: "SecondaryPrinterTerminalId",
                table: "Terminals");

            migrationBuilder.DropColumn(
                name: "TertiaryPrintTerminalId",
                table: "Terminals");

            migrationBuilder.DropColumn(
                name: "TertiaryPrinterTerminalId",
                table: "Terminals");

            // Dropping these columns also discards any commit times and original request
            // references recorded after Up ran.
            migrationBuilder.DropColumn(
                name: "CommitTime",
                table: "StockReplenishmentRequests");

            migrationBuilder.DropColumn(
                name: "OriginalRequestId",
                table: "StockReplenishmentRequests");
        }
    }
}
