using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.AccessControl.AccessControlAreas;

namespace Zalvotia.Ics.AccessControl.EntityFrameworkCore;

public class AccessControlDbContext(DbContextOptions<AccessControlDbContext> options) : DbContext(options)
{
    public DbSet<AccessControlArea> AccessControlAreas { get; set; }
    public DbSet<AccessControlAreaEmployee> AccessControlAreaEmployees { get; set; }
}
