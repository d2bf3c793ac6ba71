using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Shared.Data.DbContexts
{
    // Lets the EF Core tools create the context. It names no connection string:
    // `dotnet ef database update --connection` hands one in.
    public class AppDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
    {
        public AppDbContext CreateDbContext(string[] args)
        {
            return new AppDbContext(new DbContextOptionsBuilder<AppDbContext>().UseSqlServer().Options);
        }
    }
}
