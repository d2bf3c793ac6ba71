/*
 * An EF Core context with no entity sets, configured only by the injected options.
 */
using Microsoft.EntityFrameworkCore;

namespace Shared.Data.DbContexts
{
    public class AppDbContext : DbContext
    {
        public AppDbContext(DbContextOptions<AppDbContext> options)
            : base(options)
        {
        }
    }
}
