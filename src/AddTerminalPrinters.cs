/*
 * Creates the SQL Server tables for per-location terminal print settings: one settings table plus
 * two child tables, each linking a settings row to a list of small numeric values. Up creates the
 * parent table first because both child tables declare foreign keys to it, and adds the indexes
 * last. Down reverses this, dropping the children before the parent.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System;

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20250408154911_AddTerminalPrinters")]
    public partial class AddTerminalPrinters : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id is an identity column seeded at 1 with step 1, so inserts must not supply it;
            // every other column is non-null, so each insert needs a value for all flags,
            // TrxTypeId and LastModifiedTime.
            migrationBuilder.CreateTable(
                name: "TerminalPrintDetails",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    LocationUiid = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    TrxTypeId = table.Column<byte>(type: "tinyint", nullable: false),
                    IsShowPreview = table.Column<bool>(type: "bit", nullable: false),
                    IsShowPaymentModal = table.Column<bool>(type: "bit", nullable: false),
                    IsRedirectPreview = table.Column<bool>(type: "bit", nullable: false),
                    IsAllowPrintAgain = table.Column<bool>(type: "bit", nullable: false),
                    IsAllowConfigurePrintFormat = table.Column<bool>(type: "bit", nullable: false),
                    IsShowPrintFormatTemplateName = table.Column<bool>(type: "bit", nullable: false),
                    LastModifiedTime = table.Column<DateTime>(type: "datetime2", nullable: false)
                },
                constraints: table =>
                {
                    // The two child tables below reference this key, so it must exist before they
                    // are created.
                    table.PrimaryKey("PK_TerminalPrintDetails", x => x.Id);
                });

            // Holds a list of PccFlowNumber bytes per settings row; nothing here makes
            // (TerminalPrintDetailId, PccFlowNumber) unique, so one settings row can hold the same
            // number twice.
            migrationBuilder.CreateTable(
                name: "TerminalPrintPccFlows",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    TerminalPrintDetailId = table.Column<int>(type: "int", nullable: false),
                    PccFlowNumber = table.Column<byte>(type: "tinyint", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TerminalPrintPccFlows", x => x.Id);
                    // With cascade, deleting a TerminalPrintDetails row also deletes its flow
                    // rows, so code removing a settings row need not delete these first.
                    table.ForeignKey(
                        name: "FK_TerminalPrintPccFlows_TerminalPrintDetails_TerminalPrintDetailId",
                        column: x => x.TerminalPrintDetailId,
                        principalTable: "TerminalPrintDetails",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same shape as the flow table, but PrinterDepotSpaceId has no foreign key here, so
            // the database does not check it against any other table.
            migrationBuilder.CreateTable(
                name: "TerminalPrintPrinterDepotSpaces",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    TerminalPrintDetailId = table.Column<int>(type: "int", nullable: false),
                    PrinterDepotSpaceId = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_TerminalPrintPrinterDepotSpaces", x => x.Id);
                    // Cascade again: the depot-space rows go away with their settings row.
                    table.ForeignKey(
                        name: "FK_TerminalPrintPrinterDepotSpaces_TerminalPrintDetails_TerminalPrintDetailId",
                        column: x => x.TerminalPrintDetailId,
                        principalTable: "TerminalPrintDetails",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Unique, so at most one settings row exists per LocationUiid; a second insert with an
            // existing value fails, so writers must update the existing row instead.
            migrationBuilder.CreateIndex(
                name: "IX_TerminalPrintDetails_LocationUiid",
                table: "TerminalPrintDetails",
                column: "LocationUiid",
                unique: true);

            // Non-unique index on the foreign key column, used when fetching a settings row's
            // flows and when the cascade delete finds child rows.
            migrationBuilder.CreateIndex(
                name: "IX_TerminalPrintPccFlows_TerminalPrintDetailId",
                table: "TerminalPrintPccFlows",
                column: "TerminalPrintDetailId");

            // Same purpose as the flow index, for the depot-space child rows.
            migrationBuilder.CreateIndex(
                name: "IX_TerminalPrintPrinterDepotSpaces_TerminalPrintDetailId",
                table: "TerminalPrintPrinterDepotSpaces",
                column: "TerminalPrintDetailId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Children go first; dropping the parent while their foreign keys still point at it
            // would fail.
            migrationBuilder.DropTable(
                name: "TerminalPrintPccFlows");

            // Neither child table references the other, so their order between themselves does not
            // matter.
            migrationBuilder.DropTable(
                name: "TerminalPrintPrinterDepotSpaces");

            // Dropped last, once nothing references it; its unique index is removed along with it.
            migrationBuilder.DropTable(
                name: "TerminalPrintDetails");
        }
    }
}
