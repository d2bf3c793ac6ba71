using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250408100000_UpdateTerminalsTerminalType")]
    public partial class UpdateTerminalsTerminalType : Migration
    {
        // Gives every terminal without a type the first terminal type, so that the next migration
        // can make TerminalTypeId NOT NULL.
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(
                "UPDATE [Terminals] SET [TerminalTypeId] = (SELECT MIN([Id]) FROM [TerminalTypes]) WHERE [TerminalTypeId] IS NULL");
        }

        // The types that were NULL before Up are not recorded, so there is nothing to restore.
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
