using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.AccessControl.AccessControlAreas;
using Zalvotia.Ics.AccessControl.AccessControlClients;

namespace Zalvotia.Ics.AccessControl.EntityFrameworkCore;

public class AccessControlDbContext(DbContextOptions<AccessControlDbContext> options) : DbContext(options)
{
    public DbSet<AccessControlArea> AccessControlAreas { get; set; }
    public DbSet<AccessControlAreaEmployee> AccessControlAreaEmployees { get; set; }
    public DbSet<AccessControlClient> AccessControlClients { get; set; }
    public DbSet<AccessControlFaceClient> AccessControlFaceClients { get; set; }
}
