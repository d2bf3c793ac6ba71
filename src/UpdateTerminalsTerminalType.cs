using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class UpdateTerminalsTerminalType : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
